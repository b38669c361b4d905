/*
 * Turns live input into a tuner readout. Start toggles a looping FMOD recording into a shared
 * sound, plays it on a silent channel and starts a 50 ms timer. Each tick reads that channel's
 * spectrum and takes the loudest bin as the frequency. It snaps that frequency to the nearest
 * entry of the shared note table and pushes the result to the slider and labels on the UI thread.
 * All audio state lives in static fields of MoteurAudio.SystemeAudio, so ticks find a channel only
 * after Start, and the checkbox handlers only change that channel's volume.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using FMOD;
using System.Threading;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Threading;
using MoteurAudio;

namespace Module
{
    /// <summary>
    /// Logique d'interaction pour Accordeur.xaml
    /// </summary>
   

    public partial class Accordeur : Grid
    {

        /// <summary>
        /// Start reads this flag to choose between its start and stop branches, so it must stay in
        /// step with the timer and the recording.
        /// </summary>
        public bool isActivated = false;

        /// <summary>
        /// Fires every 50 ms, about twenty analyses a second, on a thread-pool thread rather than
        /// the UI thread.
        /// </summary>
        private System.Timers.Timer timerDetection = new System.Timers.Timer(50);

        public Accordeur()
        {
            this.InitializeComponent();
            timerDetection.Elapsed += new ElapsedEventHandler(timer_DetectionNotes);
            timerDetection.Enabled = true;
            // Enabled followed by Stop leaves the handler wired but the timer idle until Start
            // runs.
            timerDetection.Stop();
        }

        private void timer_DetectionNotes(Object sender, ElapsedEventArgs e)
        {
            try
            {
                // Before the first Start there is no channel, so the tick skips analysis and only
                // pumps the audio system below.
                if (MoteurAudio.SystemeAudio.channel[0] != null)
                {
                    float[] spectrum = new float[MoteurAudio.SystemeAudio.SPECTRUMSIZE];
                    float frequenceDominante = 0.0f;
                    int noteDominante = 0;
                    int i;
                    MoteurAudio.SystemeAudio.resultat = MoteurAudio.SystemeAudio.channel[0].getSpectrum(spectrum, MoteurAudio.SystemeAudio.SPECTRUMSIZE, 0, DSP_FFT_WINDOW.TRIANGLE);
                    MoteurAudio.SystemeAudio.erreurInfos(MoteurAudio.SystemeAudio.resultat);
                    // récuper la note dominante
                    float max = 0.0f;
                    for (i = 0; i < MoteurAudio.SystemeAudio.SPECTRUMSIZE; i++)
                    {
                        // Bins at or below 0.01 count as silence. If every bin is that quiet, bin
                        // keeps its value from an earlier tick and the readout repeats the last
                        // pitch.
                        if (spectrum[i] > 0.01f && spectrum[i] > max)
                        {
                            max = spectrum[i];
                            MoteurAudio.SystemeAudio.bin = i;
                        }
                    }

                    frequenceDominante = (MoteurAudio.SystemeAudio.bin * MoteurAudio.SystemeAudio.BINSIZE);
                    noteDominante = 0;
                    // Reads notefreq[i + 1] for i up to 119, so the table needs at least 121
                    // entries. A frequency outside the table leaves noteDominante at 0. Example:
                    // 112 lying between 110 and 116.5 is 2 from the lower and 4.5 from the upper,
                    // so the lower index wins; a tie goes to the upper.
                    for (i = 0; i < 120; i++)
                    {
                        if (frequenceDominante >= MoteurAudio.SystemeAudio.notefreq[i] && frequenceDominante < MoteurAudio.SystemeAudio.notefreq[i + 1])
                        {
                            if (Math.Abs(frequenceDominante - MoteurAudio.SystemeAudio.notefreq[i]) < Math.Abs(frequenceDominante - MoteurAudio.SystemeAudio.notefreq[i + 1]))
                            {
                                noteDominante = i;
                            }
                            else
                            {
                                noteDominante = i + 1;
                            }
                            break;
                        }
                    }

                    // met a jour l'interface
                    labelAccordeur.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(
                        delegate()
                        {
                            // Runs on the UI thread while Invoke blocks the timer thread. The
                            // slider spans 50 either side of the note's frequency, so the thumb
                            // shows how far off pitch the input is.
                            slider1.Maximum = MoteurAudio.SystemeAudio.notefreq[noteDominante] + 50;
                            slider1.Minimum = MoteurAudio.SystemeAudio.notefreq[noteDominante] - 50;
                            slider1.Value = frequenceDominante;
                            if (Guitar.App.option.LangueNotationMusicale == Modele.Note.Langue.Fr)
                                labelNote.Content = MoteurAudio.SystemeAudio.noteFR[noteDominante];
                            else
                                labelNote.Content = MoteurAudio.SystemeAudio.note[noteDominante];

                            labelAccordeur.Content = "Frequence: " + frequenceDominante + " -> " + ((MoteurAudio.SystemeAudio.bin + 20.99f) * MoteurAudio.SystemeAudio.BINSIZE);
                        }));
                }
            }
            catch(Exception ex)
            {
                // Errors are only logged, and the tick still falls through to the update call.
                System.Console.WriteLine("Exception levée dans Accordeur.cs :" + ex.Message); 
            }

            // Runs on every tick, even when there is no channel or the analysis threw, so the
            // audio system keeps being serviced while the timer runs.
            if (MoteurAudio.SystemeAudio.systemAudio != null)
            {
                MoteurAudio.SystemeAudio.systemAudio.update();
            }

        }

        public void button_ActiverAccordeur_Click(object sender, RoutedEventArgs e)
        {
            Start();
        }

        public void Start()
        {
            try
            {
                // test d'activation
                if (isActivated == false)
                {
                    isActivated = true;
                    // enregistrer le son
                    MoteurAudio.SystemeAudio.exinfo.cbsize = Marshal.SizeOf(MoteurAudio.SystemeAudio.exinfo);
                    MoteurAudio.SystemeAudio.exinfo.numchannels = 1;
                    MoteurAudio.SystemeAudio.exinfo.format = SOUND_FORMAT.PCM16;
                    MoteurAudio.SystemeAudio.exinfo.defaultfrequency = MoteurAudio.SystemeAudio.OUTPUTRATE;
                    // Five seconds of 16-bit mono PCM: at a rate of 44100 this is 44100 × 2 × 1 ×
                    // 5 = 441000 bytes.
                    MoteurAudio.SystemeAudio.exinfo.length = (uint)(MoteurAudio.SystemeAudio.exinfo.defaultfrequency * sizeof(short) * MoteurAudio.SystemeAudio.exinfo.numchannels * 5);
                    Console.WriteLine(" ERRERRUR : null2");

                    // A null name with OPENUSER creates an empty user sound sized by exinfo, and
                    // LOOP_NORMAL lets recording and playback wrap around it.
                    MoteurAudio.SystemeAudio.resultat = MoteurAudio.SystemeAudio.systemAudio.createSound((string)null,
                        MODE._2D | MODE.SOFTWARE | MODE.OPENUSER | MODE.LOOP_NORMAL, ref MoteurAudio.SystemeAudio.exinfo,
                        ref MoteurAudio.SystemeAudio.sound[0]);
                    MoteurAudio.SystemeAudio.erreurInfos(MoteurAudio.SystemeAudio.resultat);
                    MoteurAudio.SystemeAudio.resultat = MoteurAudio.SystemeAudio.systemAudio.recordStart(MoteurAudio.SystemeAudio.selectedInterface,
                        MoteurAudio.SystemeAudio.sound[0], true);
                    MoteurAudio.SystemeAudio.erreurInfos(MoteurAudio.SystemeAudio.resultat);
                    // Gives the recording a head start, so playback reads samples that have
                    // already been captured.
                    Thread.Sleep(150);
                    MoteurAudio.SystemeAudio.resultat = MoteurAudio.SystemeAudio.systemAudio.playSound(CHANNELINDEX.REUSE,
                        MoteurAudio.SystemeAudio.sound[0], false, ref MoteurAudio.SystemeAudio.channel[0]);
                    MoteurAudio.SystemeAudio.erreurInfos(MoteurAudio.SystemeAudio.resultat);
                    // Volume 0 keeps the channel silent while its spectrum still feeds the timer;
                    // checkBox1 turns it up to hear the input.
                    MoteurAudio.SystemeAudio.resultat = MoteurAudio.SystemeAudio.channel[0].setVolume(0);
                    MoteurAudio.SystemeAudio.erreurInfos(MoteurAudio.SystemeAudio.resultat);
                    // The ticks begin once the set-up above is done, so they share no result with it.
                    timerDetection.Start();
                }
                else
                {
                    isActivated = false;

                    // Stops recording and the timer before stopping the channel and releasing the
                    // sound that the ticks read.
                    MoteurAudio.SystemeAudio.systemAudio.recordStop(MoteurAudio.SystemeAudio.selectedInterface);
                    timerDetection.Stop();
                    MoteurAudio.SystemeAudio.channel[0].stop();
                    MoteurAudio.SystemeAudio.sound[0].release();
                    labelAccordeur.Content = "";
                    button_ActiverAccordeur.IsChecked = false;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[Exception] Dans Accordeur.cs (start())" + ex.Message);
                // Keeps the toggle unchecked and the tuner stopped when audio setup throws, so the
                // next click tries the activation again.
                isActivated = false;
                timerDetection.Stop();
                button_ActiverAccordeur.IsChecked = false;
                MessageBox.Show("Pilote Audio non détecté");
            }
        }

        private void checkBox1_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Throws if Start never set up channel[0], and the catch reports that as a missing
                // driver.
                MoteurAudio.SystemeAudio.channel[0].setVolume(100);
            }
            catch (Exception ex)
            {
                Console.WriteLine("[Exception] Dans Accordeur.cs (checkBox1_Checked())" + ex.Message);
                MessageBox.Show("Pilote Audio non détecté");
            }
 
        }

        private void checkBox1_Unchecked(object sender, RoutedEventArgs e)
        {
               try
            {
                MoteurAudio.SystemeAudio.channel[0].setVolume(0);
            }
            catch (Exception ex)
            {
                Console.WriteLine("[Exception] Dans Accordeur.cs (checkBox1_unChecked())" + ex.Message);
                MessageBox.Show("Pilote Audio non détecté");
            }
 
        }
    }
}
