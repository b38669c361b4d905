using System.Windows;

using System.Windows.Controls;

namespace Guitar.Vues
{
	/// <summary>
	/// ###############################
	/// #####CHLEF DE ### SOL #########
	/// #############################
	/// </summary>
	public partial class Gkey : Canvas
	{
        /// <summary>
        /// Constructeur de la chlef de sol
        /// </summary>
		public Gkey()
		{
			// Loads Gkey.xaml, which declares this canvas as Key with no children.
			this.InitializeComponent();
		}
	}
}
