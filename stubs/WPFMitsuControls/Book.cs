// Stand-in for the Book control of the WPFMitsuControls library, which no registry serves.
// It shows its pages two by two, side by side, starting with the first pair, and turns to the
// next or the previous pair with a fade over the given time; no page-curl is drawn.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

namespace WPFMitsuControls
{
    public class Book : UniformGrid
    {
        public ObservableCollection<UIElement> Items = new ObservableCollection<UIElement>();

        // Index de la paire de pages affichée
        private int paire;

        public Book()
        {
            Rows = 1;
            Columns = 2;
            Focusable = true;
            Items.CollectionChanged += (s, e) => Afficher();
        }

        public void AnimateToNextPage(bool animer, int milliseconds)
        {
            if ((paire + 1) * 2 < Items.Count)
            {
                paire++;
                Tourner(animer, milliseconds);
            }
        }

        public void AnimateToPreviousPage(bool animer, int milliseconds)
        {
            if (paire > 0)
            {
                paire--;
                Tourner(animer, milliseconds);
            }
        }

        private void Tourner(bool animer, int milliseconds)
        {
            Afficher();
            if (animer)
            {
                BeginAnimation(OpacityProperty, new DoubleAnimation(0, 1, TimeSpan.FromMilliseconds(milliseconds)));
            }
        }

        // Montre les deux pages de la paire ; un livre vidé rend ses pages
        private void Afficher()
        {
            if (paire * 2 >= Items.Count)
                paire = 0;
            Children.Clear();
            for (int i = paire * 2; i < paire * 2 + 2 && i < Items.Count; i++)
            {
                Children.Add(Items[i]);
            }
        }
    }
}
