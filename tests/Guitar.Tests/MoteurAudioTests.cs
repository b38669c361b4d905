/*
 * Tests for the audio engine, run against the FMOD stub: a La4 played by Lecteur must peak in the
 * 440 Hz band of the spectrum, the tuner's frequency table must rise and place La4 at index 57,
 * and erreurInfos must write to the console without throwing. The constructor sets up the audio
 * system the way App does before each test.
 */
using System;
using System.IO;
using FMOD;
using Modele;
using MoteurAudio;
using Xunit;

namespace Guitar.Tests
{
    public class MoteurAudioTests
    {
        private readonly Lecteur lecteur;

        public MoteurAudioTests()
        {
            // Comme App : le système audio, puis le lecteur qui l'initialise
            new SystemeAudio();
            lecteur = new Lecteur();
        }

        // Bande dominante lue comme l'accordeur la lit
        private static int BandeDominante(Channel canal)
        {
            float[] spectre = new float[SystemeAudio.SPECTRUMSIZE];
            Assert.Equal(RESULT.OK, canal.getSpectrum(spectre, SystemeAudio.SPECTRUMSIZE, 0, DSP_FFT_WINDOW.TRIANGLE));
            int bande = -1;
            float max = 0;
            for (int i = 0; i < SystemeAudio.SPECTRUMSIZE; i++)
            {
                // Bands at 0.01 or below do not count, so a silent spectrum leaves -1.
                if (spectre[i] > 0.01f && spectre[i] > max)
                {
                    max = spectre[i];
                    bande = i;
                }
            }
            return bande;
        }

        [Fact]
        public void LireJoueLaFrequenceDeLaNote()
        {
            lecteur.Lire(new Note(Note.NoteEn.A, Note.Alteration.No, 4));
            float frequence = BandeDominante(SystemeAudio.channel[1]) * SystemeAudio.BINSIZE;
            // BINSIZE = 44100 / 2 / 8192 ≈ 2.69 Hz, so 440 Hz falls near band 163 or 164, and one
            // band of tolerance on each side is allowed.
            Assert.InRange(frequence, 440 - SystemeAudio.BINSIZE, 440 + SystemeAudio.BINSIZE);

            lecteur.Lire(new Note());
            // The test expects a default Note to play silence, so no band passes the threshold.
            Assert.Equal(-1, BandeDominante(SystemeAudio.channel[1]));
        }

        [Fact]
        public void TableDeLAccordeur()
        {
            // 120 adjacent pairs cover all 121 entries; index 57 = 4 × 12 + 9 is the tenth name,
            // A, in octave 4.
            for (int i = 0; i < 120; i++)
            {
                Assert.True(SystemeAudio.notefreq[i] < SystemeAudio.notefreq[i + 1]);
            }
            Assert.Equal(440f, SystemeAudio.notefreq[57], 2);
            Assert.Equal("A4", SystemeAudio.note[57]);
            Assert.Equal("La4", SystemeAudio.noteFR[57]);
        }

        [Fact]
        public void ErreurInfosEcritSansLever()
        {
            TextWriter console = Console.Out;
            StringWriter sortie = new StringWriter();
            Console.SetOut(sortie);
            try
            {
                SystemeAudio.erreurInfos(RESULT.ERR_UNINITIALIZED);
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.StartsWith("[Exception]", sortie.ToString());
        }
    }
}
