using System.Windows.Controls;
using Modele;

namespace Guitar.Vues
{
    /// <summary>
    /// Note de la tablature : affiche le numéro de case de la note.
    /// </summary>
    public partial class VueNoteTab : Label
    {
        public Note note;

        public VueNoteTab(Note n, int numCase)
        {
            InitializeComponent();
            note = n;
            this.Content = numCase;
        }
    }
}
