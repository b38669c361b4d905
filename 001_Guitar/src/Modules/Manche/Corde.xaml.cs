/*
 * Highlights one string of the fretboard under the mouse: entering fills the corde shape with the
 * "over" brush and thickens it to 2, and leaving restores the "normal" brush and a height of 1.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Guitar.Modules.Manche
{
    /// <summary>
    /// Logique d'interaction pour Corde.xaml
    /// </summary>
    public partial class Corde : Grid
    {
        public Corde()
        {
            InitializeComponent();

        }

        private void corde_MouseEnter(object sender, MouseEventArgs e)
        {
            // FindResource searches up the element tree and the application resources, and throws
            // if no resource with this key is found.
            this.corde.Fill = (SolidColorBrush)this.FindResource("over");
            this.corde.Height = 2;
        }

        private void corde_MouseLeave(object sender, MouseEventArgs e)
        {
            this.corde.Fill = (SolidColorBrush)this.FindResource("normal");
            this.corde.Height = 1d;
        }
    }
}
