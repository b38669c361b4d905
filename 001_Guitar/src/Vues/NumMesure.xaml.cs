using System.Windows;
using System.Windows.Controls;

namespace Guitar.Vues
{
    /// <summary>
    /// Logique d'interaction pour NumMesure.xaml
    /// </summary>
    public partial class NumMesure : StackPanel
    {
        /// <summary>
        /// Only the two tooltips are named, so code can set their content. The labels are unnamed.
        /// </summary>
        public NumMesure()
        {
            InitializeComponent();
        }
    }
}
