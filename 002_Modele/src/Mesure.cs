/*
 * Holds one measure: an optional annotation, which is null by default, and its notes in playing
 * order, each serialized as a Note element.
 */
using System;
using System.Collections.Generic;

namespace Modele
{
    [Serializable]
    public class Mesure
    {
        [System.Xml.Serialization.XmlElement(ElementName = "Annotation")]
        public string annotation;
        [System.Xml.Serialization.XmlElement(ElementName = "Note")]
        public List<Note> noteListe = new List<Note>();

        public Mesure()
        {
            
        }

        public Mesure(string annotation)
        {
            this.annotation = annotation;
        }
    }

}
