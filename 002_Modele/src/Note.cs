/*
 * Models one note of a score: its pitch as letter, alteration and octave, plus a rhythm value, a
 * dot, effects, display hints, a tablature position and a list of further notes that form a chord
 * with it. toFreq turns the pitch into a frequency by taking an octave-0 value and doubling it
 * once per octave. The constructors and the ++ operator store that result in freqHz, so if note,
 * alteration or octave is changed directly, freqHz keeps its old value until it is reassigned. The
 * ++ operator raises the pitch by one semitone in place. Tablature.UpdateNotePossible uses it to
 * list every fret of a string, and Piste.trouverNoteTablature then matches notes against that list
 * by octave, letter and alteration. Public fields and properties are written by the XML serializer
 * under the names given in their attributes.
 */
using System;
using System.Collections.Generic;

namespace Modele
{
    [Serializable]
    public class Note : ICloneable
    {
        /// <summary>
        /// Display hints written as XML attributes: the stem direction and the ligature flag.
        /// </summary>
        [Serializable]
        public class Affichage
        {
            public enum SensTige
            {
                Haut,
                Bas
            };

            /// <summary>
            /// An Affichage that is never set reads as Haut, because Haut is the first member of
            /// SensTige.
            /// </summary>
            [System.Xml.Serialization.XmlAttribute("Sens")]
            public SensTige sens;

            [System.Xml.Serialization.XmlAttribute("Ligature")]
            public bool ligature;
        }

        /// <summary>
        /// Letter names in English order, starting at C. No stands for a note without pitch: toFreq
        /// turns it into 0 Hz and ToString into "---".
        /// </summary>
        public enum NoteEn
        {
            C,
            D,
            E,
            F,
            G,
            A,
            B,
            No
        };

        /// <summary>
        /// toFreq and the ++ operator treat Becard the same as No, and ToString shows it as "bec".
        /// </summary>
        public enum Alteration
        {
            Bemol,
            Diese,
            Becard,
            No
        };

        /// <summary>
        /// Selects whether ToString writes French or English names.
        /// </summary>
        public enum Langue
        {
            Fr,
            En
        };

        /// <summary>
        /// ToString turns this into "Pointé" or a double-dot label, and into an empty string for
        /// No.
        /// </summary>
        public enum Pointure
        {
            Pointe,
            DoublePointe,
            No
        };

        /// <summary>
        /// Noire is the first member, so a Note whose rhythm was never set reads as Noire.
        /// </summary>
        public enum TypeRytmique
        {
            Noire,
            Croche,
            DoubleCroche,
            TripleCroche,
            QuadrupleCroche,
            Ronde,
            Blanche,
            Pause,
            DemiPause,
            Soupir,
            DemiSoupir,
            QuartSoupir,
            HuitiemeSoupir,
            SeiziemeSoupir
        };


        /// <summary>
        /// XmlIgnore keeps the delegate out of serialization, because a delegate has no XML form.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] 
        public EventHandler OnRythmChanged;        // Déclaration de l'event OnRythmChanged

        [System.Xml.Serialization.XmlIgnore] 
        public EventHandler OnNoteChanged;         // Déclaration de l'event OnNoteChanged

        /// <summary>
        /// Backs the rythme property. As a private field it is not serialized itself; only the
        /// property is.
        /// </summary>
        private TypeRytmique _rythme;
        [System.Xml.Serialization.XmlAttribute("Duree")]
        public int duree;
        /// <summary>
        /// Backs octave and stays 0 until a value from 0 to 9 is assigned.
        /// </summary>
        private int _octave;
        /// <summary>
        /// Backs freqHz. It holds the last accepted value and is not recomputed when read.
        /// </summary>
        private float _freqHz;
        [System.Xml.Serialization.XmlAttribute("Etouffe")]
        public bool estEtouffee;


        /// <summary>
        /// Every assignment raises OnRythmChanged after the value is stored, even one that repeats
        /// the current value, so handlers read the new rhythm.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Rythme")]
        public TypeRytmique rythme
        {
            get { return _rythme; }
            set                                              // Accesseur Set
            {
                _rythme = value;
                // Check if there are any Subscribers
                if (OnRythmChanged != null)
                {
                    OnRythmChanged.Invoke(this, EventArgs.Empty);    // Raise the Event
                }
            }
        }

        /// <summary>
        /// Values outside 0 to 9 are dropped silently and the previous octave stays; for example,
        /// setting 10 on an octave-9 note leaves 9. toFreq depends on this range, since it only
        /// scales octaves 1 to 9.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Octave")]
        public int octave
        {
            get { return _octave; }
            set 
            {
                if (value <= 9 && value >= 0)
                {
                    _octave = value;
                }
            }
        }

        /// <summary>
        /// Values outside 0 to 48000 are ignored and the old frequency is kept. Every toFreq result
        /// fits: the largest is 32.70 × 512 = 16742.4, for B sharp at octave 9.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Frequence")]
        public float freqHz
        {
            get { return _freqHz; }
            set
            {
                if (value <= 48000 && value >= 0)
                {
                    _freqHz = value;
                }
            }
        }

        /// <summary>
        /// Extra notes sounded together with this one. Each is a full Note serialized as a nested
        /// Note element, and Clone shares this list with the copy.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Note")]
        public List<Note> noteAccord = new List<Note>();
        /// <summary>
        /// Setting note, alteration or octave directly does not update freqHz; assign freqHz =
        /// toFreq() afterwards.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Note")]
        public NoteEn note = NoteEn.No;
        [System.Xml.Serialization.XmlAttribute("Alteration")]
        public Alteration alteration = Alteration.No;
        /// <summary>
        /// After Clone or Copy, the copy still points at this same Effets object.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Effets")]
        public Effets effets = new Effets();
        [System.Xml.Serialization.XmlElement(ElementName = "Affichage")]
        public Affichage affichage = new Affichage();
        /// <summary>
        /// Has no XML attribute, so the serializer writes it as an element under its field name.
        /// Copy gives the copy its own instance; Clone does not.
        /// </summary>
        public TablatureInfos tablatureInfos = new TablatureInfos();
        [System.Xml.Serialization.XmlAttribute("Pointure")]
        public Pointure pointure = Pointure.No;


        /// <summary>
        /// note stays No and octave stays 0 here, so toFreq returns 0 and freqHz starts at 0.
        /// </summary>
        public Note()
        {
            this.freqHz = this.toFreq();
            
        }

        /// <summary>
        /// octave is assigned before toFreq runs, so the frequency uses it. An octave outside 0 to
        /// 9 is dropped and 0 is used instead.
        /// </summary>
        public Note(NoteEn note, Alteration alter, int octave)
        {
            this.note = note;
            this.alteration = alter;
            this.octave = octave;
            this.freqHz = this.toFreq();
        }

        /// <summary>
        /// The rythme setter runs here, but OnRythmChanged is still null in a new object, so no
        /// event fires. pointure and estEtouffee play no part in the frequency.
        /// </summary>
        public Note(TypeRytmique rythme, NoteEn note, Alteration alter, int octave, Pointure pointure, bool estEtouffee)
        {
            this.rythme = rythme;
            this.note = note;
            this.alteration = alter;
            this.octave = octave;
            this.pointure = pointure;
            this.freqHz = this.toFreq();
            this.estEtouffee = estEtouffee;
        }


        /// <summary>
        /// Shallow copy: value fields and strings are copied, while noteAccord, effets, affichage,
        /// tablatureInfos and both event fields refer to the same objects as in the source.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Starts from Clone, then gives the copy its own TablatureInfos. Setting string and fret
        /// on the copy, as UpdateNotePossible does for each fret, therefore leaves the source
        /// untouched, while the chord list, effects and display hints stay shared.
        /// </summary>
        public Note Copy()
        {

            Note tmp = (Note)this.Clone();
            tmp.tablatureInfos = (TablatureInfos)this.tablatureInfos.Clone();

            return tmp;
        }

        /// <summary>
        /// Returns five strings: [0] letter name, [1] alteration sign, [2] octave, [3] rhythm name,
        /// [4] dot text. For example, a dotted A sharp with rhythm Noire in octave 4 gives "La",
        /// "#", "4", "Noire", "Pointé" with Langue.Fr, and "A", "#", "4", "Noir", "Pointé" with
        /// Langue.En.
        /// </summary>
        public string[] ToString(Langue langue)
        {
            // Each switch below fills one slot, and callers index the slots in this fixed order.
            string[] str = new string[5];

            switch (this.note)
            {
                case NoteEn.C:
                    if (langue == Langue.Fr)
                        str[0] = "Do";
                    if (langue == Langue.En)
                        str[0] = "C";
                    break;

                case NoteEn.D:
                    if (langue == Langue.Fr)
                        str[0] = "Re";
                    if (langue == Langue.En)
                        str[0] = "D";
                    break;

                case NoteEn.E:
                    if (langue == Langue.Fr)
                        str[0] = "Mi";
                    if (langue == Langue.En)
                        str[0] = "E";
                    break;

                case NoteEn.F:
                    if (langue == Langue.Fr)
                        str[0] = "Fa";
                    if (langue == Langue.En)
                        str[0] = "F";
                    break;

                case NoteEn.G:
                    if (langue == Langue.Fr)
                        str[0] = "Sol";
                    if (langue == Langue.En)
                        str[0] = "G";
                    break;

                case NoteEn.A:
                    if (langue == Langue.Fr)
                        str[0] = "La";
                    if (langue == Langue.En)
                        str[0] = "A";
                    break;

                case NoteEn.B:
                    if (langue == Langue.Fr)
                        str[0] = "Si";
                    if (langue == Langue.En)
                        str[0] = "B";
                    break;

                // A note without pitch shows as "---" in both languages.
                case NoteEn.No:
                    if (langue == Langue.Fr)
                        str[0] = "---";
                    if (langue == Langue.En)
                        str[0] = "---";
                    break;
            }

            switch (this.alteration)
            {
                case Alteration.Bemol:
                    str[1] = "b";
                    break;
                case Alteration.Diese:
                    str[1] = "#";
                    break;
                // No gives an empty string rather than null, so the five parts can be joined
                // directly.
                case Alteration.No:
                    str[1] = "";
                    break;
                case Alteration.Becard:
                    str[1] = "bec";
                    break;
            }

            // The octave is written as plain digits, for example "4".
            str[2] = this.octave.ToString();

            switch (this.rythme)
            {
                case TypeRytmique.Ronde:
                    if (langue == Langue.Fr)
                        str[3] = "Ronde";
                    if (langue == Langue.En)
                        str[3] = "Rond";
                    break;

                case TypeRytmique.Blanche:
                    if (langue == Langue.Fr)
                        str[3] = "Blanche";
                    if (langue == Langue.En)
                        str[3] = "Blanch";
                    break;

                case TypeRytmique.Noire:
                    if (langue == Langue.Fr)
                        str[3] = "Noire";
                    if (langue == Langue.En)
                        str[3] = "Noir";
                    break;

                case TypeRytmique.Croche:
                    if (langue == Langue.Fr)
                        str[3] = "Croche";
                    if (langue == Langue.En)
                        str[3] = "Croche";
                    break; ;

                case TypeRytmique.DoubleCroche:
                    if (langue == Langue.Fr)
                        str[3] = "Douche Croche";
                    if (langue == Langue.En)
                        str[3] = "Douche Croche";
                    break;

                case TypeRytmique.TripleCroche:
                    if (langue == Langue.Fr)
                        str[3] = "Triple Croche";
                    if (langue == Langue.En)
                        str[3] = "Triple Croche";
                    break;

                case TypeRytmique.QuadrupleCroche:
                    if (langue == Langue.Fr)
                        str[3] = "Quadruple Croche";
                    if (langue == Langue.En)
                        str[3] = "Quadruple Croche";
                    break;
                case TypeRytmique.Pause:
                    if (langue == Langue.Fr)
                        str[3] = "Pause";
                    if (langue == Langue.En)
                        str[3] = "Pause";
                    break;
                case TypeRytmique.DemiPause:
                    if (langue == Langue.Fr)
                        str[3] = "Demi-Pause";
                    if (langue == Langue.En)
                        str[3] = "Demi-Pause";
                    break;
                case TypeRytmique.Soupir:
                    if (langue == Langue.Fr)
                        str[3] = "Soupir";
                    if (langue == Langue.En)
                        str[3] = "Soupir";
                    break;
                case TypeRytmique.DemiSoupir:
                    if (langue == Langue.Fr)
                        str[3] = "Demi-Soupir";
                    if (langue == Langue.En)
                        str[3] = "Demi-Soupir";
                    break;
                case TypeRytmique.QuartSoupir:
                    if (langue == Langue.Fr)
                        str[3] = "Quart de Soupir";
                    if (langue == Langue.En)
                        str[3] = "Quart of Soupir";
                    break;
                case TypeRytmique.HuitiemeSoupir:
                    if (langue == Langue.Fr)
                        str[3] = "Huitième de soupir";
                    if (langue == Langue.En)
                        str[3] = "Huitième de soupir";
                    break;
                case TypeRytmique.SeiziemeSoupir:
                    if (langue == Langue.Fr)
                        str[3] = "Seizième de soupir";
                    if (langue == Langue.En)
                        str[3] = "Seizième de soupir";
                    break;
            }

            // Pointure.No gives an empty string, like Alteration.No does.
            switch(this.pointure)
            {
                case Pointure.No:
                    str[4] = "";
                    break;
                case Pointure.Pointe:
                    if (langue == Langue.Fr)
                        str[4] = "Pointé";
                    if (langue == Langue.En)
                        str[4] = "Pointé";
                    break;
                case Pointure.DoublePointe:
                    if (langue == Langue.Fr)
                        str[4] = "Doublement Pointé";
                    if (langue == Langue.En)
                        str[4] = "Double Point";
                    break;
            }

            return str;
        }

        // Surcharge incrémentation
        public static Note operator ++(Note n)
        {
            // Raises the pitch by one semitone by changing n itself and returning it, so n++ and
            // ++n both alter the same object. The spelling after each step is fixed per letter,
            // for example F → F sharp → G, E → F and A → B flat → B.
            switch (n.note)
            {
                case NoteEn.C:
                    // A natural or bécarre moves to the sharp of the same letter, a sharp moves to
                    // the next letter's natural, and a flat is raised to the natural.
                    if (n.alteration == Alteration.No || n.alteration == Alteration.Becard)
                    {
                        n.note = NoteEn.C;
                        n.alteration = Alteration.Diese;
                    }
                    else if (n.alteration == Alteration.Diese)
                    {
                        n.note = NoteEn.D;
                        n.alteration = Alteration.No;
                    }
                    else if (n.alteration == Alteration.Bemol)
                    {
                        n.note = NoteEn.C;
                        n.alteration = Alteration.No;
                    }
                    break;
                case NoteEn.D:
                    if (n.alteration == Alteration.No || n.alteration == Alteration.Becard)
                    {
                        n.note = NoteEn.D;
                        n.alteration = Alteration.Diese;
                    }
                    else if (n.alteration == Alteration.Diese)
                    {
                        n.note = NoteEn.E;
                        n.alteration = Alteration.No;
                    }
                    else if (n.alteration == Alteration.Bemol)
                    {
                        n.note = NoteEn.D;
                        n.alteration = Alteration.No;
                    }
                    break;
                // There is no sharp between E and F, so E natural goes straight to F, and E sharp,
                // which sounds as F, goes to F sharp.
                case NoteEn.E:
                    if (n.alteration == Alteration.No || n.alteration == Alteration.Becard)
                    {
                        n.note = NoteEn.F;
                        n.alteration = Alteration.No;
                    }
                    else if (n.alteration == Alteration.Diese)
                    {
                        n.note = NoteEn.F;
                        n.alteration = Alteration.Diese;
                    }
                    else if (n.alteration == Alteration.Bemol)
                    {
                        n.note = NoteEn.E;
                        n.alteration = Alteration.No;
                    }
                    break;
                case NoteEn.F:
                    if (n.alteration == Alteration.No || n.alteration == Alteration.Becard)
                    {
                        n.note = NoteEn.F;
                        n.alteration = Alteration.Diese;
                    }
                    else if (n.alteration == Alteration.Diese)
                    {
                        n.note = NoteEn.G;
                        n.alteration = Alteration.No;
                    }
                    else if (n.alteration == Alteration.Bemol)
                    {
                        n.note = NoteEn.F;
                        n.alteration = Alteration.No;
                    }
                    break;
                case NoteEn.G:
                    if (n.alteration == Alteration.No || n.alteration == Alteration.Becard)
                    {
                        n.note = NoteEn.G;
                        n.alteration = Alteration.Diese;
                    }
                    else if (n.alteration == Alteration.Diese)
                    {
                        n.note = NoteEn.A;
                        n.alteration = Alteration.No;
                    }
                    else if (n.alteration == Alteration.Bemol)
                    {
                        n.note = NoteEn.G;
                        n.alteration = Alteration.No;
                    }
                    break;
                // From A the next step is spelled B flat, and A sharp goes to B natural, so B flat
                // is the only flat this operator produces.
                case NoteEn.A:
                    if (n.alteration == Alteration.No || n.alteration == Alteration.Becard)
                    {
                        n.note = NoteEn.B;
                        n.alteration = Alteration.Bemol;
                    }
                    else if (n.alteration == Alteration.Diese)
                    {
                        n.note = NoteEn.B;
                        n.alteration = Alteration.No;
                    }
                    else if (n.alteration == Alteration.Bemol)
                    {
                        n.note = NoteEn.A;
                        n.alteration = Alteration.No;
                    }
                    break;
                // B natural and B sharp cross into the next octave as C and C sharp. B flat only
                // becomes B natural and keeps its octave.
                case NoteEn.B:
                    // Incrémentation + 1 octave
                    if (n.octave < 9)
                    {
                        if (n.alteration == Alteration.No || n.alteration == Alteration.Becard)
                        {
                            n.note = NoteEn.C;
                            n.alteration = Alteration.No;
                            n.octave = n.octave + 1;
                        }
                        else if (n.alteration == Alteration.Diese)
                        {
                            n.note = NoteEn.C;
                            n.alteration = Alteration.Diese;
                            n.octave = n.octave + 1;
                        }
                        else if (n.alteration == Alteration.Bemol)
                        {
                            n.note = NoteEn.B;
                            n.alteration = Alteration.No;
                        }
                    }
                    else
                        Console.WriteLine("[Exception modele Note] operator++ erreur: limite des octaves");
                    break;

            }

            // Recomputed after every case. A note of NoteEn.No matches none of the cases above and
            // keeps 0 Hz.
            n.freqHz = n.toFreq();

            return n;
        }

        /// <summary>
        /// Looks up the octave-0 frequency for the letter and alteration, then doubles it once per
        /// octave. For example, A natural at octave 4 gives 27.50 × 16 = 440 Hz, and B flat at
        /// octave 2 gives 29.14 × 4 = 116.56 Hz.
        /// </summary>
        public float toFreq()
        {
            // Stays 0 when no case matches. That happens for NoteEn.No, and for C with a flat, for
            // which no value is listed.
            float freq = 0;

            switch (this.note)
            {
                case NoteEn.C:
                    // Each enharmonic pair shares a value; for example, C sharp and D flat both
                    // give 17.32.
                    if (this.alteration == Alteration.No || this.alteration == Alteration.Becard)
                        freq = 16.35f;
                    else if (this.alteration == Alteration.Diese)
                        freq = 17.32f;
                    break;
                case NoteEn.D:
                    if (this.alteration == Alteration.No || this.alteration == Alteration.Becard)
                        freq = 18.35f;
                    else if (this.alteration == Alteration.Bemol)
                        freq = 17.32f;
                    else if (this.alteration == Alteration.Diese)
                        freq = 19.45f;
                    break;
                case NoteEn.E:
                    if (this.alteration == Alteration.No || this.alteration == Alteration.Becard)
                        freq = 20.60f;
                    else if (this.alteration == Alteration.Bemol)
                        freq = 19.45f;
                    else if (this.alteration == Alteration.Diese)
                        freq = 21.83f;
                    break;
                case NoteEn.F:
                    if (this.alteration == Alteration.No || this.alteration == Alteration.Becard)
                        freq = 21.83f;
                    else if (this.alteration == Alteration.Bemol)
                        freq = 20.60f;
                    else if (this.alteration == Alteration.Diese)
                        freq = 23.12f;
                    break;
                case NoteEn.G:
                    if (this.alteration == Alteration.No || this.alteration == Alteration.Becard)
                        freq = 24.50f;
                    else if (this.alteration == Alteration.Bemol)
                        freq = 23.12f;
                    else if (this.alteration == Alteration.Diese)
                        freq = 25.96f;
                    break;
                case NoteEn.A:
                    if (this.alteration == Alteration.No || this.alteration == Alteration.Becard)
                        freq = 27.50f;
                    else if (this.alteration == Alteration.Bemol)
                        freq = 25.96f;
                    else if (this.alteration == Alteration.Diese)
                        freq = 29.14f;
                    break;
                case NoteEn.B:
                    // B sharp takes 32.70, twice C's 16.35. It therefore lands on the C of the
                    // next octave while keeping this octave's multiplier.
                    if (this.alteration == Alteration.No || this.alteration == Alteration.Becard)
                        freq = 30.87f;
                    else if (this.alteration == Alteration.Bemol)
                        freq = 29.14f;
                    else if (this.alteration == Alteration.Diese)
                        freq = 32.70f;
                    break;
            }

            // Octave 0 matches no case and keeps the base value. Each octave up doubles the
            // frequency, because an octave is a frequency ratio of 2.
            switch (this.octave)
            {
                case 1:
                    freq = freq * 2;
                    break;
                case 2:
                    freq = freq * 4;
                    break;
                case 3:
                    freq = freq * 8;
                    break;
                case 4:
                    freq = freq * 16;
                    break;
                case 5:
                    freq = freq * 32;
                    break;
                case 6:
                    freq = freq * 64;
                    break;
                case 7:
                    freq = freq * 128;
                    break;
                case 8:
                    freq = freq * 256;
                    break;
                case 9:
                    freq = freq * 512;
                    break;
            }

            return freq;

        }


        /********************************************/
        // Fonction pour la gestion des accords
        /*******************************************/
        public void ajouterNote(Note n)     // Ajouter dans l'accord une note n
        {           
            // Appends at the end without checking for duplicates or null, so the list keeps the
            // order in which notes were added.
            this.noteAccord.Add(n);            
        }
        public void supprimerNote(int pos)  // Supprimer dans l'accord à la position pos une note
        {             
            // pos must be between 0 and Count − 1, or List.RemoveAt throws
            // ArgumentOutOfRangeException. Later notes shift down by one.
            this.noteAccord.RemoveAt(pos);
        }
        /*******************************************/

        public static List<Note> NotesPossibles()
        {
            //return liste de toutes le notes possibles
            List<Note> liste = new List<Note>();
            // Octaves 0 to 9 match the range the octave setter accepts. Each pass adds 17
            // spellings, so the list holds 170 notes, each with rhythm Noire and a frequency from
            // toFreq.
            for (int i = 0; i < 10; i++)
            {
                // Both spellings of each black key are listed, such as C sharp and D flat, and
                // they get equal frequencies. E sharp, F flat, B sharp and C flat are not listed.
                liste.Add(new Note(NoteEn.C, Alteration.No, i));
                liste.Add(new Note(NoteEn.C, Alteration.Diese, i));
                liste.Add(new Note(NoteEn.D, Alteration.Bemol, i));
                liste.Add(new Note(NoteEn.D, Alteration.No, i));
                liste.Add(new Note(NoteEn.D, Alteration.Diese, i));
                liste.Add(new Note(NoteEn.E, Alteration.Bemol, i));
                liste.Add(new Note(NoteEn.E, Alteration.No, i));
                liste.Add(new Note(NoteEn.F, Alteration.No, i));
                liste.Add(new Note(NoteEn.F, Alteration.Diese, i));
                liste.Add(new Note(NoteEn.G, Alteration.Bemol, i));
                liste.Add(new Note(NoteEn.G, Alteration.No, i));
                liste.Add(new Note(NoteEn.G, Alteration.Diese, i));
                liste.Add(new Note(NoteEn.A, Alteration.Bemol, i));
                liste.Add(new Note(NoteEn.A, Alteration.No, i));
                liste.Add(new Note(NoteEn.A, Alteration.Diese, i));
                liste.Add(new Note(NoteEn.B, Alteration.Bemol, i));
                liste.Add(new Note(NoteEn.B, Alteration.No, i));

            }
            return liste;
        }

        public void calculerDuree(int tempo)
        {
        }
    }
}
