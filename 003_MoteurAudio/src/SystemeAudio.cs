using System;
using System.Text;
using FMOD;

namespace MoteurAudio
{
    /// <summary>
    /// Système audio partagé par le lecteur, l'accordeur et les options. Le constructeur crée le
    /// système sans l'initialiser, pour que la sortie puisse encore être choisie.
    /// </summary>
    public class SystemeAudio : IDisposable
    {
        // Système et résultat du dernier appel
        public static RESULT resultat;
        public static FMOD.System systemAudio;

        // Périphériques
        public static int numdrivers;
        public static StringBuilder drivername = new StringBuilder(256);
        public static GUID guid;
        public static int selectedInterface = 0;

        // Format de sortie
        public const int OUTPUTRATE = 44100;
        public static int outputfreq;

        // Canaux et sons : l'index 0 est celui de l'accordeur, l'index 1 celui du lecteur
        public static Channel[] channel = new Channel[2];
        public static Sound[] sound = new Sound[2];
        public static CREATESOUNDEXINFO exinfo = new CREATESOUNDEXINFO();

        // Spectre : SPECTRUMSIZE bandes de BINSIZE Hz, de 0 à OUTPUTRATE / 2
        public const int SPECTRUMSIZE = 8192;
        public const float BINSIZE = (float)OUTPUTRATE / 2 / SPECTRUMSIZE;
        public static int bin = 0;

        // Table de l'accordeur : 121 notes tempérées de Do0 à Do10, La4 = 440 Hz à l'index 57
        public static float[] notefreq = new float[121];
        public static string[] note = new string[121];
        public static string[] noteFR = new string[121];

        static SystemeAudio()
        {
            string[] nomsEn = { "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B" };
            string[] nomsFr = { "Do", "Do#", "Re", "Re#", "Mi", "Fa", "Fa#", "Sol", "Sol#", "La", "La#", "Si" };
            for (int i = 0; i < notefreq.Length; i++)
            {
                notefreq[i] = (float)(440.0 * Math.Pow(2, (i - 57) / 12.0));
                note[i] = nomsEn[i % 12] + (i / 12);
                noteFR[i] = nomsFr[i % 12] + (i / 12);
            }
        }

        public SystemeAudio()
        {
            resultat = Factory.System_Create(ref systemAudio);
            erreurInfos(resultat);
        }

        // Ecrit une erreur FMOD dans la console
        public static void erreurInfos(RESULT result)
        {
            if (result != RESULT.OK)
            {
                Console.WriteLine("[Exception] MoteurAudio : " + result);
            }
        }

        public void Dispose()
        {
            resultat = systemAudio.release();
            erreurInfos(resultat);
        }
    }
}
