using System.Collections.Generic;
using Modele;

namespace Modele
{
    /// <summary>
    /// Holds a track's string count, fret count and tuning; notePossible is filled by
    /// UpdateNotePossible and is the lookup table used by Piste.trouverNoteTablature.
    /// </summary>
    public class Tablature
    {
        [System.Xml.Serialization.XmlAttribute("NbCordes")]
        public int nbCordes = 6;
        [System.Xml.Serialization.XmlAttribute("NbCases")]
        public int nbCases = 22;

        [System.Xml.Serialization.XmlElement(ElementName = "Accordage")]
        public List<Note> accordage = new List<Note>();
        public List<Note> notePossible = new List<Note>();

        public Tablature()
        {
            nbCordes = 6;
            nbCases = 22;
            accordage.Clear();
        }

        /// <summary>
        /// Appends rather than replaces, so calling it twice yields twelve strings; call it on an
        /// empty list only.
        /// </summary>
        public void AccordageStandard()
        {
            accordage.Add(new Note(Note.NoteEn.E, Note.Alteration.No, 4));
            accordage.Add(new Note(Note.NoteEn.A, Note.Alteration.No, 4));
            accordage.Add(new Note(Note.NoteEn.D, Note.Alteration.No, 5));
            accordage.Add(new Note(Note.NoteEn.G, Note.Alteration.No, 5));
            accordage.Add(new Note(Note.NoteEn.B, Note.Alteration.No, 5));
            accordage.Add(new Note(Note.NoteEn.E, Note.Alteration.No, 6));
        }

        // Recalcule les notes jouables de chaque corde, case 0 à nbCases, depuis l'accordage
        public void UpdateNotePossible()
        {
            notePossible.Clear();
            for (int i = 0; i < accordage.Count; i++)
            {
                Note n = accordage[i].Copy();
                for (int j = 0; j <= nbCases; j++)
                {
                    Note tmp = n.Copy();
                    tmp.tablatureInfos.numCorde = i;
                    tmp.tablatureInfos.numCase = j;
                    notePossible.Add(tmp);
                    n++;
                }
            }
        }
    }
}
