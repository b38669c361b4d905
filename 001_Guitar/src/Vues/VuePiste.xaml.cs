using System.Windows;
using System.Windows.Controls;
using Modele;

namespace Guitar.Vues
{
    /// <summary>
    /// Logique d'interaction pour VuePiste.xaml
    /// </summary>
	public partial class VuePiste : WrapPanel
	{
		/// <summary>
		/// The XAML declares no children, so any content comes from code.
		/// </summary>
		public VuePiste()
		{
			this.InitializeComponent();
		}
    }
}
