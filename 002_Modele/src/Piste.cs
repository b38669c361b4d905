/*
 * Models one track of a score: clef, time signature, measures, key-signature notes, tablature,
 * repeat ranges, mix settings and instrument, all serialized under the names in their XML
 * attributes. repeterMesure records a repeat range without touching the measures.
 * trouverNoteTablature copies a string and fret onto a note by looking the note up in a
 * tablature's precomputed notePossible list. That list has to be filled by
 * Tablature.UpdateNotePossible before any lookup can succeed.
 */
using System;
using System.Collections.Generic;
using Modele;

namespace Modele
{
    [Serializable]
    public class Piste
    {
        /// <summary>
        /// One repeat: debut and fin hold the bounds as given, and nbRepet holds the count. Nothing
        /// here checks that debut ≤ fin or that the bounds fall inside mesures.
        /// </summary>
        [Serializable]
        public class RepetitionMesure
        {
            [System.Xml.Serialization.XmlAttribute("Debut")]
            public int debut;
            [System.Xml.Serialization.XmlAttribute("Fin")]
            public int fin;
            [System.Xml.Serialization.XmlAttribute("NbRepet")]
            public int nbRepet;
        }

        public enum Clee
        {
            Sol,
            Fa,
            Ut
        }

        /**********************************************************************/
        [System.Xml.Serialization.XmlElement(ElementName = "Name")]
        public string name;
        [System.Xml.Serialization.XmlAttribute("Clee")]
        public Clee clef;
        [System.Xml.Serialization.XmlAttribute("Mp3")]
        public string mp3;
        [System.Xml.Serialization.XmlElement(ElementName = "Armature")]
        public List<Note> armature = new List<Note>();              //  Armature dans tonalité
        [System.Xml.Serialization.XmlElement(ElementName = "Mesure")]
        public List<Mesure> mesures = new List<Mesure>();           //  Mesures 
        [System.Xml.Serialization.XmlAttribute("NbTemps")]
        public int nbTemps = 4;                                     //  Nombre de temps                 (rythmique) 
        [System.Xml.Serialization.XmlAttribute("UnitTemps")]
        public int uniteTemps = 4;                                  //  Unité de temps                  (rythmique) 
        /// <summary>
        /// Its accordage starts empty, so notePossible stays empty until a tuning is added and
        /// UpdateNotePossible runs.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Tablature")]
        public Tablature tablature = new Tablature();               //  Tablature associée à la piste   (tablature) 
        [System.Xml.Serialization.XmlElement(ElementName = "RepetMesure")]
        public List<RepetitionMesure> repetitionMesure = new List<RepetitionMesure>();    //  Liste de repetition debut/fin/Nb   (partition)
        [System.Xml.Serialization.XmlAttribute("Volume")]
        public int volume = 100;                                    //  Volume de la piste (0 - 100)
        [System.Xml.Serialization.XmlAttribute("Pan")]
        public int pan = 50;                                        //  PanPot
        [System.Xml.Serialization.XmlElement(ElementName = "Instrument")]
        public Instrument instrument = new Instrument();            //  Instrument de la pistes
        /**********************************************************************/

        public Piste()
        {
            
        }

        /// <summary>
        /// The instrument is stored by reference, so later changes to the caller's object show up
        /// in this track.
        /// </summary>
        public Piste(Clee clef, int nbTemps, int uniteTemps, Instrument instrument)
        {
            this.clef = clef;
            this.nbTemps = nbTemps;
            this.uniteTemps = uniteTemps;
            this.instrument = instrument;
        }

        /// <summary>
        /// Appends a new entry on every call, so the same range can be listed twice.
        /// </summary>
        public void repeterMesure(int debut, int fin, int nbRepet)
        {
            RepetitionMesure rep = new RepetitionMesure();
            rep.debut = debut;
            rep.fin = fin;
            rep.nbRepet = nbRepet;
            this.repetitionMesure.Add(rep);
        }

        /// <summary>
        /// Scans notePossible in order and takes the first note with equal octave, letter and
        /// alteration. UpdateNotePossible lists all frets of string 0 first, so with standard
        /// tuning an A at octave 4 matches string 0, fret 5 (E4 raised five semitones) before
        /// string 1, fret 0. Spellings are compared exactly. The ++ steps that build the list never
        /// yield D flat, E flat, G flat, A flat or A sharp, so such notes find no position unless a
        /// tuning note itself uses that spelling.
        /// </summary>
        public void trouverNoteTablature(Note n, Tablature tab)
        {
            for (int i = 0; i < tab.notePossible.Count; i++)//parcours de toutes les notes possibles sur la tablature
            {
                //si les informations sont les mêmes, récuérer informations de tablature dans la note
                if (tab.notePossible[i].octave == n.octave && tab.notePossible[i].note.Equals(n.note) && tab.notePossible[i].alteration.Equals(n.alteration))
                {
                    // Only string and fret are copied; the note's finger numbers and pick
                    // direction stay as they were.
                    n.tablatureInfos.numCorde = tab.notePossible[i].tablatureInfos.numCorde;
                    n.tablatureInfos.numCase = tab.notePossible[i].tablatureInfos.numCase;
                    // Returning at the first hit keeps the match on the lowest string number. If
                    // nothing matches, n keeps its previous position.
                    return;
                }
            }
            // pas trouvée
        }
    }
}
