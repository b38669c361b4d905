/*
 * Tests for the Modele classes: an XML round trip of a partition, note frequencies and semitone
 * steps, note names per language, chords, the list of possible notes, placement on the tablature,
 * and emptying a partition. Each test builds its own objects, and PisteStandard gives a track
 * already set to standard tuning.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Modele;
using Xunit;
using static Modele.Note;

namespace Guitar.Tests
{
    public class ModeleTests
    {
        private static Piste PisteStandard()
        {
            Piste piste = new Piste();
            piste.tablature.AccordageStandard();
            return piste;
        }

        [Fact]
        public void PartitionEnregistreeEtOuverteGardeSonContenu()
        {
            Partition p = new Partition(96, "Titre", "Artiste");
            Piste piste = PisteStandard();
            Mesure m = new Mesure();
            Note n = new Note(TypeRytmique.Croche, NoteEn.G, Alteration.Diese, 5, Pointure.Pointe, false);
            n.tablatureInfos.numCorde = 3;
            n.tablatureInfos.numCase = 1;
            m.noteListe.Add(n);
            piste.mesures.Add(m);
            p.pistes.Add(piste);

            // Comme MainWindow : Enregistrer puis Ouvrir
            StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(Partition)).Serialize(writer, p);
            // DTD processing is prohibited and no resolver is set, so the reader loads nothing
            // outside the serialized string.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            Partition lue = (Partition)new XmlSerializer(typeof(Partition))
                .Deserialize(XmlReader.Create(new StringReader(writer.ToString()), settings));

            Assert.Equal("Titre", lue.titre);
            Assert.Equal(96, lue.tempo);
            Assert.Single(lue.pistes);
            // Standard tuning is expected as E A D G B E, in the order of accordage, from string 0
            // to string 5.
            Assert.Equal(new[] { NoteEn.E, NoteEn.A, NoteEn.D, NoteEn.G, NoteEn.B, NoteEn.E },
                lue.pistes[0].tablature.accordage.ConvertAll(a => a.note).ToArray());
            Note nl = lue.pistes[0].mesures[0].noteListe[0];
            Assert.Equal(TypeRytmique.Croche, nl.rythme);
            Assert.Equal(Pointure.Pointe, nl.pointure);
            Assert.Equal((NoteEn.G, Alteration.Diese, 5), (nl.note, nl.alteration, nl.octave));
            // The frequency is compared as well, so it must come back equal after serialization,
            // whether it is stored or worked out again.
            Assert.Equal(n.freqHz, nl.freqHz);
            Assert.Equal((3, 1), (nl.tablatureInfos.numCorde, nl.tablatureInfos.numCase));
        }

        [Fact]
        public void FrequenceSuitLaGammeTemperee()
        {
            // 440 Hz is La4 in the tempered scale; C4 lies nine semitones below it, 440 ×
            // 2^(-9/12) ≈ 261.63 Hz, and Becard must give the same value as No.
            Assert.Equal(440f, new Note(NoteEn.A, Alteration.No, 4).freqHz, 2);
            Assert.Equal(261.6f, new Note(NoteEn.C, Alteration.No, 4).freqHz, 1);
            Assert.Equal(261.6f, new Note(NoteEn.C, Alteration.Becard, 4).freqHz, 1);

            Note n = new Note(NoteEn.A, Alteration.No, 4);
            // Neither 10 nor -1 is accepted as an octave, so the test expects the note to keep
            // octave 4.
            n.octave = 10;
            n.octave = -1;
            Assert.Equal(4, n.octave);
        }

        [Fact]
        public void IncrementMonteDUnDemiTon()
        {
            Note e = new Note(NoteEn.E, Alteration.No, 4);
            e++;
            Assert.Equal((NoteEn.F, Alteration.No, 4), (e.note, e.alteration, e.octave));

            Note a = new Note(NoteEn.A, Alteration.No, 4);
            // A4 raised by a semitone is spelled B flat, not A sharp, and 440 × 2^(1/12) ≈ 466.16
            // Hz.
            a++;
            Assert.Equal((NoteEn.B, Alteration.Bemol), (a.note, a.alteration));
            Assert.Equal(466.2f, a.freqHz, 1);

            Note b = new Note(NoteEn.B, Alteration.No, 4);
            // B to C carries into the next octave, B4 giving C5.
            b++;
            Assert.Equal((NoteEn.C, Alteration.No, 5), (b.note, b.alteration, b.octave));

            Note haut = new Note(NoteEn.B, Alteration.No, 9);
            // B9 is the highest note, so the increment leaves it as it is.
            haut++;
            Assert.Equal((NoteEn.B, 9), (haut.note, haut.octave));
        }

        [Fact]
        public void ToStringSelonLaLangue()
        {
            Note n = new Note(TypeRytmique.Blanche, NoteEn.D, Alteration.Bemol, 3, Pointure.DoublePointe, false);
            Assert.Equal(new[] { "Re", "b", "3", "Blanche", "Doublement Pointé" }, n.ToString(Langue.Fr));
            Assert.Equal(new[] { "D", "b", "3", "Blanch", "Double Point" }, n.ToString(Langue.En));
        }

        [Fact]
        public void AccordAjouteEtSupprimeDesNotes()
        {
            Note n = new Note(NoteEn.C, Alteration.No, 4);
            n.ajouterNote(new Note(NoteEn.E, Alteration.No, 4));
            n.ajouterNote(new Note(NoteEn.G, Alteration.No, 4));
            n.supprimerNote(0);
            Assert.Equal(NoteEn.G, Assert.Single(n.noteAccord).note);
            Assert.Throws<System.ArgumentOutOfRangeException>(() => n.supprimerNote(1));
        }

        [Fact]
        public void NotesPossiblesDixOctavesDeDixSeptNotes()
        {
            var liste = Note.NotesPossibles();
            // 170 = 10 octaves × 17 notes; index 68 = 4 × 17 is the first note of octave 4, and
            // 152 = 8 × 17 + 16 is the last note of octave 8.
            Assert.Equal(170, liste.Count);
            // BtnNote lit l'octave i aux index i*17 à i*17+16
            Assert.Equal((NoteEn.C, Alteration.No, 4), (liste[68].note, liste[68].alteration, liste[68].octave));
            Assert.Equal((NoteEn.B, Alteration.No, 8), (liste[152].note, liste[152].alteration, liste[152].octave));
        }

        [Fact]
        public void TablatureTrouveLaCordeEtLaCase()
        {
            Piste piste = PisteStandard();
            piste.tablature.UpdateNotePossible();
            // A second call must not add notes a second time: 6 strings × 23 cases (0 to 22, as on
            // the fretboard) gives 138.
            piste.tablature.UpdateNotePossible();
            Assert.Equal(6 * 23, piste.tablature.notePossible.Count);
            Assert.Equal(NoteEn.E, piste.tablature.accordage[0].note);

            Note la = new Note(NoteEn.A, Alteration.No, 4);
            piste.trouverNoteTablature(la, piste.tablature);
            // String 0 is tuned to E, and case 5 lies five semitones above it, which gives A.
            Assert.Equal((0, 5), (la.tablatureInfos.numCorde, la.tablatureInfos.numCase));

            Note grave = new Note(NoteEn.C, Alteration.No, 2);
            grave.tablatureInfos.numCorde = 4;
            grave.tablatureInfos.numCase = 7;
            piste.trouverNoteTablature(grave, piste.tablature);
            // A C2 whose string and case are already set is expected to keep string 4 and case 7.
            Assert.Equal((4, 7), (grave.tablatureInfos.numCorde, grave.tablatureInfos.numCase));
        }

        [Fact]
        public void PartitionCompteEtVideSesMesures()
        {
            Partition p = new Partition();
            Piste piste = PisteStandard();
            piste.mesures.Add(new Mesure());
            piste.mesures.Add(new Mesure("refrain"));
            piste.repeterMesure(0, 1, 3);
            p.pistes.Add(piste);
            Assert.Equal(2, p.CountMesure(0));
            // repeterMesure takes the first measure, the last measure and the repeat count, in
            // that order.
            Assert.Equal((0, 1, 3), (piste.repetitionMesure[0].debut, piste.repetitionMesure[0].fin, piste.repetitionMesure[0].nbRepet));

            // Dispose empties the partition's tracks, and also the measures and the tuning of a
            // track it held.
            p.Dispose();
            Assert.Empty(p.pistes);
            Assert.Empty(piste.mesures);
            Assert.Empty(piste.tablature.accordage);
        }
    }
}
