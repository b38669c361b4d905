using System.Windows;
using System.Windows.Controls;

namespace Guitar.Vues
{
    /// <summary>
    /// Logique d'interaction pour Spacer.xaml
    /// </summary>
    public partial class Spacer : UserControl
    {
        /// <summary>
        /// This control declares no content of its own.
        /// </summary>
        public Spacer()
        {
            InitializeComponent();
        }
    }
}
