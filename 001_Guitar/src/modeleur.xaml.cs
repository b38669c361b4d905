/*
 * A WPF panel that shows and edits one score's header fields, one track's tuning and its measures,
 * all read from and written to the shared App.Partitions list. Remplir loads the header text and
 * builds one BtnNote per tuning note, and RemplirMesure either rebuilds every VueMesure or
 * replaces a range of them. The change handlers write edits back to the score at
 * App.PartitionEnCours and the track at App.PisteEnCours. A tuning edit copies every button back
 * into the track's tuning, then refreshes the neck view.
 */
using Guitar.CustomControls;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Modele;

namespace Guitar
{
    /// <summary>
    /// Logique d'interaction pour Modeleur.xaml
    /// </summary>
    public partial class Modeleur : StackPanel
    {
        /// <summary>
        /// Registered with a default of false, but the IsFirstPage property below stores its value
        /// in _IsFirstPage and does not use this dependency property.
        /// </summary>
        public static readonly DependencyProperty IsFirstPageProperty = DependencyProperty.Register("IsFirstPage",
            typeof(bool), typeof(Modeleur), new PropertyMetadata(false));

        private bool _IsFirstPage;
        public bool IsFirstPage
        {
            get { return _IsFirstPage; }
            // The header panel shows only on the first page; otherwise it is collapsed, so it
            // takes no layout space.
            set
            {
                if (value)
                {
                    _IsFirstPage = value;
                    Panel_Entete.Visibility = Visibility.Visible;
                }
                else
                {
                    _IsFirstPage = value;
                    Panel_Entete.Visibility = Visibility.Collapsed;
                }
            }
        }

        public Modeleur()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the setter touches Panel_Entete, which
            // exists only once the XAML is loaded.
            IsFirstPage = false;
        }

        /// <summary>
        /// Full refresh: header and tuning, then every measure is recreated, so indexDebut and
        /// indexFin have no effect here.
        /// </summary>
        public void MajLourde(int indexPartition, int indexPiste,int indexDebut, int indexFin)
        {
            Remplir(indexPartition, indexPiste);
            RemplirMesure(indexDebut, indexFin,true);
        }

        public void Remplir(int indexPartition, int indexPiste)
        {
            // Cleared first so that buttons from the previously shown track do not pile up.
            Panel_Accordage.Children.Clear();
            textBox_Titre.Text = App.Partitions[indexPartition].titre;
            textBox_Artiste.Text = App.Partitions[indexPartition].artiste;
            textBox_Auteur.Text = App.Partitions[indexPartition].auteurTab;
            textBox_Album.Text = App.Partitions[indexPartition].album;
            TextBoxTempo.Value = App.Partitions[indexPartition].tempo;
            // Setting the text boxes above raises their TextChanged handlers, which write these
            // values into the score at App.PartitionEnCours.
            foreach (Modele.Note a in App.Partitions[indexPartition].pistes[indexPiste].tablature.accordage)
            {
                Guitar.CustomControls.BtnNote N = new BtnNote(a);
                // Any button change runs majAccordage, which rewrites the whole tuning from the
                // buttons' order.
                N.OnValueChanged += majAccordage;
                Panel_Accordage.Children.Add(N);
            }
        }

        public void RemplirPiste(int indexPartition, int indexPiste)
        {
            ((MainWindow)(App.Current.MainWindow)).PanelPistes.Children.Clear();
            // j is the track's position in pistes and is passed to each PisteMenu.
            int j = 0;
            foreach (Modele.Piste a in App.Partitions[indexPartition].pistes)
            {
                ((MainWindow)(App.Current.MainWindow)).PanelPistes.Children.Add(new PisteMenu(j) { nom = a.name });
                j++;
            }
        }

        public void RemplirMesure(int indexDebut, int indexFin,bool recreation)
        {
            if (!recreation)
            {
                // The range is end-exclusive. For example, indexDebut 2 and indexFin 5 remove
                // children 2, 3 and 4 and insert new VueMesure(2..4) at the same positions. In
                // both branches, child 0 is then flagged as the first measure.
                VuePiste.Children.RemoveRange(indexDebut, indexFin - indexDebut);
                for (int i = indexDebut; i < indexFin; i++)
                {
                    VuePiste.Children.Insert(i, new Vues.VueMesure(i));
                }
            }
            else
            {
                VuePiste.Children.Clear();
                int fin = App.Partitions[App.PartitionEnCours].CountMesure(App.PisteEnCours);
                for (int i = 0; i < fin; i++)
                {
                    VuePiste.Children.Add(new Vues.VueMesure(i));
                }
            }
            ((Vues.VueMesure)VuePiste.Children[0]).isFirstMesure = true;
        }

        public void AfficherNotationClassique(bool afficher)
        {
            // The count comes from the model, so VuePiste must hold one VueMesure per measure, as
            // RemplirMesure builds it.
            int fin = App.Partitions[App.PartitionEnCours].CountMesure(App.PisteEnCours);
            for (int i = 0; i < fin; i++)
            {
                ((Vues.VueMesure)VuePiste.Children[i]).IsClassicNotationEnabled = afficher;
            }
        }

        private void majAccordage(object sender, EventArgs e)
        {
            // The button at position i maps to tuning index i, which relies on the order Remplir
            // added them in.
            int i = 0;
            foreach (BtnNote A in Panel_Accordage.Children)
            {
                App.Partitions[App.PartitionEnCours].pistes[App.PisteEnCours].tablature.accordage[i] = A.note;
                i++;
            }
            // Runs after the whole tuning is written, so the possible notes are derived from the
            // new tuning.
            App.Partitions[App.PartitionEnCours].pistes[App.PisteEnCours].tablature.UpdateNotePossible();

            //redessiner le manche
            ((MainWindow)(App.Current.MainWindow)).Menu.Module_Manche.UpdateNote();
        }

        private void textBox_Titre_TextChanged(object sender, TextChangedEventArgs e)
        {
            App.Partitions[App.PartitionEnCours].titre = textBox_Titre.Text;
        }

        private void textBox_Artiste_TextChanged(object sender, TextChangedEventArgs e)
        {
            App.Partitions[App.PartitionEnCours].artiste = textBox_Artiste.Text;
        }

        private void textBox_Auteur_TextChanged(object sender, TextChangedEventArgs e)
        {
            App.Partitions[App.PartitionEnCours].auteurTab = textBox_Auteur.Text;
        }

        private void textBox_Album_TextChanged(object sender, TextChangedEventArgs e)
        {
            App.Partitions[App.PartitionEnCours].album = textBox_Album.Text;
        }

        private void NumericUpDown_ValueChanged(object sender, RoutedPropertyChangedEventArgs<int> e)
        {
            // Reads the control's current Value rather than the event arguments.
            App.Partitions[App.PartitionEnCours].tempo = TextBoxTempo.Value;
        }
    }
}
