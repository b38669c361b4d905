using System.Windows;
using System.Windows.Controls;

namespace Guitar.Vues
{
    /// <summary>
    /// Logique d'interaction pour Croche.xaml
    /// </summary>
    public partial class Croche : Canvas
    {
        public Croche()
        {
            // Loads the three Path children declared in Croche.xaml.
            this.InitializeComponent();
        }
    }
}
