/*
 * Shows a single musical note as a label and lets the user pick another note from a context menu
 * grouped by octave. The note setter is the one path for changes: it stores the value, redraws the
 * label through Update, then raises OnValueChanged. Each menu item carries its index into allNote
 * in Tag, which Click_MenuItem uses to assign the chosen note. Button_Click refreshes the menu
 * texts before opening it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Guitar.CustomControls
{
    /// <summary>
    /// Logique d'interaction pour BtnNote.xaml
    /// </summary>
    public partial class BtnNote : UserControl
    {
        /// <summary>
        /// Raised after every assignment of note, even when the same note is assigned again. It is
        /// a public field, so any caller can replace it or invoke it.
        /// </summary>
        public EventHandler OnValueChanged;
        public Modele.Note note
        {
            get { return _note; }
            set
            {
                _note = value;
                Update();
                if (OnValueChanged != null)
                    OnValueChanged(this, new EventArgs());
            }
        }
        private Modele.Note _note = new Modele.Note();
        /// <summary>
        /// Indexed by the menu Tag values. The menus read indexes 68 through 152, so this list
        /// needs at least 153 entries.
        /// </summary>
        public System.Collections.Generic.List<Modele.Note> allNote = Modele.Note.NotesPossibles();
        public BtnNote()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only this constructor builds the context menu. OnValueChanged is still null when note is
        /// first set here, so the initial value raises no event.
        /// </summary>
        public BtnNote(Modele.Note not)
        {
            InitializeComponent();
            note = not;

            // Génération du menu contextuel.
            // Mode note 
            for (int i = 4; i <= 8; i++)
            {
                MenuItem item = new MenuItem();
                item.Header = "Octave";

                Label label = new Label();
                label.Foreground = Brushes.Black;
                label.FontWeight = FontWeights.Bold;
                label.Content = i;

                item.Icon = label;

                // Each octave owns a block of 17 consecutive notes: octave 4 covers indexes 68 to
                // 84, and octave 8 covers 136 to 152.
                for (int j = i * 17; j < i * 17 + 17; j++)
                {
                    MenuItem subItem = new MenuItem();
                    // Part 0 of the result becomes the item text, and part 1 becomes the bold icon
                    // text, in the notation chosen in the options.
                    string[] notes = allNote[j].ToString(App.option.LangueNotationMusicale);

                    Label labelHeader = new Label();
                    Label labelIcon = new Label();
                    labelIcon.Foreground = Brushes.Black;
                    labelIcon.FontWeight = FontWeights.Bold;
                    labelHeader.Content = notes[0];
                    labelIcon.Content = notes[1];
                    subItem.Header = labelHeader;
                    subItem.Icon = labelIcon;
                    // Click_MenuItem reads this index back to find the note in allNote.
                    subItem.Tag = j;
                    subItem.Click += Click_MenuItem;
                    item.Items.Add(subItem);
                }

                menu_note.Items.Add(item);
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Mèj de la valeur de la note !
            int count = 68;
            // Walks the same indexes in the same order as the constructor, starting at 68 for
            // octave 4, so each relabeled item still matches its Tag. This refreshes the texts
            // after the notation language changes.
            for (int i = 4; i <= 8; i++)
            {
                for (int j = 0; j < 17; j++)
                {
                    string[] notes = allNote[count].ToString(App.option.LangueNotationMusicale);
                    Label labelHeader = new Label();
                    Label labelIcon = new Label();
                    labelIcon.Foreground = Brushes.Black;
                    labelIcon.FontWeight = FontWeights.Bold;
                    labelHeader.Content = notes[0];
                    labelIcon.Content = notes[1];
                    (((MenuItem)menu_note.Items[(i - 4)]).Items[j] as MenuItem).Icon = labelIcon;
                    (((MenuItem)menu_note.Items[(i - 4)]).Items[j] as MenuItem).Header = labelHeader;
                    count++;
                    labelIcon = null;
                    labelHeader = null;
                }
            }
            menu_note.IsOpen = true;
        }

        private void Click_MenuItem(object sender, EventArgs e)
        {
            // Assigning through note redraws the label and raises OnValueChanged.
            note = allNote[Convert.ToInt16(((MenuItem)sender).Tag)];
        }
        /// <summary>
        /// Met à jour l'affichage lors d'un changement de valeur de la note
        /// </summary>
        public void Update()
        {
            //changement Note;
            string[] note_ = note.ToString(App.option.LangueNotationMusicale);
            // Parts 0 and 1 are joined directly, and part 2 follows after a space.
            lbl_note.Content = note_[0] + note_[1] + " " + note_[2];
        }

    }
}
