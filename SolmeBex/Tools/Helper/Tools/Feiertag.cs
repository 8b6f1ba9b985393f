using System;
using System.Collections.Generic;

namespace SolmeBex.Tools.Helper.Tools
{
    public class Feiertag : IComparable<Feiertag>
    {
        //Eigenschaften
        private Boolean isFix;
        private DateTime datum;
        private String name;
        private List<Bundeslaender> bundeslaender;

        //Getter&Setter
        public String Name
        {
            get { return name; }
            set { name = value; }
        }
        public DateTime Datum
        {
            get { return datum; }
            set { datum = value; }
        }
        public Boolean IsFix
        {
            get { return isFix; }
            set { isFix = value; }
        }
        public List<Bundeslaender> Bundeslaender
        {
            // Created on first read, so a null list from the constructor or setter reads back as
            // empty, never null.
            get { if (bundeslaender == null) bundeslaender = new List<Bundeslaender>(); return bundeslaender; }
            set { bundeslaender = value; }
        }

        /// <summary>
        /// Konstruktor für bundesweite Feiertage, geführt unter Bundeslaender.Unknown
        /// </summary>
        /// <param name="isFix">Feiertag ist fix ? </param>
        /// <param name="datum">Datum des Feiertages</param>
        /// <param name="name">Name des Feiertages</param>
        public Feiertag(Boolean isFix, DateTime datum, String name)
            : this(isFix, datum, name, new List<Bundeslaender> { Tools.Bundeslaender.Unknown })
        {
        }

        /// <summary>
        /// Konstruktor für Feiertage eines Bundeslandes
        /// </summary>
        /// <param name="isFix">Feiertag ist fix ? </param>
        /// <param name="datum">Datum des Feiertages</param>
        /// <param name="name">Name des Feiertages</param>
        /// <param name="bLand">Bundesland des Feiertages</param>
        public Feiertag(Boolean isFix, DateTime datum, String name, Bundeslaender bLand)
            : this(isFix, datum, name, new List<Bundeslaender> { bLand })
        {
        }

        /// <summary>
        /// Konstruktor für Feiertagobjekte
        /// </summary>
        /// <param name="isFix">Feiertag ist fix ? </param>
        /// <param name="datum">Datum des Feiertages</param>
        /// <param name="name">Name des Feiertages</param>
        public Feiertag(Boolean isFix, DateTime datum, String name, List<Bundeslaender> bLander)
        {
            this.IsFix = isFix;
            this.Datum = datum;
            this.Name = name;
            this.Bundeslaender = bLander;
        }


        //Sortierung
        public int CompareTo(Feiertag other)
        {
            // Only the calendar day is compared, so holidays on the same date with different times
            // count as equal. A null other throws a NullReferenceException.
            return Datum.Date.CompareTo(other.Datum.Date);
        }
    }
}
