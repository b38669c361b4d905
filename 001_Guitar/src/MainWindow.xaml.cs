/*
 * Hosts the score pages of the shared App state and lets the user switch between a book view and a
 * normal page view, toggle fullscreen, zoom, and run the New, Open, Save, Save As, Print, Options
 * and Quit commands. The pages are Modeleur elements kept in the static App.Pages list, and they
 * are moved between the two views rather than copied. The open score is found through
 * App.PartitionEnCours, which indexes both App.Partitions and its file path in
 * App.fichiersEnCours, so those two lists are always updated together. Opening a file or starting
 * a new score replaces the entry at that index and then calls Redessiner to rebuild the current
 * page, the track list and the fretboard module.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Windows.Media.Animation;
using MoteurAudio;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Guitar
{
    public partial class MainWindow : Window
    {
        // Les commande pour les menus
        public static RoutedCommand NouveauCommand = new RoutedCommand();
        public static RoutedCommand OuvrirCommand = new RoutedCommand();
        public static RoutedCommand EnregistrerCommand = new RoutedCommand();
        public static RoutedCommand EnregistrerSousCommand = new RoutedCommand();
        public static RoutedCommand ImprimerCommand = new RoutedCommand();
        public static RoutedCommand OptionCommand = new RoutedCommand();
        public static RoutedCommand QuitterCommand = new RoutedCommand();

        // Les booléens concernant le fullscreen
        public bool IsFullScreen;
        public bool isCachedMod;



        // Les vues de la fenetre principale
        public ModeLivre vueLivre = new ModeLivre();
        /// <summary>
        /// A page can only have one visual parent, so each Modeleur is in either vueLivre.Livre or
        /// vuePage.panel at any time, never both. AjoutLivre and AjoutNormal empty one view before
        /// filling the other.
        /// </summary>
        public ModeNormal vuePage = new ModeNormal();

        // transformation pour l'affichage des deux vues
        private DoubleAnimation da = new DoubleAnimation();
        /// <summary>
        /// The two view-switch handlers share this one transform and animation, changing only From
        /// before each run.
        /// </summary>
        private TranslateTransform rt = new TranslateTransform();

        public MainWindow()
        {
            InitializeComponent();


            // Four pages are appended to the static list. The App constructor has already added
            // one score at index 0, so the indexes used just below are valid on first start.
            App.Pages.Add(new Modeleur());
            App.Pages.Add(new Modeleur());
            App.Pages.Add(new Modeleur());
            App.Pages.Add(new Modeleur());
            // Only the current page gets the score's header, its track list and every measure from
            // 0 to CountMesure. The other three pages are left empty.
            App.Pages[App.ModeleurEnCours].Remplir(App.PartitionEnCours, App.PisteEnCours);
            App.Pages[App.ModeleurEnCours].RemplirPiste(App.PartitionEnCours, App.PisteEnCours);
            App.Pages[App.ModeleurEnCours].RemplirMesure(0, App.Partitions[App.PartitionEnCours].CountMesure(App.PisteEnCours), true);

        }

        /// <summary>
        /// Initialisation de la fenetre principale
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {

            #region WindowChrome

            // Only DllNotFoundException is caught: if DwmApi.dll cannot be loaded, the window
            // falls back to a plain white background. Any other exception still propagates out of
            // OnLoaded.
            try
            {
                IntPtr MainWindowHandle = new WindowInteropHelper(this).Handle;
                HwndSource source = HwndSource.FromHwnd(MainWindowHandle);
                // The composition background is made fully transparent so the glass frame drawn by
                // DWM shows through the client area.
                source.CompositionTarget.BackgroundColor = Color.FromArgb(0, 0, 0, 0);
                // The screen DPI is read so the margins, given in 96-DPI units, become device
                // pixels.
                System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(MainWindowHandle);
                float dpiX = g.DpiX;
                float dpiY = g.DpiY;
                g.Dispose();
                SafeNativeMethods.MARGES marges;

                // Convert.ToInt32 rounds half to even. At 144 DPI, 1 * 1.5 gives 2 pixels. At 120
                // DPI, 1 * 1.25 gives 1 pixel, and the 250 top margin becomes 312.5, which rounds
                // to 312.
                marges.epaisseurGauche = Convert.ToInt32(1 * (dpiX / 96));//Minimum 1 pixels en DPI = 96x96 

                marges.epaisseurDroite = Convert.ToInt32(1 * (dpiX / 96));//Minimum 1 pixels en DPI = 96x96 

                marges.epaisseurHaut = Convert.ToInt32(250 * (dpiX / 96));

                marges.epaisseurBas = Convert.ToInt32(1 * (dpiX / 96));//Minimum 1 pixels en DPI = 96x96 

                // The native call returns an HRESULT, and a negative value means failure. A
                // failure is only written to the console, and the window stays as it is.
                int retVal = SafeNativeMethods.DwmExtendFrameIntoClientArea(source.Handle, ref marges);
                if (retVal < 0)
                {
                    Console.WriteLine("Erreur MainWindows.cs");
                }

            }
            catch (DllNotFoundException)
            {
                Application.Current.MainWindow.Background = System.Windows.Media.Brushes.White;
            }
            
            #endregion

            // The flag is set before the pages are added to the book.
            App.Pages[App.ModeleurEnCours].IsFirstPage = true;

            // At start every page goes into the book view, and the normal view stays empty until
            // AjoutNormal moves them.
            foreach (Modeleur page in App.Pages)
            {
                this.vueLivre.Livre.Items.Add(page);
            }

            Conteneur.Children.Clear();
            Conteneur.Children.Add(vueLivre);

        }

        public void AjoutLivre()
        {
            vuePage.panel.Children.Clear();
            foreach (Modeleur page in App.Pages)
            {
                this.vueLivre.Livre.Items.Add(page);
            }
        }

        public void AjoutNormal()
        {
            this.vueLivre.Livre.Items.Clear();
            foreach (Modeleur page in App.Pages)
            {
                this.vuePage.panel.Children.Add(page);
            }
        }

        /// <summary>
        /// Activer/Désactiver le mode fullscreen
        /// </summary>
        public void fullScreen()
        {
            // On affiche la fenêtre en plein écran
            if (!IsFullScreen)
            {
                // The window is set to Normal before removing the border and then maximized again,
                // so the maximized size is recomputed for the borderless style. Topmost keeps it
                // above other windows.
                Menu.MainRibbon.IsMinimized = true;

                this.WindowState = WindowState.Normal;
                this.WindowStyle = WindowStyle.None;
                this.WindowState = WindowState.Maximized;
                this.Topmost = true;
                IsFullScreen = true;
            }
            else // On restore la taille initial de la fenetre principale
            {

                // Restoring brings back the bordered style and the expanded ribbon, and always
                // returns to Normal size, even if the window was maximized before.
                Menu.MainRibbon.IsMinimized = false;
                this.WindowStyle = WindowStyle.ThreeDBorderWindow;
                this.WindowState = WindowState.Normal;
                this.Topmost = false;
                IsFullScreen = false;
            }
        }


        ///Le scrollviewer de la piste s'étend quand la souris est dessus
        private void ScrollViewer_MouseEnter(object sender, MouseEventArgs e)
        {
            // The track scroller is 100 wide at rest and widens to 720 while the mouse is over it.
            ScrollPiste.Width = 720;
        }


        private void ScrollViewer_MouseLeave(object sender, MouseEventArgs e)
        {
            ScrollPiste.Width = 100;
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            this.UseCachedComposition();
        }

        public void UseCachedComposition()
        {
            // A fresh BitmapCache makes the current track view render from a cached bitmap, which
            // is cheap to rescale while zooming.
            App.Pages[App.ModeleurEnCours].VuePiste.CacheMode = null;
            App.Pages[App.ModeleurEnCours].VuePiste.CacheMode = new BitmapCache();
        }

        // Return to original composition mode by setting
        // CacheMode to null.
        public void RemoveCachedComposition()
        {
            App.Pages[App.ModeleurEnCours].VuePiste.CacheMode = null;
        }

        /// <summary>
        /// These two handlers bracket a slider drag: caching is switched on when the button is
        /// pressed and switched off on release, so the view is drawn sharply again once zooming
        /// stops.
        /// </summary>
        private void zoomSlider_PreviewMouseButtonClick(object sender, MouseButtonEventArgs e)
        {

            this.UseCachedComposition();
        }

        private void zoomSlider_PreviewMouseButtonUp(object sender, MouseButtonEventArgs e)
        {

            this.RemoveCachedComposition();
               
        }

        private void button_fullScreen_Click(object sender, RoutedEventArgs e)
        {
            this.fullScreen();
        }

        #region Raccourcis clavier
        private void window_KeyDown(object sender, KeyEventArgs e)
        {
            // Both the main-keyboard and the numeric-keypad plus and minus keys step the zoom by
            // 0.05, that is 5 %. The slider itself keeps Value inside its Minimum and Maximum. The
            // Separator and comma keys do nothing.
            switch (e.Key)
            {                
                case (Key.F11):
                    this.fullScreen();
                    break;

                case (Key.OemPlus):
                    zoomSlider.Value += 0.05;                     
                    break;

                case (Key.OemMinus):
                    zoomSlider.Value -= 0.05;
                    break;

                case (Key.Add):
                    zoomSlider.Value += 0.05;
                    break;

                case (Key.Subtract):
                    zoomSlider.Value -= 0.05;
                    break;

                case (Key.Separator):
                    
                    break;

                case (Key.OemComma): //Virgule
                    

                    break;
                  
                default:
                    break;
            }
        }
        #endregion

        private void panelLecteur_MouseEnter(object sender, MouseEventArgs e)
        {
            // The playback panel is nearly transparent (0.2) unless the mouse is over it.
            panelLecteur.Opacity = 1;
        }

        private void panelLecteur_MouseLeave(object sender, MouseEventArgs e)
        {
            panelLecteur.Opacity = 0.2;
        }

        private void button5_Click(object sender, RoutedEventArgs e)
        {
        }

        private void AutoNextClick(object sender, RoutedEventArgs e)
        {
            // buttonVuePage is enabled exactly while the book view is shown, as set by the two
            // view-switch handlers, so page turning only acts on the book. Focus is then given
            // back to the book.
            if (buttonVuePage.IsEnabled) {
                this.vueLivre.Livre.AnimateToNextPage(true, 500);
                
                this.vueLivre.Livre.Focus();
            }
        }

        private void AutoPreviousClick(object sender, RoutedEventArgs e)
        {
            if (buttonVuePage.IsEnabled)
            {
                this.vueLivre.Livre.AnimateToPreviousPage(true, 500);

                this.vueLivre.Livre.Focus();
            }
        }

        private void zoomSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // ValueChanged can fire while the window is still being built, before the label
            // exists, hence the null test. For example, a value of 0.75 becomes 75 and is shown as
            // "75%".
            if (labelZoomValue != null)
            {
                int zoom = Convert.ToInt32(zoomSlider.Value * 100);
                labelZoomValue.Content =  zoom.ToString() + "%";
            }
        }

        /// <summary>
        /// The pages go back into the book, and the book slides in from the left (-1000 to 0) over
        /// 0.6 s. The zoom is halved here and doubled when switching to the page view, so a round
        /// trip from 0.8 goes 0.8 to 1.6 and back to 0.8, unless the slider's range clamps it on
        /// the way.
        /// </summary>
        private void buttonVueLivre_Click(object sender, RoutedEventArgs e)
        {
            buttonVuePage.IsEnabled = true;
            this.buttonVueLivre.IsEnabled = false;
            AjoutLivre();
            Conteneur.Children.Clear();

            da.From = -1000;
            da.To = 0;
            da.Duration = new Duration(TimeSpan.FromSeconds(0.6));

            Conteneur.RenderTransform = rt;
            Conteneur.Children.Add(vueLivre);

            rt.BeginAnimation(TranslateTransform.XProperty, da);

            zoomSlider.Value = zoomSlider.Value / 2;

        }

        private void buttonVuePage_Click(object sender, RoutedEventArgs e)
        {
            buttonVuePage.IsEnabled = false;
            this.buttonVueLivre.IsEnabled = true;
            AjoutNormal();
            Conteneur.Children.Clear();

            // The page view slides in from the right, mirroring the book transition.
            da.From = 1000;
            da.To = 0;
            da.Duration = new Duration(TimeSpan.FromSeconds(0.6));

            Conteneur.RenderTransform = rt;
            Conteneur.Children.Add(vuePage);

            rt.BeginAnimation(TranslateTransform.XProperty, da);

            zoomSlider.Value = zoomSlider.Value * 2;

        }


        #region Evenements liés aux menu
        // Méthode permettant de lancer un nouveau document
        public void NouveauCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // All the menu commands below can always run.
            e.CanExecute = true;
        }
        
        public void NouveauCommandExecuted(Object target, ExecutedRoutedEventArgs e)
        {
            // Clearing the path makes the next Enregistrer fall through to Save As. The old score
            // is disposed before it is replaced by the default one-track, one-measure score.
            App.fichiersEnCours[App.PartitionEnCours] = "";
            App.Partitions[App.PartitionEnCours].Dispose();
            App.Partitions[App.PartitionEnCours] = App.NouvellePartition();
            Redessiner();
        }

        /// <summary>
        /// Redessine la page de la partition en cours (entête, accordage, mesures), la liste des
        /// pistes et le manche, sans mesure sélectionnée.
        /// </summary>
        private void Redessiner()
        {
            // Any measure selection is dropped, so the delete-measure button is disabled before
            // the current page is fully rebuilt from measure 0 to the last one.
            App.MesureSelected = -1;
            Menu.BtnSupprimerMesure.IsEnabled = false;
            App.Pages[App.ModeleurEnCours].MajLourde(App.PartitionEnCours, App.PisteEnCours, 0, App.Partitions[App.PartitionEnCours].CountMesure(App.PisteEnCours));
            App.Pages[App.ModeleurEnCours].RemplirPiste(App.PartitionEnCours, App.PisteEnCours);
            Menu.Module_Manche.UpdateNote();
        }
        
        // Méthode pour ouvrir les options
        public void OptionCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }
        
        public void OptionCommandExecuted(Object target, ExecutedRoutedEventArgs e)
        {
            // The options window is opened without blocking, and the main ribbon is disabled so
            // menu commands cannot run while it is open.
            App.fenetreOptions = new OptionsWindow();
            App.fenetreOptions.Show();
            ((MainWindow)Application.Current.MainWindow).Menu.MainRibbon.IsEnabled = false;
        }

        // Méthode pour fermer l'application
        public void QuitterCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        public void QuitterCommandExecuted(Object target, ExecutedRoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }


        public void OuvrirCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        public void OuvrirCommandExecuted(Object target, ExecutedRoutedEventArgs e)
        {
            // Configure open file dialog box
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.DefaultExt = ".xml"; // Default file extension
            dlg.Filter = "xml documents (.xml)|*.xml"; // Filter files by extension

            // Show open file dialog box
            Nullable<bool> result = dlg.ShowDialog();

            // Process open file dialog box results
            if (result == true)
            {
                // Any exception is written to the console and shown to the user; the open score
                // stays as it was.
                try
                {
                    XmlSerializer deserializer = new XmlSerializer(typeof(Modele.Partition));
                    using (System.IO.FileStream fs = new System.IO.FileStream(dlg.FileName, System.IO.FileMode.Open))
                    {
                        XmlReaderSettings settings = new XmlReaderSettings();
                        // No DTD processing is allowed and no external resolver is set, so a file
                        // that contains a DTD throws an XmlException. That exception is reported
                        // by the catch below.
                        settings.DtdProcessing = DtdProcessing.Prohibit;
                        settings.XmlResolver = null;

                        // The file is read before the open score is replaced, so a malformed
                        // file leaves the open score as it was.
                        Modele.Partition partition = (Modele.Partition)deserializer.Deserialize(XmlReader.Create(fs, settings));
                        // The old score is disposed only after the new one has been read without
                        // error. The chosen path is stored so that a later Enregistrer writes back
                        // to the same file.
                        App.Partitions[App.PartitionEnCours].Dispose();
                        App.Partitions[App.PartitionEnCours] = null;
                        App.Partitions[App.PartitionEnCours] = partition;
                        App.fichiersEnCours[App.PartitionEnCours] = dlg.FileName;
                    }
                }
                catch (Exception exp)
                {
                    Console.WriteLine("[EXCEPTION] :" + exp.Message);
                    MessageBox.Show("Fichier invalide : " + exp.Message);
                }
                finally
                {
                    // The redraw runs on both success and failure, and also clears the measure
                    // selection.
                    Redessiner();
                }
            }
        }

        public void EnregistrerCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        public void EnregistrerCommandExecuted(Object target, ExecutedRoutedEventArgs e)
        {
            // A stored path means the file is overwritten directly without a dialog. An empty
            // path, as at startup or after Nouveau, goes through Save As. Errors while writing are
            // not caught here.
            if(App.fichiersEnCours[App.PartitionEnCours].Length>=1)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Modele.Partition));
                using (StreamWriter writer = new StreamWriter(App.fichiersEnCours[App.PartitionEnCours]))
                {
                    serializer.Serialize(writer, App.Partitions[App.PartitionEnCours]);
                }
                
            }
            else
            {
                EnregistrerSousCommandExecuted(target, e);
            }
        }


        public void EnregistrerSousCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        public void EnregistrerSousCommandExecuted(Object target, ExecutedRoutedEventArgs e)
        {
            // Configure save file dialog box
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.DefaultExt = ".xml"; // Default file extension
            dlg.Filter = "xml documents (.xml)|*.xml"; // Filter files by extension

            // Show save file dialog box
            Nullable<bool> result = dlg.ShowDialog();

            // Process save file dialog box results
            if (result == true)
            {
                XmlSerializer serializer;
                // The chosen path is recorded before writing, so later Enregistrer calls reuse it.
                // The serializer is built from the score's runtime type.
                App.fichiersEnCours[App.PartitionEnCours] = dlg.FileName;
                serializer = new XmlSerializer(App.Partitions[App.PartitionEnCours].GetType());
                using (StreamWriter writer = new StreamWriter(dlg.FileName))
                {
                    serializer.Serialize(writer, App.Partitions[App.PartitionEnCours]);
                }
            }
        }

        public void ImprimerCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        public void ImprimerCommandExecuted(Object target, ExecutedRoutedEventArgs e)
        {
            System.Windows.Forms.PrintDialog dlg = new System.Windows.Forms.PrintDialog();
            dlg.ShowDialog();
        }
        #endregion
    }

    /// <summary>
    /// Platform call into the Windows desktop window manager. It extends the window's glass frame
    /// into the client area by the given margins and returns an HRESULT.
    /// </summary>
    internal class SafeNativeMethods
    {
        [DllImport("DwmApi.dll", EntryPoint = "DwmExtendFrameIntoClientArea")]
        public static extern int DwmExtendFrameIntoClientArea(IntPtr hwnd, ref MARGES pMarInset);

        /// <summary>
        /// Passed by reference to native code, this struct relies on C#'s default sequential
        /// layout. Its four int fields must stay in the order left, right, top, bottom to match the
        /// native margins structure.
        /// </summary>
        public struct MARGES
        {
            public int epaisseurGauche;
            public int epaisseurDroite;
            public int epaisseurHaut;
            public int epaisseurBas;
        }
    }
}
