using System;
using FMOD;
using Modele;

namespace MoteurAudio
{
    /// <summary>
    /// Joue les notes de la partition sur le canal 1 du système audio.
    /// </summary>
    public class Lecteur
    {
        // Durée d'une note jouée, en secondes
        public const double DUREE = 1.0;

        /// <summary>
        /// Initialise le système audio pour que les notes se jouent dès le départ.
        /// </summary>
        public Lecteur()
        {
            SystemeAudio.resultat = SystemeAudio.systemAudio.init(32, INITFLAGS.NORMAL, IntPtr.Zero);
            SystemeAudio.erreurInfos(SystemeAudio.resultat);
        }

        /// <summary>
        /// Joue un son PCM16 à la fréquence de la note ; un silence (0 Hz) joue du silence.
        /// </summary>
        public void Lire(Note n)
        {
            int trames = (int)(SystemeAudio.OUTPUTRATE * DUREE);
            byte[] donnees = new byte[trames * sizeof(short)];
            for (int i = 0; i < trames; i++)
            {
                short valeur = (short)(16000 * Math.Sin(2 * Math.PI * n.freqHz * i / SystemeAudio.OUTPUTRATE));
                donnees[2 * i] = (byte)valeur;
                donnees[2 * i + 1] = (byte)(valeur >> 8);
            }

            CREATESOUNDEXINFO info = new CREATESOUNDEXINFO();
            info.numchannels = 1;
            info.format = SOUND_FORMAT.PCM16;
            info.defaultfrequency = SystemeAudio.OUTPUTRATE;
            info.length = (uint)donnees.Length;

            SystemeAudio.resultat = SystemeAudio.systemAudio.createSound(donnees, MODE._2D | MODE.SOFTWARE | MODE.OPENMEMORY | MODE.OPENRAW, ref info, ref SystemeAudio.sound[1]);
            SystemeAudio.erreurInfos(SystemeAudio.resultat);
            SystemeAudio.resultat = SystemeAudio.systemAudio.playSound(CHANNELINDEX.REUSE, SystemeAudio.sound[1], false, ref SystemeAudio.channel[1]);
            SystemeAudio.erreurInfos(SystemeAudio.resultat);
        }
    }
}
