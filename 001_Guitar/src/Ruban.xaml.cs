/*
 * Ribbon panel of the editor: its buttons change the partition held in App's static state (current
 * partition, track and selected measure), then ask the current page in App.Pages to redraw only
 * what changed. Note and rest buttons build a Modele.Note from the btnNote template and the dot
 * toggle. They append it to the selected measure's noteListe and pass the same instance to the
 * VueMesure at that measure's index. A DispatcherTimer also samples total processor load on a
 * BackgroundWorker every 2.5 seconds and shows it in a progress bar and a label.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Controls.Ribbon;
using Modele;
using Guitar.Vues;
using Guitar.CustomControls;

namespace Guitar
{
    public partial class Rubban : Grid
    {
        /// <summary>
        /// Last CPU percent sampled, written on the worker thread and read on the timer tick; it
        /// stays 0 until the first sample completes.
        /// </summary>
        public int CpuUsage = 0;
        public PerformanceCounter cpuCounter = new PerformanceCounter();
        public DispatcherTimer timerPerformance = new DispatcherTimer();

        public BtnNote btnNote;

        BackgroundWorker worker = new BackgroundWorker();
        public Rubban()
        {
            this.InitializeComponent();
            
            // Reads total processor time across all cores, as a percentage.
            this.cpuCounter.CategoryName = "Processor";
            this.cpuCounter.CounterName = "% Processor Time";
            this.cpuCounter.InstanceName = "_Total";
            this.timerPerformance.Interval = TimeSpan.FromSeconds(2.5);
            this.timerPerformance.Tick += new EventHandler(this.OnTimerTicker);
            this.timerPerformance.Dispatcher.Thread.IsBackground = true;
            this.timerPerformance.Dispatcher.Thread.Priority = System.Threading.ThreadPriority.Lowest;
            // NextValue runs off the UI thread, and the cast truncates, so 37.8 becomes 37.
            this.worker.DoWork += (s, args) =>
            {
                CpuUsage = (int)cpuCounter.NextValue();

            };
            this.timerPerformance.Start();
            // f takes the values 1, 3, ..., 49, giving 25 zoom entries labelled 10, 30, ..., 490.
            for (int f = 1; f <= 50; f = f + 2)
            {
                MenuItem item = new MenuItem();
                item.Header = 10 * f;
                ComboZoom.Items.Add(item);
            }
            // Template for new notes; it starts at C, Becard, octave 5 and is shown in NotePanel.
            btnNote = new CustomControls.BtnNote(new Modele.Note(Modele.Note.NoteEn.C, Modele.Note.Alteration.Becard, 5));
            NotePanel.Children.Add(btnNote);
        }
        private void OnTimerTicker(object sender, EventArgs e)
        {

            // RunWorkerAsync throws InvalidOperationException while the previous sample is still
            // running; that tick is then only logged.
            try
            {
                this.worker.RunWorkerAsync();
            }
            catch (Exception execp)
            {
                Console.WriteLine("[Exeption] : {0}", execp.Message);
            }
            // The worker runs asynchronously, so this shows the value from an earlier finished
            // sample, not the one just started.
            progressBarCPU.Value = CpuUsage;
            labelCpu.Content = CpuUsage;
        }

        
        private void BtnAjouterMesure_Click(object sender, RoutedEventArgs e)
        {
            // The count is read before the add, so it equals the new measure's index: with 4
            // measures, RemplirMesure(4, 5, false) draws only the fifth.
            int mesureSup = App.Partitions[App.PartitionEnCours].CountMesure(App.PisteEnCours);
            App.Partitions[App.PartitionEnCours].pistes[App.PisteEnCours].mesures.Add(new Mesure());
            App.Pages[App.ModeleurEnCours].RemplirMesure(mesureSup, mesureSup + 1, false); //On rafraichi la dernière mesure
        }

        private void BtnSupprimerMesure_Click(object sender, RoutedEventArgs e)
        {
            if (App.MesureSelected != 0) //La première mesure ne peut pas être supprimée
            {
                App.Partitions[App.PartitionEnCours].pistes[App.PisteEnCours].mesures[App.MesureSelected] = null;
                App.Partitions[App.PartitionEnCours].pistes[App.PisteEnCours].mesures.RemoveAt(App.MesureSelected);
                // After RemoveAt every later measure moves down one index, so the whole range from
                // 0 is redrawn.
                int mesureSup = App.Partitions[App.PartitionEnCours].CountMesure(App.PisteEnCours);
                App.Pages[App.ModeleurEnCours].RemplirMesure(0, mesureSup, true); //On rafraichi toute les mesures
                // The index no longer names the same measure, so the selection is cleared and the
                // delete button stays disabled until another measure is selected.
                App.MesureSelected = -1;
                ((MainWindow)Application.Current.MainWindow).Menu.BtnSupprimerMesure.IsEnabled = false;
            }
        }

        private void btnMasquerNotation_Click(object sender, RoutedEventArgs e)
        {
            // The stored option and the page display are switched together so they stay in step.
            if (App.option.Affichage.IsNotationClassicEnabled)
            {
                App.option.Affichage.IsNotationClassicEnabled = false;
                App.Pages[App.ModeleurEnCours].AfficherNotationClassique(false);
            }       
            else
            {
                App.option.Affichage.IsNotationClassicEnabled = true;
                App.Pages[App.ModeleurEnCours].AfficherNotationClassique(true);
            }
        }

        private void AddPiste_Click(object sender, RoutedEventArgs e)
        {
            Modele.Piste newpiste = new Modele.Piste();
            newpiste.name = "Nouvelle piste";
            App.Partitions[App.PartitionEnCours].pistes.Add(newpiste);
            // The count is read after the add, so it includes the new track.
            App.Pages[App.ModeleurEnCours].RemplirPiste(App.PartitionEnCours, App.Partitions[App.PartitionEnCours].pistes.Count);
        }

        private void btnZoom100_Click(object sender, RoutedEventArgs e)
        {
            ((MainWindow)Application.Current.MainWindow).zoomSlider.Value = 1;
        }

        private void btnNoire_Click(object sender, RoutedEventArgs e)
        {
            CreerNote(Modele.Note.TypeRytmique.Noire);
        }

        private void btnBlanche_Click(object sender, RoutedEventArgs e)
        {
            CreerNote(Modele.Note.TypeRytmique.Blanche);
        }

        private void btnRonde_Click(object sender, RoutedEventArgs e)
        {
            CreerNote(Modele.Note.TypeRytmique.Ronde);
        }

        private void btnCroche_Click(object sender, RoutedEventArgs e)
        {
            CreerNote(Modele.Note.TypeRytmique.Croche);
        }

        private void btnTripleCroche_Click(object sender, RoutedEventArgs e)
        {
            CreerNote(Modele.Note.TypeRytmique.TripleCroche);
        }

        private void btnDoubleCroche_Click(object sender, RoutedEventArgs e)
        {
            CreerNote(Modele.Note.TypeRytmique.DoubleCroche);
        }

        private void btnQuadrupleCroche_Click(object sender, RoutedEventArgs e)
        {
            CreerNote(Modele.Note.TypeRytmique.QuadrupleCroche);
        }

        private void CreerSilence(Modele.Note.TypeRytmique rythm)
        {
            // -1 means no measure is selected, and the click then does nothing.
            if (App.MesureSelected != -1)
            {
                // A rest is built with Note's parameterless constructor, so it carries only a
                // rhythm and an optional dot.
                Modele.Note nouvelleSilence = new Modele.Note();
                nouvelleSilence.rythme = rythm;

                if (btnPointure.IsChecked == true)
                {
                    nouvelleSilence.pointure = Modele.Note.Pointure.Pointe;
                }
                // Model and view get the same instance, which relies on VuePiste.Children being in
                // the same order as the track's measures.
                App.Partitions[App.PartitionEnCours].pistes[App.PisteEnCours].mesures[App.MesureSelected].noteListe.Add(nouvelleSilence);
                ((VueMesure)(App.Pages[App.ModeleurEnCours].VuePiste.Children[App.MesureSelected])).AjouterSilence(nouvelleSilence);
            }            
        }

        private void CreerNote(Modele.Note.TypeRytmique rythm)
        {
            if (App.MesureSelected != -1) //Si Mesure pas Selected = -1 
            {
                // Pitch fields are copied from the template into a new Note, so each placed note
                // is its own instance, separate from btnNote.note.
                Modele.Note nouvelleNote = new Modele.Note(btnNote.note.note, btnNote.note.alteration, btnNote.note.octave);
                nouvelleNote.rythme = rythm;

                if (btnPointure.IsChecked == true)
                {
                    nouvelleNote.pointure = Modele.Note.Pointure.Pointe;
                }
                // The note is stored, then drawn twice in the measure view: once on the classical
                // staff and once in tablature.
                App.Partitions[App.PartitionEnCours].pistes[App.PisteEnCours].mesures[App.MesureSelected].noteListe.Add(nouvelleNote);
                ((VueMesure)(App.Pages[App.ModeleurEnCours].VuePiste.Children[App.MesureSelected])).AjouterNoteClassique(nouvelleNote);
                ((VueMesure)(App.Pages[App.ModeleurEnCours].VuePiste.Children[App.MesureSelected])).AjouterNoteTab(nouvelleNote, true);
            }
        }

        private void btnPause_Click(object sender, RoutedEventArgs e)
        {
            CreerSilence(Modele.Note.TypeRytmique.Pause);
        }

        private void btnDemiPause_Click(object sender, RoutedEventArgs e)
        {
            CreerSilence(Modele.Note.TypeRytmique.DemiPause);
        }
    }
}
