using System;
using System.Collections.Generic;

namespace Modele
{
    [Serializable]
    public class Partition
    {
        // Variables partition
        /*************************************************/
        [System.Xml.Serialization.XmlAttribute("Mp3")]
        public string mp3;
        [System.Xml.Serialization.XmlAttribute("Tempo")]
        public int tempo = 60;
        [System.Xml.Serialization.XmlAttribute("Titre")]
        public string titre = "Sans Titre";
        [System.Xml.Serialization.XmlAttribute("Artiste")]
        public string artiste = "Artiste Inconnu";
        [System.Xml.Serialization.XmlAttribute("AuteurTab")]
        public string auteurTab = "Non défini";
        [System.Xml.Serialization.XmlAttribute("Album")]
        public string album = "Non défini";
        [System.Xml.Serialization.XmlElement(ElementName = "Piste")]
        public List<Piste> pistes = new List<Piste>();
        /***************************************************/

        // Fonction contructeur
        public Partition()
        {
        }

        public Partition(int tempo, string titre, string artiste)
        {
            this.tempo = tempo;
            this.titre = titre;
            this.artiste = artiste;
        }

        public Partition(int tempo, string titre, string artiste, string album)
        {
            this.tempo = tempo;
            this.titre = titre;
            this.artiste = artiste;
            this.album = album;
        }
        public Partition(int tempo, string titre, string artiste, string album, string auteurtb)
        {
            this.tempo = tempo;
            this.titre = titre;
            this.artiste = artiste;
            this.album = album;
            this.auteurTab = auteurtb;
        }

        // Nombre de mesure dans une des pistes de la partition
        public int CountMesure(int piste)
        {
            return this.pistes[piste].mesures.Count;
        }



        // Fonction test: appel avant détruire projet courrant
        public void Dispose()
        {
            //pour chaque piste
            for (int p = 0; p < this.pistes.Count; p++)
            {
                //pour chaque mesure
                for (int m = 0; m < this.pistes[p].mesures.Count; m++)
                {
                    //pour chaque note
                    for (int n = 0; n < this.pistes[p].mesures[m].noteListe.Count; n++)
                    {
                        //pour chaque note de l'accord
                        for (int nAccord = 0; nAccord < this.pistes[p].mesures[m].noteListe[n].noteAccord.Count; nAccord++)
                        {
                            this.pistes[p].mesures[m].noteListe[n].noteAccord[nAccord] = null; //vide la note
                        }
                        this.pistes[p].mesures[m].noteListe[n] = null;//vide la note
                    }
                    this.pistes[p].mesures[m].noteListe.Clear();//supprimer la liste de notes de la mesure
                    this.pistes[p].mesures[m] = null;
                }
                // The tuning is cleared before the track is dropped, so any other holder of that
                // Tablature sees it empty.
                this.pistes[p].tablature.accordage.Clear();//supprimer les notes d'accordage
                this.pistes[p].mesures.Clear();//supprimer les mesures présentes dans la piste
                this.pistes[p] = null; //vide la piste
            }
            this.pistes.Clear();//supprimer les pistes contenues dans la partition
        }
    }
}
