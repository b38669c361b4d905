/*
 * Draws one Note on a Canvas and keeps that drawing in step with the note's fields. The
 * constructor that takes a Note subscribes to OnRythmChanged and calls Update, which rebuilds the
 * head, stems, flags, dot, accidental, width and tooltip from the note. Mouse handlers show the
 * FondNote background with the "over" or "selected" brush, toggle selection and play the note
 * through App.lecteur. SensTige moves the flags, records the stem direction in note.affichage.sens
 * and then redraws, and the right-click menu sets note.rythme and redraws. Every redraw reads
 * note, so it must be set first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Modele;

namespace Guitar.Vues
{
    /// <summary>
    /// Logique d'interaction pour VueNote.xaml
    /// </summary>
    public partial class VueNote : Canvas
    {

        /// <summary>
        /// Update, the click handler and the menu dereference this without checks, so it must be
        /// assigned before any of them runs.
        /// </summary>
        public Note note;
        /// <summary>
        /// Backing store for IsSelected; writing it directly would change the state without
        /// repainting FondNote.
        /// </summary>
        private bool _IsSelected;

        /// <summary>
        /// Setting true paints FondNote with the "selected" brush and shows it. Setting false only
        /// hides it and leaves Fill as it was; MouseEnter repaints it with "over" on the next
        /// hover.
        /// </summary>
        public bool IsSelected
        {
            get { return _IsSelected; }
            set 
            {
                _IsSelected = value;
                if (value)
                {
                    // FindResource searches the element tree and the application resources and
                    // throws if the key is not found.
                    this.FondNote.Fill = (Brush)this.FindResource("selected");
                    this.FondNote.Visibility = Visibility.Visible;
                }
                else
                {
                    // Hidden keeps the background's layout space, unlike Collapsed.
                    this.FondNote.Visibility = Visibility.Hidden;
                }
            }
        }

       
        
        public VueNote()
        {
            InitializeComponent();
            if (note != null)
            {
                note.OnRythmChanged += new EventHandler(RythmChanged);
            }
        }

        /// <summary>
        /// The note's event now holds a reference to this view, so the view stays reachable for as
        /// long as the note does.
        /// </summary>
        public VueNote(Note n)
        {
            InitializeComponent();
            note = n;

            note.OnRythmChanged += new EventHandler (RythmChanged);
            // Draws the note immediately rather than waiting for the first rhythm change.
            Update();
        }

        #region événements et Methodes
        /// <summary>
        /// Hovering always shows the background, but a selected note keeps its "selected" brush
        /// instead of switching to "over".
        /// </summary>
        private void Rectangle_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.FondNote.Visibility=Visibility.Visible;
            if (!this.IsSelected)
            {
                FondNote.Fill = (Brush)this.FindResource("over");
            }
        }

        /// <summary>
        /// Only an unselected note loses its background when the pointer leaves, so the selection
        /// stays visible.
        /// </summary>
        private void Rectangle_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!this.IsSelected)
            {
                this.FondNote.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Each click toggles the selection and plays the note through the static App.lecteur,
        /// whether the click selects or deselects it.
        /// </summary>
        private void UserControl_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (this.IsSelected == true)
            {
                IsSelected = false;
            }
            else
            {
                IsSelected=true;
            }
            App.lecteur.Lire(note);
        }
        #endregion
        #region MAJ
        /// <summary>
        /// Rebuilds the whole drawing from the note's current fields, so it can be called after any
        /// change.
        /// </summary>
        public void Update()
        {
            // Shows the dot only for Pointe; DoublePointe does not show it, but it still widens
            // the note further down.
            if (note.pointure == Note.Pointure.Pointe)
            {
                point.Visibility = Visibility.Visible;
            }
            else
            {
                point.Visibility = Visibility.Hidden;
            }
            // All four flags are hidden first and the switch shows only the ones the rhythm needs.
            // For example, going from TripleCroche to Croche leaves just croche1.
            croche1.Visibility=Visibility.Hidden;
            croche2.Visibility=Visibility.Hidden;
            croche3.Visibility=Visibility.Hidden;
            croche4.Visibility=Visibility.Hidden;
            // The stem follows the direction SensTige recorded, so a note that was a whole note
            // gets its stem back.
            tigeBas.Visibility = note.affichage.sens == Note.Affichage.SensTige.Haut ? Visibility.Visible : Visibility.Hidden;
            Tige.Visibility = note.affichage.sens == Note.Affichage.SensTige.Bas ? Visibility.Visible : Visibility.Hidden;

            // Ronde and Blanche get a hollow head (Fill null) with a black outline. Every other
            // listed rhythm gets a filled black head. Soupir, which the menu labels "Noire", has
            // no flags; Croche through QuadrupleCroche show one to four flags.
            switch (note.rythme)
            {
                
                case Note.TypeRytmique.Ronde :
                    Ellipsenote.Fill = null;
                    Ellipsenote.StrokeThickness = 1;
                    Ellipsenote.Stroke = Brushes.Black;
                    // A whole note has no stem, so both stems are hidden.
                    tigeBas.Visibility = Visibility.Hidden;
                    Tige.Visibility = Visibility.Hidden;
                    break;
                case Note.TypeRytmique.Blanche :
                    Ellipsenote.Fill = null;
                    Ellipsenote.StrokeThickness = 1;
                    Ellipsenote.Stroke = Brushes.Black;
                    break;
                case Note.TypeRytmique.Soupir :
                    Ellipsenote.StrokeThickness = 1;
                    Ellipsenote.Stroke = Brushes.Black;
                    Ellipsenote.Fill = new SolidColorBrush(Colors.Black);
                    break;
                case Note.TypeRytmique.Croche :
                    Ellipsenote.Fill = null;
                    Ellipsenote.StrokeThickness = 1;
                    Ellipsenote.Stroke = Brushes.Black;
                    Ellipsenote.Fill = new SolidColorBrush(Colors.Black);
                    croche1.Visibility = Visibility.Visible;
                    break;
                case Note.TypeRytmique.DoubleCroche :
                    Ellipsenote.Fill = null;
                    Ellipsenote.StrokeThickness = 1;
                    Ellipsenote.Stroke = Brushes.Black;
                    Ellipsenote.Fill = new SolidColorBrush(Colors.Black);
                    croche1.Visibility = Visibility.Visible;
                    croche2.Visibility = Visibility.Visible;
                    break;
                case Note.TypeRytmique.TripleCroche :
                    Ellipsenote.Fill = null;
                    Ellipsenote.StrokeThickness = 1;
                    Ellipsenote.Stroke = Brushes.Black;
                    Ellipsenote.Fill = new SolidColorBrush(Colors.Black);
                    croche1.Visibility=Visibility.Visible;
                    croche2.Visibility=Visibility.Visible;
                    croche3.Visibility=Visibility.Visible;
                    break;
                case Note.TypeRytmique.QuadrupleCroche :
                    Ellipsenote.Fill = null;
                    Ellipsenote.StrokeThickness = 1;
                    Ellipsenote.Stroke = Brushes.Black;
                    Ellipsenote.Fill = new SolidColorBrush(Colors.Black);
                    croche1.Visibility=Visibility.Visible;
                    croche2.Visibility=Visibility.Visible;
                    croche3.Visibility=Visibility.Visible;
                    croche4.Visibility = Visibility.Visible;
                    break;
            }
            // The accidental is a label to the left of the head, showing "#" for Diese and "b" for
            // Bemol. Any unlisted value leaves the label as it was.
            switch (note.alteration)
            {
                case Note.Alteration.No :
                    AlterationGauche.Visibility = Visibility.Hidden;
                    break;
                case Note.Alteration.Diese :
                    AlterationGauche.Visibility = Visibility.Visible;
                    AlterationGauche.Content = "#";
                    break;
                case Note.Alteration.Bemol:
                    AlterationGauche.Visibility = Visibility.Visible;
                    AlterationGauche.Content = "b";
                    break;
            }
            // Width grows with duration from a base of 20: quadruple 20, triple 24, double 28,
            // croche 32, Soupir 36, blanche 60, ronde 100. An unlisted rhythm stays at 20.
            int j=20;
            switch (note.rythme)
            {
                case Note.TypeRytmique.QuadrupleCroche: j = 20; break;
                case Note.TypeRytmique.TripleCroche: j += 4; break;
                case Note.TypeRytmique.DoubleCroche: j += 8; break;
                case Note.TypeRytmique.Croche: j += 12; break;
                case Note.TypeRytmique.Soupir: j += 16; break;
                case Note.TypeRytmique.Blanche: j += 40; break;
                case Note.TypeRytmique.Ronde: j += 80; break;
            }
            this.Width = j;
            this.FondNote.Width = j;
            // Pointe multiplies the width by 1.5, so a croche of 32 becomes 48. FondNote is
            // resized with it so the highlight covers the added space.
            if (note.pointure == Note.Pointure.Pointe)
            {
                this.Width = this.Width + (this.Width / 2);
                this.FondNote.Width = this.Width;
            }

           
            // DoublePointe doubles the width, so a croche of 32 becomes 64.
            if (note.pointure == Note.Pointure.DoublePointe ) 
            {
                this.Width = this.Width + (this.Width);
                this.FondNote.Width = this.Width;
            }

           
           

           

            // Uses elements 0, 1 and 3 of the array that note.ToString returns for the chosen
            // notation language, so that array needs at least four entries; element 2 is not used
            // here.
            string[] aTitre = note.ToString(App.option.LangueNotationMusicale);

            // The tooltip lists the note name, octave, frequency in Hz and rhythm, each on its own
            // line, starting with a leading newline.
            Tool.Content = "\nNote : " + aTitre[0] + aTitre[1]
                + "\nOctave : " + note.octave + "\nFreq : "
                +note.freqHz+ "\nRythme : " + aTitre[3];
        }

        /// <summary>
        /// Runs whenever the note raises OnRythmChanged, so a rhythm change made elsewhere redraws
        /// this view.
        /// </summary>
        private void RythmChanged(object sender, EventArgs e)
        {
            Update();
        }
        #endregion

        #region Sens des tiges
        public void SensTige(bool TigeBas)
        {
            // With TigeBas true the stem is drawn below the head and SensTige.Haut is recorded.
            // The flags are mirrored vertically with transformCroche2 and placed at left 6, tops
            // 49 down to 40 in steps of 3.
            if (TigeBas)
            {
                // The existing stem swaps with tigeBas. The four flags are moved even while
                // hidden, so they are already in place when a shorter rhythm later shows them.
                tigeBas.Visibility = Visibility.Visible;
                Tige.Visibility = Visibility.Hidden;
                note.affichage.sens = Note.Affichage.SensTige.Haut;
                croche1.RenderTransform = (TransformGroup)this.FindResource ("transformCroche2"); 
                croche1.SetValue(Canvas.LeftProperty,(double)6);
                croche1.SetValue(Canvas.TopProperty,(double)49);
                croche2.RenderTransform = (TransformGroup)this.FindResource ("transformCroche2"); 
                croche2.SetValue(Canvas.LeftProperty,(double)6);
                croche2.SetValue(Canvas.TopProperty,(double)46);
                croche3.RenderTransform = (TransformGroup)this.FindResource ("transformCroche2"); 
                croche3.SetValue(Canvas.LeftProperty,(double)6);
                croche3.SetValue(Canvas.TopProperty,(double)43);
                croche4.RenderTransform = (TransformGroup)this.FindResource ("transformCroche2"); 
                croche4.SetValue(Canvas.LeftProperty,(double)6);
                croche4.SetValue(Canvas.TopProperty,(double)40);
               
            }
            else
            {
                // The stem above the head is shown. The flags are flipped back with
                // transformCroche3 and placed at left 15, with tops 3, 7, 11 and 15, so they hang
                // from the upper stem.
                tigeBas.Visibility = Visibility.Hidden;
                this.Tige.Visibility = Visibility.Visible;
                note.affichage.sens = Note.Affichage.SensTige.Bas;
                croche1.RenderTransform = (TransformGroup)this.FindResource ("transformCroche3"); 
                croche1.SetValue(Canvas.LeftProperty,(double)15);
                croche1.SetValue(Canvas.TopProperty,(double)3);
                croche2.RenderTransform = (TransformGroup)this.FindResource ("transformCroche3"); 
                croche2.SetValue(Canvas.LeftProperty,(double)15);
                croche2.SetValue(Canvas.TopProperty,(double)7);
                croche3.RenderTransform = (TransformGroup)this.FindResource ("transformCroche3"); 
                croche3.SetValue(Canvas.LeftProperty,(double)15);
                croche3.SetValue(Canvas.TopProperty,(double)11);
                croche4.RenderTransform = (TransformGroup)this.FindResource ("transformCroche3"); 
                croche4.SetValue(Canvas.LeftProperty,(double)15);
                croche4.SetValue(Canvas.TopProperty,(double)15);
            }
            // Update runs last so it applies the newly recorded sens to the stem visibility; the
            // flag visibility still depends only on the rhythm.
            Update();
        }
        #endregion

        #region menu d'un clic droit
        /// <summary>
        /// Handles the rhythm entries of the right-click menu, matching on the text of the clicked
        /// item's Header.
        /// </summary>
        private void MenuItemRythm_Click(object sender, RoutedEventArgs e)
        {
          
            // The cases must match the menu headers in VueNote.xaml exactly. An unknown header
            // changes nothing, and "Noire" maps to Soupir.
            switch (((MenuItem)sender).Header.ToString())
            {
                case "Ronde":
                    // Each case assigns the field and calls Update itself rather than relying on
                    // OnRythmChanged to trigger the redraw.
                    note.rythme=Note.TypeRytmique.Ronde;
                    Update();
                    break;
                case "Blanche":
                    note.rythme = Note.TypeRytmique.Blanche;
                    Update();
                    break;
                case "Noire":
                    note.rythme = Note.TypeRytmique.Soupir;
                    Update();
                    break;
                case "Croche":
                    note.rythme = Note.TypeRytmique.Croche;
                    Update();
                    break;
                case "Double croche":
                    note.rythme = Note.TypeRytmique.DoubleCroche;
                    Update();
                    break;
                case "Triple croche":
                    note.rythme = Note.TypeRytmique.TripleCroche;
                    Update();
                    break;
                // The shortest rhythm maps to the base width of 20 in Update, the narrowest a note
                // can be drawn.
                case "Quadruple croche":
                    note.rythme = Note.TypeRytmique.QuadrupleCroche;
                    Update();
                    break;
                
            }
        }
          #endregion
    }


}
