/*
 * Displays a rest for a note model as a WPF canvas: update() reads the note to position the rest
 * glyph, show or hide its dot and fill the tooltip. Hovering shows the FondNote background with
 * the "over" brush, and clicking toggles a selection that uses the "selected" brush and plays the
 * note through App.lecteur.
 */
namespace Guitar.Vues {

    /// <summary>
    /// VueSilence
    /// </summary>
    public partial class VueSilence : System.Windows.Controls.Canvas {

        /// <summary>
        /// Null when the parameterless constructor is used, so it must be set before update() runs
        /// or the canvas is clicked.
        /// </summary>
        public Modele.Note note;

        private bool _IsSelected;

        /// <summary>
        /// Deselecting hides the background even while the mouse is still over the control.
        /// </summary>
        public bool IsSelected {
            get { return _IsSelected; }
            set {
                _IsSelected = value;
                if (value) {
                    FondNote.Fill = (System.Windows.Media.Brush)this.FindResource("selected");
                    FondNote.Visibility = System.Windows.Visibility.Visible;
                } else {
                    FondNote.Visibility = System.Windows.Visibility.Hidden;
                }
            }
        }

        public VueSilence() {
            InitializeComponent();
        }

        public VueSilence(Modele.Note n) {
            InitializeComponent();
            note = n;
            update();
        }

        private void Rectangle_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            FondNote.Visibility = System.Windows.Visibility.Visible;
            // The "over" brush applies only when unselected, so the selection colour wins while
            // hovering.
            if (!IsSelected) {
                FondNote.Fill = (System.Windows.Media.Brush)this.FindResource("over");
            }
        }

        private void Rectangle_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            // A selected rest keeps its background after the mouse leaves.
            if (!IsSelected) {
                FondNote.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        private void UserControl_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            // Each click plays the note, whether it selects or deselects.
            IsSelected = !IsSelected;
            App.lecteur.Lire(note);
        }

        public void update() {
            if (note.pointure == Modele.Note.Pointure.Pointe) {
                point.Visibility = System.Windows.Visibility.Visible;
            } else {
                point.Visibility = System.Windows.Visibility.Hidden;
            }

            // Both cases use left 41 and differ only in top (4 versus 6); any other rhythm value
            // leaves Silence where it was.
            switch (note.rythme) {
                case Modele.Note.TypeRytmique.Pause:
                    System.Windows.Controls.Canvas.SetLeft(Silence, 41d);
                    System.Windows.Controls.Canvas.SetTop(Silence, 4d);
                    break;
                case Modele.Note.TypeRytmique.DemiPause:
                    System.Windows.Controls.Canvas.SetLeft(Silence, 41d);
                    System.Windows.Controls.Canvas.SetTop(Silence, 6d);
                    break;
            }

            string[] infos = note.ToString(App.option.LangueNotationMusicale);
            // Only the fourth entry of the note's text is shown, after a leading line break.
            Tool.Content = "\nRythme : " + infos[3];
        }

        /// <summary>
        /// FondNote is left untouched, so a selection or hover background can stay visible.
        /// </summary>
        public void SetAllInvisible() {
            Silence.Visibility = System.Windows.Visibility.Hidden;
            point.Visibility = System.Windows.Visibility.Hidden;
        }
    }
}
