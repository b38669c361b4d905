// Stand-in for the FMOD sound library and the sound card, which no package registry serves.
// It holds only the members that Guitar and MoteurAudio call. One stand-in output and one
// stand-in input (no microphone: recording writes silence) are listed; a Channel plays its
// sound at the sound's rate against the clock, and getSpectrum analyses what it plays.
using System;
using System.Diagnostics;
using System.Text;

namespace FMOD
{
    public enum RESULT
    {
        OK,
        ERR_INITIALIZED,
        ERR_UNINITIALIZED,
        ERR_INVALID_PARAM
    }

    public enum OUTPUTTYPE
    {
        DSOUND,
        WINMM,
        ASIO,
        WASAPI
    }

    public enum SOUND_FORMAT
    {
        NONE,
        PCM16
    }

    public enum DSP_RESAMPLER
    {
        NOINTERP,
        MAX
    }

    public enum INITFLAGS
    {
        NORMAL = 0
    }

    [Flags]
    public enum MODE : uint
    {
        LOOP_NORMAL = 0x2,
        _2D = 0x8,
        SOFTWARE = 0x40,
        OPENUSER = 0x100,
        OPENMEMORY = 0x800,
        OPENRAW = 0x1000
    }

    public enum CHANNELINDEX
    {
        REUSE = -2
    }

    public enum DSP_FFT_WINDOW
    {
        TRIANGLE
    }

    public struct GUID
    {
    }

    public struct CREATESOUNDEXINFO
    {
        public int cbsize;
        public uint length;
        public int numchannels;
        public int defaultfrequency;
        public SOUND_FORMAT format;
    }

    public class Factory
    {
        public static RESULT System_Create(ref System system)
        {
            system = new System();
            return RESULT.OK;
        }
    }

    public class System
    {
        private const string SORTIE = "Sortie de remplacement (sans carte son)";
        private const string ENTREE = "Entrée de remplacement (sans micro)";

        private bool initialise;
        private int frequence = 48000;
        private SOUND_FORMAT format = SOUND_FORMAT.PCM16;
        private int canauxSortie = 2;
        private int canauxEntree = 6;
        private DSP_RESAMPLER resampler = DSP_RESAMPLER.NOINTERP;

        internal System()
        {
        }

        public RESULT getNumDrivers(ref int numdrivers)
        {
            // This stub always reports one output, whatever is present, whereas FMOD counts the
            // real drivers.
            numdrivers = 1;
            return RESULT.OK;
        }

        public RESULT getDriverInfo(int id, StringBuilder name, int namelen, ref GUID guid)
        {
            // The name is a fixed string and the GUID is left empty, whereas FMOD reports the
            // driver itself.
            return InfoPeripherique(SORTIE, id, name, namelen, ref guid);
        }

        public RESULT getRecordNumDrivers(ref int numdrivers)
        {
            numdrivers = 1;
            return RESULT.OK;
        }

        public RESULT getRecordDriverInfo(int id, StringBuilder name, int namelen, ref GUID guid)
        {
            return InfoPeripherique(ENTREE, id, name, namelen, ref guid);
        }

        private static RESULT InfoPeripherique(string nom, int id, StringBuilder name, int namelen, ref GUID guid)
        {
            if (id != 0 || namelen < 1)
                return RESULT.ERR_INVALID_PARAM;
            name.Clear();
            name.Append(nom.Length < namelen ? nom : nom.Substring(0, namelen - 1));
            guid = new GUID();
            return RESULT.OK;
        }

        public RESULT setOutput(OUTPUTTYPE output)
        {
            // The output type is ignored here, whereas FMOD selects it for the next init.
            return initialise ? RESULT.ERR_INITIALIZED : RESULT.OK;
        }

        public RESULT setDriver(int driver)
        {
            if (initialise)
                return RESULT.ERR_INITIALIZED;
            return driver == 0 ? RESULT.OK : RESULT.ERR_INVALID_PARAM;
        }

        public RESULT setSoftwareFormat(int samplerate, SOUND_FORMAT format, int numoutputchannels, int maxinputchannels, DSP_RESAMPLER resamplemethod)
        {
            if (initialise)
                return RESULT.ERR_INITIALIZED;
            if (samplerate <= 0 || format == SOUND_FORMAT.NONE)
                return RESULT.ERR_INVALID_PARAM;
            frequence = samplerate;
            this.format = format;
            canauxSortie = numoutputchannels;
            canauxEntree = maxinputchannels;
            resampler = resamplemethod;
            return RESULT.OK;
        }

        public RESULT getSoftwareFormat(ref int samplerate, ref SOUND_FORMAT format, ref int numoutputchannels, ref int maxinputchannels, ref DSP_RESAMPLER resamplemethod, ref int bits)
        {
            samplerate = frequence;
            format = this.format;
            numoutputchannels = canauxSortie;
            maxinputchannels = canauxEntree;
            resamplemethod = resampler;
            bits = 16;
            return RESULT.OK;
        }

        public RESULT init(int maxchannels, INITFLAGS flags, IntPtr extradriverdata)
        {
            // maxchannels and flags are ignored, whereas FMOD uses maxchannels to size its channel
            // pool.
            if (initialise)
                return RESULT.ERR_INITIALIZED;
            initialise = true;
            return RESULT.OK;
        }

        public RESULT createSound(string name, MODE mode, ref CREATESOUNDEXINFO exinfo, ref Sound sound)
        {
            if (!initialise)
                return RESULT.ERR_UNINITIALIZED;
            // Seul un son utilisateur (OPENUSER) se crée sans fichier
            if ((mode & MODE.OPENUSER) == 0 || exinfo.numchannels < 1 || exinfo.defaultfrequency <= 0)
                return RESULT.ERR_INVALID_PARAM;
            sound = new Sound(new byte[exinfo.length], mode, exinfo.numchannels, exinfo.defaultfrequency);
            return RESULT.OK;
        }

        public RESULT createSound(byte[] data, MODE mode, ref CREATESOUNDEXINFO exinfo, ref Sound sound)
        {
            if (!initialise)
                return RESULT.ERR_UNINITIALIZED;
            if (data == null || exinfo.format != SOUND_FORMAT.PCM16 || exinfo.numchannels < 1 || exinfo.defaultfrequency <= 0)
                return RESULT.ERR_INVALID_PARAM;
            byte[] copie = new byte[Math.Min(exinfo.length, (uint)data.Length)];
            Array.Copy(data, copie, copie.Length);
            sound = new Sound(copie, mode, exinfo.numchannels, exinfo.defaultfrequency);
            return RESULT.OK;
        }

        public RESULT recordStart(int id, Sound sound, bool loop)
        {
            if (!initialise)
                return RESULT.ERR_UNINITIALIZED;
            if (id != 0 || sound == null)
                return RESULT.ERR_INVALID_PARAM;
            // L'entrée de remplacement n'a pas de micro : elle enregistre du silence
            Array.Clear(sound.donnees, 0, sound.donnees.Length);
            return RESULT.OK;
        }

        public RESULT recordStop(int id)
        {
            if (!initialise)
                return RESULT.ERR_UNINITIALIZED;
            if (id != 0)
                return RESULT.ERR_INVALID_PARAM;
            return RESULT.OK;
        }

        public RESULT playSound(CHANNELINDEX channelid, Sound sound, bool paused, ref Channel channel)
        {
            if (!initialise)
                return RESULT.ERR_UNINITIALIZED;
            if (sound == null)
                return RESULT.ERR_INVALID_PARAM;
            if (channel == null)
                channel = new Channel();
            channel.Jouer(sound, paused);
            return RESULT.OK;
        }

        public RESULT update()
        {
            // This only checks the state, whereas FMOD's update does the per-frame work of the
            // system.
            return initialise ? RESULT.OK : RESULT.ERR_UNINITIALIZED;
        }

        public RESULT release()
        {
            initialise = false;
            return RESULT.OK;
        }
    }

    public class Sound
    {
        internal readonly byte[] donnees;
        internal readonly MODE mode;
        internal readonly int canaux;
        internal readonly int frequence;

        internal Sound(byte[] donnees, MODE mode, int canaux, int frequence)
        {
            this.donnees = donnees;
            this.mode = mode;
            this.canaux = canaux;
            this.frequence = frequence;
        }

        internal int Trames
        {
            get { return donnees.Length / (2 * canaux); }
        }

        // Echantillon PCM16 de la trame et du canal donnés, entre -1 et 1
        internal double Echantillon(int trame, int canal)
        {
            int octet = (trame * canaux + canal) * 2;
            return (short)(donnees[octet] | (donnees[octet + 1] << 8)) / 32768.0;
        }

        // Les données sont gérées par le ramasse-miettes : rien d'autre à libérer
        public RESULT release()
        {
            return RESULT.OK;
        }
    }

    public class Channel
    {
        private Sound son;
        private bool enPause;
        private readonly Stopwatch horloge = new Stopwatch();

        internal void Jouer(Sound sound, bool paused)
        {
            son = sound;
            enPause = paused;
            horloge.Restart();
        }

        // Un canal arrêté ne joue plus de son : son spectre ne se lit plus
        public RESULT stop()
        {
            son = null;
            return RESULT.OK;
        }

        public RESULT setVolume(float volume)
        {
            // Le son n'est pas rendu : le volume n'a pas d'effet, et le spectre se lit avant lui
            return volume < 0 ? RESULT.ERR_INVALID_PARAM : RESULT.OK;
        }

        // Spectre d'amplitude (0 à 1) de numvalues bandes, de 0 à la moitié de la fréquence du
        // son, lu sur 2 * numvalues échantillons à partir de la position de lecture, avant volume.
        public RESULT getSpectrum(float[] spectrumarray, int numvalues, int channeloffset, DSP_FFT_WINDOW windowtype)
        {
            if (son == null || numvalues < 2 || (numvalues & (numvalues - 1)) != 0 || spectrumarray.Length < numvalues
                || channeloffset < 0 || channeloffset >= son.canaux)
                return RESULT.ERR_INVALID_PARAM;

            int taille = numvalues * 2;
            long position = enPause ? 0 : (long)(horloge.Elapsed.TotalSeconds * son.frequence);
            bool boucle = (son.mode & MODE.LOOP_NORMAL) != 0;
            double[] signal = new double[taille];
            for (int i = 0; i < taille && son.Trames > 0; i++)
            {
                long trame = position + i;
                if (boucle)
                    trame %= son.Trames;
                if (trame < son.Trames)
                    signal[i] = son.Echantillon((int)trame, channeloffset);
            }

            // windowtype is ignored and a triangular window is always applied, whereas FMOD uses
            // the window passed in.
            double[] fenetre = new FftSharp.Windows.Bartlett().Create(taille);
            double somme = 0;
            for (int i = 0; i < taille; i++)
            {
                signal[i] *= fenetre[i];
                somme += fenetre[i];
            }
            global::System.Numerics.Complex[] fft = FftSharp.FFT.Forward(signal);
            for (int i = 0; i < numvalues; i++)
            {
                spectrumarray[i] = (float)Math.Min(1.0, fft[i].Magnitude * 2 / somme);
            }
            return RESULT.OK;
        }
    }
}
