/*
 * A stack panel for one track: it keeps the track id, mirrors its name into a text box, and shows
 * an info area on mouse enter, hiding it on mouse leave unless pinned.
 */
using System;
using System.Windows;

using System.Windows.Controls;
using System.Windows.Input;

namespace Guitar.CustomControls
{
	/// <summary>
	/// Logique d'interaction pour PisteMenu.xaml
	/// </summary>
	public partial class PisteMenu : StackPanel
	{

		public int idPiste;

		private String _nom;
		public string nom
		{
			get { return _nom; }
			// Setting the name writes to the text box, so it must happen after the constructor has
			// run InitializeComponent.
			set { _nom = value; TextBox_Name.Text = _nom; }
		}



		public static readonly DependencyProperty nomProperty =
			DependencyProperty.Register("Nom", typeof(String), typeof(PisteMenu));

		public bool isPinned;

		public PisteMenu(int id_Piste)
		{
			InitializeComponent();
			idPiste = id_Piste;
		}

		private void Rectangle_MouseEnter(object sender, MouseEventArgs e)
		{
			InfosPiste.Visibility = Visibility.Visible;
		}

		private void Rectangle_MouseLeave(object sender, MouseEventArgs e)
		{
			if (!isPinned)
			{
			InfosPiste.Visibility = Visibility.Hidden;
			}
		}

		/// <summary>
		/// Toggling changes no visibility by itself; after unpinning, the info area stays visible
		/// until the next mouse leave.
		/// </summary>
		private void pin_Click(object sender, RoutedEventArgs e)
		{
			if (isPinned)
				isPinned = false;
			else
				isPinned = true;

		}

	}
}
