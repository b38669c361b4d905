/*
 * Draws one measure of the current track as a WPF grid, showing each note twice: as a head on the
 * classical staff in panelNote and as a fret number on the tablature in panelNoteTab. The
 * constructor reads the notes from
 * App.Partitions[App.PartitionEnCours].pistes[App.PisteEnCours].mesures[numMesure], so those
 * indices must be valid before a view is built. Selection is shared through App.MesureSelected,
 * which holds -1 for no selection or the index of the selected view among the VuePiste children of
 * the current page. A click toggles this selection, resets the view selected before, and enables
 * or disables the matching menu groups. Hovering changes the background only on measures that are
 * not selected.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Modele;

namespace Guitar.Vues
{
    /// <summary>
    /// Logique d'interaction pour VueMesure.xaml
    /// </summary>
    public partial class VueMesure : Grid
    {
        public static readonly DependencyProperty isFirstMesureProperty = DependencyProperty.Register("IsFirstMesure", typeof(bool), typeof(VueMesure), new PropertyMetadata(false));
        /// <summary>
        /// Set by a mouse click on this view, and cleared from outside when another measure is
        /// clicked while this one is selected.
        /// </summary>
        public bool isSelected;

        /// <summary>
        /// Takes the display option when the field is initialised; the constructor assigns it again
        /// through the property so the staff's visibility and height are applied.
        /// </summary>
        private bool _IsClassicNotationEnabled = App.option.Affichage.IsNotationClassicEnabled;
        private int _numeroMesure;
        /// <summary>
        /// With classical notation DebutMesure is 103 high and visible; without it DebutMesure
        /// drops to 36 and its visibility is left as it was.
        /// </summary>
        public bool IsClassicNotationEnabled
        {
            set
            {
                _IsClassicNotationEnabled = value;
                if (_IsClassicNotationEnabled)
                {
                    this.NotationClassique.Visibility = Visibility.Visible;
                    this.DebutMesure.Height = 103;
                    this.DebutMesure.Visibility = Visibility.Visible;
                }
                else
                {
                    this.NotationClassique.Visibility = Visibility.Collapsed;
                    this.DebutMesure.Height = 36;
                }
            }
            get { return _IsClassicNotationEnabled; }
        }

        private bool _isFirstMesure;
        /// <summary>
        /// Setting the number also updates the label; it is compared with App.MesureSelected, so it
        /// has to match both the measure's index in the model and the view's position among the
        /// VuePiste children.
        /// </summary>
        public int numeroMesure
        {
            set
            {
                _numeroMesure = value;
                this.lblNumMesure.Content = _numeroMesure;
            }
            get { return _numeroMesure; }
        }
        
        public bool isFirstMesure
        {
            set
            {
                // The clef is added once, the first time the flag is set.
                if (!_isFirstMesure)
                    firstMesure(value);
                _isFirstMesure = value;
            }
            get { return _isFirstMesure; }
        }

        /// <summary>
        /// InitializeComponent must run first, since the named elements (panelNote, lblNumMesure,
        /// DebutMesure) only exist afterwards.
        /// </summary>
        public VueMesure(int numMesure)
        {
            InitializeComponent();
            firstMesure(this.isFirstMesure);
            this.numeroMesure = numMesure;
            // Going through the property rather than the field runs the setter, which sets the
            // staff's visibility and the height of DebutMesure.
            this.IsClassicNotationEnabled = App.option.Affichage.IsNotationClassicEnabled;
            isSelected = false;

            // Affiche les notes de la mesure ; une note NoteEn.No est un silence
            foreach (Note n in App.Partitions[App.PartitionEnCours].pistes[App.PisteEnCours].mesures[numMesure].noteListe)
            {
                if (n.note == Note.NoteEn.No)
                {
                    AjouterSilence(n);
                }
                else
                {
                    AjouterNoteClassique(n);
                    // With auto false the tablature keeps the string and fret already stored in
                    // the note's tablatureInfos.
                    AjouterNoteTab(n, false);
                }
            }
        }

        /// <summary>
        /// Acts only on true: false neither narrows the line back nor removes the clef. The clef
        /// and the number go in front of the notes already shown.
        /// </summary>
        public void firstMesure(bool val)
        {
            if (val)
            {
                this.DebutMesure.Width = 4;
                // Inserting at 0 and then 1 puts the clef first and the number second, in front of
                // any notes already in the panel.
                panelNote.Children.Insert(0, new Gkey());
                panelNote.Children.Insert(1, new NumMesure());
            }
        }

        private void UserControl_MouseEnter(object sender, MouseEventArgs e)
        {
            // The check leaves the "selected" brush in place on the selected measure.
            if (this.numeroMesure != App.MesureSelected)
            {
                this.Background = (SolidColorBrush)this.FindResource("over");
            }
        }

        private void UserControl_MouseLeave(object sender, MouseEventArgs e)
        {
            if (this.numeroMesure != App.MesureSelected)
            {
                this.Background = (SolidColorBrush)this.FindResource("normal");
            }
        }

        /// <summary>
        /// Toggles selection: a first click selects this measure and switches the menu to the Note
        /// tab; a second click clears App.MesureSelected to -1 and switches back to the Piste tab.
        /// </summary>
        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (!this.isSelected)
            {
                // The previous selection is found by position in VuePiste.Children and cast to
                // VueMesure, so the children must be measure views in measure order.
                if (App.MesureSelected != -1)
                {
                    ((VueMesure)Guitar.App.Pages[Guitar.App.ModeleurEnCours].VuePiste.Children[Guitar.App.MesureSelected]).Background = (SolidColorBrush)this.FindResource("normal");
                    ((VueMesure)Guitar.App.Pages[Guitar.App.ModeleurEnCours].VuePiste.Children[Guitar.App.MesureSelected]).isSelected = false;
                }
                this.Background = (SolidColorBrush)this.FindResource("selected");
                // Delete and note/rest editing are enabled only once a measure is selected.
                App.MesureSelected = this.numeroMesure;

                ((MainWindow)Application.Current.MainWindow).Menu.BtnSupprimerMesure.IsEnabled = true;
                App.MesureSelected = this.numeroMesure;
                
                ((MainWindow)Application.Current.MainWindow).Menu.GroupNote.IsEnabled = true;
                ((MainWindow)Application.Current.MainWindow).Menu.GroupSilence.IsEnabled = true;

                this.isSelected = true;
                ((MainWindow)Application.Current.MainWindow).Menu.Note.IsSelected = true;
            }
            else
            {
                // When App.MesureSelected points at this measure, this lookup reaches this very
                // view.
                if (App.MesureSelected != -1)
                {
                    ((VueMesure)Guitar.App.Pages[Guitar.App.ModeleurEnCours].VuePiste.Children[Guitar.App.MesureSelected]).Background = (SolidColorBrush)this.FindResource("normal");
                    ((VueMesure)Guitar.App.Pages[Guitar.App.ModeleurEnCours].VuePiste.Children[Guitar.App.MesureSelected]).isSelected = false;
                }
                this.Background = (SolidColorBrush)this.FindResource("normal");
                App.MesureSelected = -1;

                ((MainWindow)Application.Current.MainWindow).Menu.BtnSupprimerMesure.IsEnabled = false;

                // The note and rest groups stay enabled while a note is still selected, that is
                // while App.NoteSelected is not -1.
                if (App.NoteSelected == -1)
                {
                    ((MainWindow)Application.Current.MainWindow).Menu.GroupNote.IsEnabled = false;
                    ((MainWindow)Application.Current.MainWindow).Menu.GroupSilence.IsEnabled = false;
                }


                this.isSelected = false;
                ((MainWindow)Application.Current.MainWindow).Menu.Piste.IsSelected = true;
            }
        }

        /// <summary>
        /// Turns octave and note name into a top margin that moves the head up or down the staff;
        /// the higher the pitch, the smaller the margin. In octave 5, for example, C is 22 and each
        /// step up takes 7 off, so G5 gives -7 and C6 gives -28. A note value not listed in its
        /// octave's inner switch keeps marginTop at 0.
        /// </summary>
        public void AjouterNoteClassique(Note n)
        {
            int marginTop = 0;
            bool SensTige = false;


            // Octave 5 and any octave not listed here (below 4, or above 8) share the same table.
            switch (n.octave)
            {
                case 4:
                    // The steps in octave 4 vary (4, 6, 7, 7, 6, 8) instead of the regular 7 used
                    // from octave 5 upwards.
                    switch (n.note)
                    {
                        case Note.NoteEn.C:
                            marginTop = 65;
                            break;
                        case Note.NoteEn.D:
                            marginTop = 61;
                            break;
                        case Note.NoteEn.E:
                            marginTop = 55;
                            break;
                        case Note.NoteEn.F:
                            marginTop = 48;
                            break;
                        case Note.NoteEn.G:
                            marginTop = 41;
                            break;
                        case Note.NoteEn.A:
                            marginTop = 35;
                            break;
                        case Note.NoteEn.B:
                            marginTop = 27;
                            break;
                    }
                    break;
                case 5:
                default:
                    switch (n.note)
                    {
                        case Note.NoteEn.C:
                            marginTop = 22;
                            break;
                        case Note.NoteEn.D:
                            marginTop = 14;
                            break;
                        case Note.NoteEn.E:
                            marginTop = 6;
                            break;
                        case Note.NoteEn.F:
                            marginTop = 0;
                            break;
                        case Note.NoteEn.G:
                            marginTop = -7;
                            break;
                        case Note.NoteEn.A:
                            marginTop = -14;
                            break;
                        case Note.NoteEn.B:
                            marginTop = -21;
                            break;
                    }
                    break;
                case 6:
                    switch (n.note)
                    {
                        case Note.NoteEn.C:
                            marginTop = -28;
                            break;
                        case Note.NoteEn.D:
                            marginTop = -35;
                            break;
                        case Note.NoteEn.E:
                            marginTop = -42;
                            break;
                        case Note.NoteEn.F:
                            marginTop = -49;
                            break;
                        case Note.NoteEn.G:
                            marginTop = -56;
                            break;
                        case Note.NoteEn.A:
                            marginTop = -63;
                            break;
                        case Note.NoteEn.B:
                            marginTop = -70;
                            break;
                    }

                    // From octave 6 upwards SensTige is true, which is passed to the note view's
                    // SensTige method; for octaves 4 and 5 it stays false.
                    SensTige = true;
                    break;
                case 7:
                    switch (n.note)
                    {
                        case Note.NoteEn.C:
                            marginTop = -77;
                            break;
                        case Note.NoteEn.D:
                            marginTop = -84;
                            break;
                        case Note.NoteEn.E:
                            marginTop = -91;
                            break;
                        case Note.NoteEn.F:
                            marginTop = -98;
                            break;
                        case Note.NoteEn.G:
                            marginTop = -105;
                            break;
                        case Note.NoteEn.A:
                            marginTop = -112;
                            break;
                        case Note.NoteEn.B:
                            marginTop = -119;
                            break;
                    }

                    SensTige = true;
                    break;
                case 8:
                    // Octave 8 lists only C to F, going down to -147.
                    switch (n.note)
                    {
                        case Note.NoteEn.C:
                            marginTop = -126;
                            break;
                        case Note.NoteEn.D:
                            marginTop = -133;
                            break;
                        case Note.NoteEn.E:
                            marginTop = -140;
                            break;
                        case Note.NoteEn.F:
                            marginTop = -147;
                            break;
                    }

                    SensTige = true;
                    break;
            }
            VueNote n1 = new VueNote(n);
            n1.SensTige(SensTige);
            // Only the top margin is set, so the vertical place comes from marginTop alone.
            n1.Margin = new Thickness(0, marginTop, 0, 0);
            this.panelNote.Children.Add(n1);
        }

        /// <summary>
        /// With auto true the tablature's possible notes are refreshed and a string and fret are
        /// looked up for the note before tablatureInfos is read; with false the stored values are
        /// used as they are.
        /// </summary>
        public void AjouterNoteTab(Note n, bool auto)
        {
            int marginTop = 0;
            if (auto)
            {
                App.Partitions[App.PartitionEnCours].pistes[App.PisteEnCours].tablature.UpdateNotePossible();
                App.Partitions[App.PartitionEnCours].pistes[App.PisteEnCours].trouverNoteTablature(n, App.Partitions[App.PartitionEnCours].pistes[App.PisteEnCours].tablature);
            }
            // String 0 sits lowest at 39 and each next string is 14 higher: 39, 25, 11, -3, -17,
            // -31; a string number outside 0 to 5 keeps a margin of 0.
            switch(n.tablatureInfos.numCorde)
            {
                case 0:
                    marginTop = 39;
                    break;
                case 1:
                    marginTop = 25;
                    break;
                case 2:
                    marginTop = 11;
                    break;
                case 3:
                    marginTop = -3;
                    break;
                case 4:
                    marginTop = -17;
                    break;
                case 5:
                    marginTop = -31;
                    break;
            }
            // The fret shown is numCase from the note's tablature information.
            VueNoteTab NoteTab = new VueNoteTab(n, n.tablatureInfos.numCase);
            NoteTab.Margin = new Thickness(0, marginTop, 0, 0);
            this.panelNoteTab.Children.Add(NoteTab);
            
        }

        /// <summary>
        /// A rest goes into both panels, so the tablature panel gets a child for it too; the
        /// tablature copy is hidden through SetAllInvisible.
        /// </summary>
        public void AjouterSilence(Note n)
        {
            VueSilence s1 = new VueSilence(n);
            this.panelNote.Children.Add(s1);

            VueSilence s2 = new VueSilence(n);
            s2.SetAllInvisible();
            this.panelNoteTab.Children.Add(s2);
        }
    }
}
