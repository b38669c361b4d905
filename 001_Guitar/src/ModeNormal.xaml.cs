/*
 * Code-behind for the normal-mode user control; the constructor only loads its XAML layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Guitar
{
    /// <summary>
    /// Logique d'interaction pour ModeNormal.xaml
    /// </summary>
    public partial class ModeNormal : UserControl
    {
        public ModeNormal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The handler body is empty, so typing here has no effect from code-behind.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

    }
}
