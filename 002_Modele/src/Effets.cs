using System;


namespace Modele
{
    [Serializable]
    public class Effets : ICloneable
    {
        public enum Effet
        {
            //effet naturel 1 sur le code
            Slide,
            Pull_off,
            Hammer_on,
            Vibrato,
            WideVibrato,
            LegatoSlide,
            PalmMute,
            No // pas d'effet de cette catégorie
        };
        public enum EffetHarmonique
        {
            //effet naturel deux sur le code.
            naturel,
            artificiel,
            No // pas d'effet harmonique
        }
        public enum BendTon
        {
            //effet naturel trois sur le code
            Quart,/* 1/4 */
            Demi,/* 1/2 */
            UnTon,/* 1 */
            UnTonDemi,/* 1.5 */
            DeuxTons,/* 2 */
            DeuxTonsDemi,/* 2.5 */
            TroisTons,/* 3 */
            Full,/* 4 */
            No //pas de bend
        };

        public enum BendType
        {
            //renvoi sur le code effet 1 le numéro du fichier .png correspondant
            Normal,         /* 1 */
            BendRelease,    /* 1 release */
            PreBend,        /* 2  */
            PreBendRelease, /* 2 release */
            BendReleaseBend,/* 1 release 1 */
            No              //pas defini
        };

        public enum Tremolo
        {
            Croche,

            DoubleCroche,

            TripleCroche,

            No
        };

        //enum pour les nuances
        public enum Nuance
        {
            PianoPianissimo,
            Pianissimo,
            Piano,
            MezzoPiano,
            MezzoForte,
            Forte,
            Fortissimo,
            ForteFortissimo,
            No
        };
        public enum Accentuation
        {
            Accentue,
            FortAccentue,
            No
        };
        public enum Appogiature
        {
            Longue,//appogiature longue
            Breve,//appogiature breve
            Double,//appogiature longue double
            Barree,//appogiature longue barré
            Superieure,// appogiature longue sup
            Inferieure,//appogiature longue inf
            No
        };


        [System.Xml.Serialization.XmlAttribute("Effet")]
        public Effet effet = Effet.No;
        [System.Xml.Serialization.XmlAttribute("Harmonique")]
        public EffetHarmonique harmonique = EffetHarmonique.No;
        [System.Xml.Serialization.XmlAttribute("BendTon")]
        public BendTon bendTon = BendTon.No;
        [System.Xml.Serialization.XmlAttribute("BendType")]
        public BendType benType = BendType.No;
        [System.Xml.Serialization.XmlAttribute("Tremolo")]
        public Tremolo tremolo = Tremolo.No;
        [System.Xml.Serialization.XmlAttribute("Accent")]
        public Accentuation accentuation = Accentuation.No;
        [System.Xml.Serialization.XmlAttribute("Appogiature")]
        public Appogiature appogiature = Appogiature.No;
        [System.Xml.Serialization.XmlAttribute("Nuance")]
        public Nuance nuance = Nuance.No;

        /// <summary>
        /// Shallow copy is enough since every field is an enum value.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
