using System;

namespace Guitar
{
    /// <summary>
    /// Classe de gestion des options utilisateur
    /// </summary>
    /// <remarks>
    /// Cette classe se doit d'être serializable afin de gérer la sauvegarde des options
    /// </remarks>
    [Serializable]
    public class Options
    {
        /// <summary>
        /// Enumère les Langues de l'interface Home
        /// </summary>
        public enum Lang { Fr, En };
        #region Struct

        /// <summary>
        /// Cette structure contient toutes les options relatives au son de l'application
        /// </summary>
        [Serializable]
        public class AudioStruct
        {
            /// <summary>
            /// Correspond au driver de lecture
            /// </summary>
            /// <remarks>
            /// 0 correspond au peripherique par défaut du systeme d'exploitation
            /// </remarks>
            public int DriverLecture = 0;
            /// <summary>
            /// Correspont au driver d'enregistrement
            /// </summary>
            public int DriverEnregistrement=0;
            /// <summary>
            /// Correspond au moteur de rendu audio
            /// </summary>
            /// <remarks>
            /// 6 correspond au moteur de rendu WASAPI
            /// </remarks>
            public FMOD.OUTPUTTYPE MoteurRendu = FMOD.OUTPUTTYPE.WASAPI;
            /// <summary>
            /// Volume du master en float (echelle de 0 a 1)
            /// </summary>
            public float VolumeMaster=0.6f;
            /// <summary>
            /// Volume des modules en float(echelle de 0 a 1)
            /// </summary>
            /// <remarks>
            /// Les modules sont les instruments samplés jouant le son principal 
            /// produit par l'application
            /// </remarks>
            public float VolumeModules = 0.5f;
            /// <summary>
            /// Volume de la partition en float(echelle de 0 a 1)
            /// </summary>
            /// <remarks>
            /// les sons de la partion sont la reproduction des sons de clic sur les notes
            /// pour préparer le player l'enregistreur à jouer la partition en boucle
            /// </remarks>
            public float VolumeLecteurPartion = 0.5f;
            
        }

        /// <summary>
        /// Cette structure contient toutes les options d'affichage de l'application
        /// </summary>
        [Serializable]
        public class AffichageStruct
        {
            /// <summary>
            /// Enumère les mods de représentation de la partition
            /// </summary>
            public enum ModAffichage { normal, Livre};
            /// <summary>
            /// flag permettant de savoir si l'application en plein écran ou non (non seulement ne sert a rien mais n'est plus utilise)
            /// </summary>
            public bool IsFullScreen = false;
            /// <summary>
            /// Zoom en pourcentage appliqué par défaut sur la partition
            /// </summary>
            public int ZoomParDefault = 100;
            /// <summary>
            /// le mod d'affiche de la partition
            /// </summary>
            /// <remarks>
            /// Pour le moment le mod livre (Deux pages 12 portées) à été utilisé que
            /// le mode normal n'est plus supporté(il faut conserver le code car il est utile
            /// pour imprimer mais comme la feature d'impression n'est pas en place le mode normal
            /// est du code mort
            /// </remarks>
            public ModAffichage ModeAffichage = ModAffichage.Livre;
            /// <summary>
            /// permet d'activer ou non l'affichage des notes et des symboles sous forme selon le sytème de représentation occidental 
            /// (donc les notes et la représentation des mesures)
            /// </summary>
            public bool IsNotationClassicEnabled = true;
            /// <summary>
            /// longuer de l'écran
            /// </summary>
            /// <remarks>
            /// Le proche est inutile car un resizing de fenetre ne detecte pas les longueurs et largeur
            /// </remarks>
            public int Width = 800;
            /// <summary>
            /// Hauteur de l'écran
            /// </summary>
            /// <remarks>
            /// IDEM
            /// </remarks>
            public int Height = 600;
            
        }

        /// <summary>
        /// Cette structure contient les options relatives au ruban
        /// </summary>
        [Serializable]
        public class RubbanOptionStruct
        {
            /// <summary>
            /// Pour chaque onglet du ruban, il faut une variable gérant cet onglet
            /// </summary>
            /// <remarks>
            /// Par exemple ici l'onglet affichage fait appel au variable IsClassicNotationEnabled
            /// qui gère la représentation de la musique sous forme de note et de mesure occidental
            /// </remarks>
            public bool IsClassicNotationEnabled = true;

        }

        #endregion

        #region Init des options

        /// <summary>
        /// variable gérant la langue de l'interface navigateur
        /// </summary>
        public Lang LangueAffichage;
        /// <summary>
        /// Représente le système de note choisit par l'utilisateur
        /// </summary>
        /// <remarks>
        /// Enumère les types occidental et musicien, défaut sur occidental
        /// </remarks>
        public Modele.Note.Langue LangueNotationMusicale;
        /// <summary>
        /// instance de la structure regroupant toutes les variables relevant du son
        /// </summary>
        public AudioStruct Audio = new AudioStruct();
        /// <summary>
        /// instance de la structure regroupant toutes les variables relevant des visuels de l'application
        /// </summary>
        public AffichageStruct Affichage = new AffichageStruct();
        /// <summary>
        /// instance de la structure relevant du comportement du ruban
        /// </summary>
        public RubbanOptionStruct Ruban = new RubbanOptionStruct();

        #endregion
        /// <summary>
        /// méthode appliquant les options
        /// </summary>
        public void AppliquerOptions() {
            
        }
    }
}
