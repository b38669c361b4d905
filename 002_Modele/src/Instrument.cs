/*
 * Names a track's instrument and its sound type, both written as XML attributes. Clone's shallow
 * copy is independent of the source because strings are immutable.
 */
using System;

namespace Modele
{
    [Serializable]
    public class Instrument : ICloneable
    {
        [System.Xml.Serialization.XmlAttribute("Nom")]
        public string nom = "Guitare";
        [System.Xml.Serialization.XmlAttribute("TypeSon")]
        public string typeSon = "Clean";

        public object Clone()
        {
            return this.MemberwiseClone();
        }

    }
}
