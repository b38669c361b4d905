/*
 * Holds a note's tablature position as string and fret numbers, the finger used by each hand and
 * the pick direction, all written as XML attributes.
 */
using System;
using System.Xml;


namespace Modele
{
    [Serializable]
    public class TablatureInfos :ICloneable
    {
        public enum CoupMediator
        {
            Up,
            Down,
            No
        };


        [System.Xml.Serialization.XmlAttribute("NumCorde")]
        public int numCorde;
        [System.Xml.Serialization.XmlAttribute("NumCase")]
        public int numCase;
        [System.Xml.Serialization.XmlAttribute("DoigtGauche")]
        public int DoigtMainGauche;
        [System.Xml.Serialization.XmlAttribute("DoigtDroite")]
        public int DoigtMainDroite;
        [System.Xml.Serialization.XmlAttribute("Coup")]
        public CoupMediator coupMediator = CoupMediator.No;

        /// <summary>
        /// Every field is an int or an enum, so this memberwise copy is fully independent of the
        /// source.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

    }
}
