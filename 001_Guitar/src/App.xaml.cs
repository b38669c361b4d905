using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using MoteurAudio;
using System.Linq.Expressions;
using System.IO;
using System.Xml.Serialization;

namespace Guitar
{
    public partial class App : Application
    {
        // Les parametre enregistré en options
        public static OptionsWindow fenetreOptions;
        public static Options option = new Options();

        // le lecteur (utile pour accéder à la barre de lecture et à l'audio toutes interfaces)
        public static SystemeAudio audio = new SystemeAudio();
        public static Lecteur lecteur = new Lecteur();
        public static List<string> fichiersEnCours = new List<string>();
        public static List<Modele.Partition> Partitions = new List<Modele.Partition>();
        public static List<Modeleur> Pages = new List<Modeleur>();


        // La piste et la Partition actuelle
        public static int ModeleurEnCours = 0;
        public static int PartitionEnCours = 0;
        public static int PisteEnCours = 0;
        public static int MesureSelected = -1;
        public static int NoteSelected = -1;


        /// <summary>
        /// This runs before MainWindow is created. It seeds index 0 of fichiersEnCours with an
        /// empty path, meaning unsaved. It also seeds Partitions with a score that has one track in
        /// standard tuning and one measure, which the MainWindow constructor fills its first page
        /// from.
        /// </summary>
        public App()
        {
            ChargerFichierOption();
            fichiersEnCours.Add("");
            Partitions.Add(NouvellePartition());
        }

        // Partition de départ, aussi donnée par Nouveau : une piste en accordage standard, une mesure
        public static Modele.Partition NouvellePartition()
        {
            Modele.Piste piste = new Modele.Piste();
            Modele.Mesure mesure = new Modele.Mesure();
            piste.mesures.Add(mesure);
            Modele.Partition partition = new Modele.Partition();
            partition.pistes.Add(piste);
            partition.pistes[0].tablature.AccordageStandard();
            return partition;
        }

        public void ChargerFichierOption()
        {
            // Relit les options enregistrées par OptionsWindow.SauvegardeXml
            if (File.Exists("./option.xml"))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Options));
                using (StreamReader reader = new StreamReader("./option.xml"))
                {
                    option = (Options)xmlSerializer.Deserialize(reader);
                }
            }
        }
    }
}
