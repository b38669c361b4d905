/*
 * A WPF label stands for one note position: hovering shows it half visible, and clicking toggles
 * it on or off. Turning it on plays the note and, when a measure is selected, adds copies of the
 * note to that measure's model and view, using the shared static state on App.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Guitar.Modules.Manche
{
    public partial class MiniatureNote : Label
    {
        /// <summary>
        /// An active label stays fully visible at opacity 1.0. An inactive one is hidden at 0.0,
        /// except while hovered, when it shows at 0.7.
        /// </summary>
        public bool isActived;
        public Modele.Note note;

        public MiniatureNote()
        {
            InitializeComponent();
        }

        public MiniatureNote(String name)
        {
            InitializeComponent();
            this.Content = name;
        }

        private void Miniature_MouseEnter(object sender, MouseEventArgs e)
        {
            this.Background = (System.Windows.Media.Brush)this.FindResource("over");
            if (!isActived)
            {
                this.Opacity = 0.7;
            }
        }

        private void Miniature_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Background = (System.Windows.Media.Brush)this.FindResource("normal");
            if (!isActived)
            {
                this.Opacity = 0.0;
            }
        }

        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (isActived)
            {
                isActived = false;
                this.Opacity = 0.0;
            }
            else
            {
                isActived = true;
                this.Opacity = 1.0;
                App.lecteur.Lire(note);

                // A value of -1 means no measure is selected, so the note is only played.
                if (App.MesureSelected != -1)
                {
                    Modele.Note n = note.Copy();
                    // The model measure and the view child are both picked by the same
                    // MesureSelected index, so their orders must match.
                    App.Partitions[App.PartitionEnCours].pistes[App.PisteEnCours].mesures[App.MesureSelected].noteListe.Add(note.Copy());
                    ((Guitar.Vues.VueMesure)App.Pages[App.ModeleurEnCours].VuePiste.Children[App.MesureSelected]).AjouterNoteClassique(n);
                    ((Guitar.Vues.VueMesure)App.Pages[App.ModeleurEnCours].VuePiste.Children[App.MesureSelected]).AjouterNoteTab(n, false);
                }
            }
        }
    }
}
