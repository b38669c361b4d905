/*
 * Pressing the left button on the book control calls UseCachedComposition on the main window, and
 * releasing it calls RemoveCachedComposition. Both casts require Application.Current.MainWindow to
 * be a MainWindow.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Guitar.Vues;

namespace Guitar
{
    /// <summary>
    /// Logique d'interaction pour ModeLivre.xaml
    /// </summary>
    public partial class ModeLivre : UserControl
    {
        public ModeLivre()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Preview events tunnel from the root down, so this runs before any child of the book
        /// handles the press.
        /// </summary>
        private void Livre_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ((MainWindow)Application.Current.MainWindow).UseCachedComposition();
        }

        private void Livre_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ((MainWindow)Application.Current.MainWindow).RemoveCachedComposition();
        }
    }
}
