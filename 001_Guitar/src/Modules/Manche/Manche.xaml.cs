using System.Windows;
using System.Windows.Controls;
using Guitar.Modules.Manche;

namespace Module
{
    /// <summary>
    /// Logique d'interaction pour Manche.xaml : les champs, InitializeComponent et le
    /// constructeur sont dans Module/Manche.g.cs.
    /// </summary>
    public partial class Manche : Grid
    {
        /// <summary>
        /// Place sur chaque corde les notes des cases 0 à 22 de l'accordage, invisibles tant
        /// qu'elles ne sont pas survolées.
        /// </summary>
        private void DeclarerNotes()
        {
            Corde[] cordes = { corde0, corde1, corde2, corde3, corde4, corde5 };
            for (int i = 0; i < accordage.Length && i < cordes.Length; i++)
            {
                Modele.Note n = accordage[i].Copy();
                for (int j = 0; j < noteCorde.Length; j++)
                {
                    noteCorde[j] = n.Copy();
                    noteCorde[j].tablatureInfos.numCorde = i;
                    noteCorde[j].tablatureInfos.numCase = j;
                    string[] str = noteCorde[j].ToString(Guitar.App.option.LangueNotationMusicale);

                    miniatures[i, j] = new MiniatureNote(str[0] + str[1] + str[2]);
                    miniatures[i, j].note = noteCorde[j];
                    miniatures[i, j].Opacity = 0;
                    miniatures[i, j].Padding = new Thickness(0);
                    miniatures[i, j].Width = 40;
                    miniatures[i, j].HorizontalAlignment = HorizontalAlignment.Left;
                    miniatures[i, j].HorizontalContentAlignment = HorizontalAlignment.Center;
                    miniatures[i, j].Margin = new Thickness(40 * j, 0, 0, 0);
                    cordes[i].Children.Add(miniatures[i, j]);
                    notesManche.Add(miniatures[i, j]);
                    n++;
                }
            }
        }

        /// <summary>
        /// Relit l'accordage de la piste en cours et redessine le manche.
        /// </summary>
        public void UpdateNote()
        {
            foreach (MiniatureNote m in notesManche)
            {
                ((Panel)m.Parent).Children.Remove(m);
            }
            notesManche.Clear();
            accordage = Guitar.App.Partitions[Guitar.App.PartitionEnCours].pistes[Guitar.App.PisteEnCours].tablature.accordage.ToArray();
            DeclarerNotes();
        }
    }
}
