using System;
using System.Windows;
using System.Windows.Controls;
using FMOD;
using MoteurAudio;
using System.Xml.Serialization;
using System.IO;

namespace Guitar
{
    /// <summary>
    /// Interaction logic for OptionWindow.xaml
    /// </summary>
    public partial class OptionsWindow : Window
    {
        /// <summary>
        /// InitializeComponent must run first, because initialiserSons reads and changes the combo
        /// boxes created from the XAML.
        /// </summary>
        public OptionsWindow()
        {
            InitializeComponent();
            initialiserSons();
        }

        
        /// <summary>
        /// Only the engine combo starts enabled. The device combos stay disabled until an engine is
        /// picked, because that handler recreates the audio system before any device can be
        /// applied.
        /// </summary>
        public void initialiserSons()
        {
            Combo_moteurAudio.IsEnabled = true;
            Combo_peripheriqueLecture.IsEnabled = false;
            Combo_PeripheriqueEnregistrement.IsEnabled = false;
            chargerDrivers();
        }
        /*
         * chargerDrivers():
         * ajoute les 3 type de moteurs audio au comboBox_driverAudio,
         * ajoute au comboBox_driverPeripheriqueEnregistrement les noms des périphériques d'enregistrement,
         * ajoute au comboBox_driverPeripheriqueLecture les noms des périphériques de lecture,
        */
        public void chargerDrivers()
        {
            // The order of these three entries must match the switch in
            // Combo_moteurAudio_SelectionChanged: 0 is DSOUND, 1 is WINMM and 2 is ASIO.
            Combo_moteurAudio.Items.Add("DirectSound");
            Combo_moteurAudio.Items.Add("Windows Multimedia WaveOut (WMW)");
            Combo_moteurAudio.Items.Add("ASIO");
             try
             {
                // numdrivers and drivername are shared statics. The record count read further down
                // overwrites numdrivers, and drivername is one buffer reused for every name, so
                // ToString is taken per item.
                SystemeAudio.resultat = SystemeAudio.systemAudio.getNumDrivers(ref SystemeAudio.numdrivers);
                SystemeAudio.erreurInfos(SystemeAudio.resultat);
                //--------------------Remplissage de comboBox_driverPeripheriqueLecture -----------------
                for (int count = 0; count < SystemeAudio.numdrivers; count++)
                {
                    // The loop index becomes the combo index, and it is later passed unchanged to
                    // setDriver. The list order must therefore stay in FMOD's enumeration order.
                    SystemeAudio.resultat = SystemeAudio.systemAudio.getDriverInfo(count, SystemeAudio.drivername, SystemeAudio.drivername.Capacity, ref SystemeAudio.guid);
                    SystemeAudio.erreurInfos(SystemeAudio.resultat);
                    Combo_peripheriqueLecture.Items.Add(SystemeAudio.drivername.ToString());
                }
                //---------------------Remplissage de comboBox_driverPeripheriqueEnregistrement------------
                SystemeAudio.resultat = SystemeAudio.systemAudio.getRecordNumDrivers(ref SystemeAudio.numdrivers);
                SystemeAudio.erreurInfos(SystemeAudio.resultat);
                for(int count=0; count < SystemeAudio.numdrivers; count++)
                {
                    SystemeAudio.resultat = SystemeAudio.systemAudio.getRecordDriverInfo(count, SystemeAudio.drivername, SystemeAudio.drivername.Capacity, ref SystemeAudio.guid);
                    SystemeAudio.erreurInfos(SystemeAudio.resultat);
                    Combo_PeripheriqueEnregistrement.Items.Add(SystemeAudio.drivername.ToString());
                }
            }
            catch (Exception e)
            {
                // An exception stops filling part way. The combos keep whatever was already added,
                // and the error only goes to the console.
                Console.WriteLine("[Exception] Dans OptionWindows.cs (chargerDrivers())" + e.Message);
            }
        }

        /*
        * comboBox_driverSelection():
        * detecte si on change mode de de rendu audio,
        * si c'est le cas, on detruit la precedente registration du system audio (object SystemAudio),
        * on recréer l'objet de system audio et on réattribue le mode de rendu audio au système audio,
        * active desormais le comboxBox des periphériques de lecture et d'enregistrement,
        */
        private void Combo_moteurAudio_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This runs before the audio system is disposed and recreated below.
            if(((MainWindow)Application.Current.MainWindow).Menu.Module_Accordeur.isActivated)
            {
                ((MainWindow)Application.Current.MainWindow).Menu.Module_Accordeur.Start();
            }

            //Avant reinitialisation du moteur Audio on Doit libérer la precédente registration 
            // libérer l'espace mémoire alloué au moteur Audio et libérer la place pour re-instancier un nouveau moteurAudio
            App.audio.Dispose();
            // setOutput has to come after the recreation and before init, which is only called in
            // the recording-device handler. FMOD accepts the output type only before init.
            App.audio = null;
            App.audio = new SystemeAudio();
            // If SelectedIndex is outside 0..2, for example -1, no setOutput runs, and erreurInfos
            // checks the previous resultat.
            switch (Combo_moteurAudio.SelectedIndex)
            {
                case 0:
                    SystemeAudio.resultat = SystemeAudio.systemAudio.setOutput(OUTPUTTYPE.DSOUND);
                    break;
                case 1:
                    SystemeAudio.resultat = SystemeAudio.systemAudio.setOutput(OUTPUTTYPE.WINMM);
                    break;
                case 2:
                    SystemeAudio.resultat = SystemeAudio.systemAudio.setOutput(OUTPUTTYPE.ASIO);
                    break;
            }                             
            SystemeAudio.erreurInfos(SystemeAudio.resultat);
            Combo_peripheriqueLecture.IsEnabled = true;
            Combo_PeripheriqueEnregistrement.IsEnabled = true;
           
        }

        /*
        * comboBox_peripheriqueLecture_SelectionChanged():
        * preriquement activé par comboBox_driverSelection()
        * Si le mode de rendu change c'est la liste des periphériques qui va changer,
        * on recupere l'informartion du péripheriques choisi et le moteur de rendu audio est renvoyé sur celui ci
        */
        private void comboBox_peripheriqueLecture_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // On failure the selection is reset to 0. That re-enters this handler and tries
            // setDriver(0).
            int driverselected = Combo_peripheriqueLecture.SelectedIndex;
            SystemeAudio.resultat = SystemeAudio.systemAudio.setDriver(driverselected);
            if (SystemeAudio.resultat != RESULT.OK)
            {
                MessageBox.Show("Erreur le périphérique selectionné ne supporte pas le moteur de rendu choisi");
                Combo_peripheriqueLecture.SelectedIndex = 0;
            }
        }

        /*
         * comboBox_peripheriqueEnregistrement_SelectedIndexChanged():
         * preriquement activé par comboBox_driverSelection(),
         * indique au moteur audio le périphérique d'enregistrement choisi,
         * configure le format logiciel, initialise le moteur audio
         * et relit les paramètres du moteur audio
        */
    private unsafe void Combo_PeripheriqueEnregistrement_SelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
            // These locals exist only as ref targets for getSoftwareFormat, and their values are
            // discarded afterwards.
            DSP_RESAMPLER samplerType = DSP_RESAMPLER.MAX;
            SystemeAudio.selectedInterface = Combo_PeripheriqueEnregistrement.SelectedIndex;
            int  blocksize = 0, numchannels = 0, numbuffers = 0;
            SOUND_FORMAT  inputformat = SOUND_FORMAT.NONE;
           
            // The software format must be set before init, because FMOD reads it when it
            // initialises.
            SystemeAudio.resultat = SystemeAudio.systemAudio.setSoftwareFormat(SystemeAudio.OUTPUTRATE, SOUND_FORMAT.PCM16, 100, 100 , DSP_RESAMPLER.NOINTERP); 
            SystemeAudio.erreurInfos(SystemeAudio.resultat);
            // init runs again on every change of recording device, with 32 as the channel count.
            SystemeAudio.resultat = SystemeAudio.systemAudio.init(32, INITFLAGS.NORMAL, (IntPtr)0);
            SystemeAudio.erreurInfos(SystemeAudio.resultat);
            /*---------------------------------------------------------------
             * Verification des paramètres du moteur audio
             * outputfreq : montre la frequence de sortie du système audio
             * inputformat : le format du signal utilisé par le système audio
             * samplerType : le type de resampler est utilisé par FMOD si les fréquences du playback et en entrée de enregistrement sont differentes.
             */   
            SystemeAudio.resultat = SystemeAudio.systemAudio.getSoftwareFormat(ref SystemeAudio.outputfreq, ref inputformat, ref numchannels, ref numbuffers, ref samplerType, ref blocksize);
            SystemeAudio.erreurInfos(SystemeAudio.resultat);
         }

        /// <summary>
        /// The order is apply, save, then close. Close raises OptionsWindows_Closed, which
        /// re-enables the ribbon.
        /// </summary>
        private void EVENT_Sauvegarder_Options_Click(object sender, RoutedEventArgs e)
        {
            AppliquerOption();
            SauvegardeXml();
            Close();
        }
        private void SauvegardeXml() 
        {
            // The file path is relative, so it resolves against the current working directory.
            // StreamWriter(path) overwrites any existing file.
            XmlSerializer xmlSerializer = new XmlSerializer(App.option.GetType());
            using (StreamWriter writer = new StreamWriter("./option.xml"))
            {
                xmlSerializer.Serialize(writer, App.option);
            }
        }
        /// <summary>
        /// Any state other than English selected, including no selection, falls back to French for
        /// both the interface and the note names.
        /// </summary>
        private void AppliquerOption()
        {
            // Changement de langue.
            if (Lang_en.IsSelected)
                this.SetTranslation("Langage\\en.xaml");
            else
                this.SetTranslation("Langage\\fr.xaml");

            if (Lang_note_en.IsSelected)
                App.option.LangueNotationMusicale = Modele.Note.Langue.En;
            else
                App.option.LangueNotationMusicale = Modele.Note.Langue.Fr;

            // Refreshes the current module so that its note names are redrawn in the chosen
            // notation language.
            UpdateModule();
        }

        /// <summary>
        /// This runs on every close, whether from the save button or otherwise.
        /// </summary>
        private void OptionsWindows_Closed(object sender, EventArgs e)
        {
            ((MainWindow)Application.Current.MainWindow).Menu.MainRibbon.IsEnabled = true;
        }

        /// <summary>
        /// Définit le langage de l'application.
        /// </summary>
        /// <param name="_Lang"></param>
        private void SetTranslation(string _Lang)
        {
            // On recupere la liste de tout les fichiers de traduction.
            System.Collections.ObjectModel.Collection<ResourceDictionary> mergedDicts =
                System.Windows.Application.Current.Resources.MergedDictionaries;
            // The language dictionary is assumed to sit at index 0. Removing it and inserting at
            // index 0 keeps the order of the other merged dictionaries. If the collection is
            // empty, RemoveAt throws ArgumentOutOfRangeException.
            if (_Lang == null) // S'il y a un argument.
                return;
            // Il y a 2 langue supporté, donc on supprime la précedente.
            Application.Current.Resources.MergedDictionaries.RemoveAt(0);
            // On créer une nouvelle sélection de fichier de traduction.
            Uri uri = new Uri(_Lang, UriKind.Relative);
            // On charge chaque fichier dans l'application.
            ResourceDictionary lang = Application.LoadComponent(uri) as ResourceDictionary;
            // On insère ce fichier de langue dans le dictionnaire de reference.
            Application.Current.Resources.MergedDictionaries.Insert(0, lang);
        }

        /// <summary>
        /// ValueChanged can fire during InitializeComponent, before labelZoomValue is connected,
        /// hence the null check. A value of 1.25 shows "125%". Convert.ToInt32 rounds halves to
        /// even, so 12.5 becomes 12.
        /// </summary>
        private void zoomSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if(labelZoomValue != null) // Si le label est initialisé dans l'app.
            {
                int value = Convert.ToInt32(zoomSlider.Value * 100);
                labelZoomValue.Content = value.ToString() + "%";
            }
        }

        /// <summary>
        /// This repeats the formatting so the label shows the initial value, even if ValueChanged
        /// fired before the label existed.
        /// </summary>
        private void zoomSlider_Loaded(object sender, RoutedEventArgs e)
        {
            if(labelZoomValue != null) // Si le label est initialisé dans l'app.
            {
                int value = Convert.ToInt32(zoomSlider.Value * 100);
                labelZoomValue.Content = value.ToString() + "%";
            }
        }

        /// <summary>
        /// The page is chosen by App.ModeleurEnCours and refilled with the current partition and
        /// track.
        /// </summary>
        private void UpdateModule()
        {
            // On update le module sur lequel on est.
            App.Pages[App.ModeleurEnCours].Remplir(App.PartitionEnCours, App.PisteEnCours);
        }
    }
}
