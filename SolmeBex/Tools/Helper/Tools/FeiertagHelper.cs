/*
 * Builds lists of German public holidays. For one year it combines fixed-date entries, entries set
 * at day offsets from the Easter Sunday that GetOsterSonntag computes, and a Wednesday found by
 * stepping back from 23 November. The range overload gathers every year the range touches and then
 * cuts the list down to the range. The state overload filters that result by each entry's list of
 * states. No state is kept between calls, and each call builds new Feiertag objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolmeBex.Tools.Helper.Tools
{
    public class FeiertagHelper
    {
        /// <summary>
        /// Whole years from start.Year through ende.Year are built first, and entries outside the
        /// range are dropped only afterwards, so even a range of a few days builds that whole year.
        /// Both bounds are inclusive. If ende lies in an earlier year than start, the loop never
        /// runs and an empty list comes back.
        /// </summary>
        public static List<Feiertag> GetFeiertage(DateTime start, DateTime ende)
        {
            var ret = new List<Feiertag>();

            for (int y = start.Year; y <= ende.Year; y++)
            {
                ret.AddRange(GetFeiertage(y));
            }

            if (ret.Count == 0)
                return ret;


            ret.RemoveAll(d => d.Datum < start || d.Datum > ende);
            return ret;
        }

        /// <summary>
        /// An entry is kept when its state list names the requested state or contains
        /// Bundeslaender.Unknown, so entries tagged Unknown pass for every state. The order of the
        /// range result is kept.
        /// </summary>
        public static List<Feiertag> GetFeiertage(DateTime start, DateTime ende, Bundeslaender bundesLand)
        {
            var alle = GetFeiertage(start, ende);
            var ret = new List<Feiertag>();

            foreach (var f in alle)
            {
                if (f.Bundeslaender.Contains(bundesLand) || f.Bundeslaender.Contains(Bundeslaender.Unknown))
                {
                    ret.Add(f);
                }
            }

            return ret;
        }




        public static List<Feiertag> GetFeiertage(int year)
        {
            List<Feiertag> feiertage = new List<Feiertag>();
            #region alle
            feiertage = new List<Feiertag>();
            feiertage.Add(new Feiertag(true, new DateTime(year, 1, 1), @"Neujahr"));
            feiertage.Add(new Feiertag(
                true, new DateTime(year, 1, 6), @"Heilige Drei Könige",
                new List<Bundeslaender> {Bundeslaender.Baden_Wuerttemberg, Bundeslaender.Bayern, Bundeslaender.Sachsen_Anhalt}));
            feiertage.Add(new Feiertag(true, new DateTime(year, 5, 1), @"Tag der Arbeit"));
            feiertage.Add(new Feiertag(
                true, new DateTime(year, 8, 15), @"Mariä Himmelfahrt",
                new List<Bundeslaender> {Bundeslaender.Bayern,Bundeslaender.Saarland}));
            feiertage.Add(new Feiertag(true, new DateTime(year, 10, 3), @"Tag der Deutschen Einheit"));
            feiertage.Add(new Feiertag(
                true, new DateTime(year, 10, 31), @"Reformationstag",
                new List<Bundeslaender> {Bundeslaender.Brandenburg,Bundeslaender.Mecklenburg_Vorpommern,Bundeslaender.Sachsen_Anhalt,Bundeslaender.Sachsen,Bundeslaender.Thueringen}));
            feiertage.Add(new Feiertag(
                true, new DateTime(year, 11, 1), @"Allerheiligen",
                new List<Bundeslaender> {Bundeslaender.Baden_Wuerttemberg,Bundeslaender.Bayern,Bundeslaender.Nordrhein_Westfalen,Bundeslaender.Rheinland_Pfalz,Bundeslaender.Saarland}));
            feiertage.Add(new Feiertag(true, new DateTime(year, 12, 25), @"1. Weihnachtstag"));
            feiertage.Add(new Feiertag(true, new DateTime(year, 12, 26), @"2. Weihnachtstag"));
            // The movable entries below are fixed day offsets from this Sunday (-2, +1, +39, +50,
            // +60). DateTime.AddDays carries them into the next month or year where needed.
            DateTime datOster = GetOsterSonntag(year);
            feiertage.Add(new Feiertag(false, datOster.AddDays(-2), @"Karfreitag"));
            feiertage.Add(new Feiertag(false, datOster.AddDays(1), @"Ostermontag"));
            feiertage.Add(new Feiertag(false, datOster.AddDays(39), @"Christi Himmelfahrt"));
            feiertage.Add(new Feiertag(false, datOster.AddDays(50), @"Pfingstmontag"));
            feiertage.Add(new Feiertag(false, datOster.AddDays(60), @"Fronleichnam",
                                       new List<Bundeslaender>
                                           {
                                               Bundeslaender.Baden_Wuerttemberg,
                                               Bundeslaender.Bayern,
                                               Bundeslaender.Hessen,
                                               Bundeslaender.Nordrhein_Westfalen,
                                               Bundeslaender.Rheinland_Pfalz,
                                               Bundeslaender.Saarland,
                                           }));

            // Finds the last Wednesday strictly before 23 November. Each shift steps back to the
            // nearest earlier Wednesday, and a Wednesday itself goes back a full week. For
            // example, when 23 November is a Saturday the shift is -3, giving 20 November; when it
            // is a Wednesday the result is 16 November.
            DateTime datBuss = new DateTime(year, 11, 23);
            int shift = 0;
            switch (datBuss.DayOfWeek)
            {
                case DayOfWeek.Friday:
                    shift = -2; break;
                case DayOfWeek.Monday:
                    shift = -5; break;
                case DayOfWeek.Saturday:
                    shift = -3; break;
                case DayOfWeek.Sunday:
                    shift = -4; break;
                case DayOfWeek.Thursday:
                    shift = -1; break;
                case DayOfWeek.Tuesday:
                    shift = -6; break;
                case DayOfWeek.Wednesday:
                    shift = -7; break;
            }
            datBuss = datBuss.AddDays(shift);

            feiertage.Add(new Feiertag(false, datBuss, @"Buß- und Bettag",Bundeslaender.Sachsen));
            #endregion
            return feiertage;
        }

        #region berechnung Ostern
        /// <summary>
        ///  Oster-Berechnung (bis auf Monat und Tag genau).
        /// </summary>
        public static DateTime GetOsterSonntag(int year)
        {
            // Computes Easter Sunday with integer arithmetic only, and every division truncates,
            // which the formula relies on. Here a is year % 19 and b is the century number, which
            // feeds the corrections below.
            int a = year % 19;
            int p;
            int b = year / 100;

            p = (b - b / 4 - ((8 * b) + 13) / 25 + 19 * a + 15) % 30;

            int r = p - p / 28 * (1 - 29 / (p + 1) * ((21 - a) / 11));

            int f = (year + year / 4 + r + 2 - b + b / 4) % 7;

            int s = r - f;
            // The value s selects the month: (s + 40) / 44 is 1 only when s is at least 4, which
            // gives April; otherwise the month is March. With s = 3 the day is 3 + 28 = 31, so 31
            // March. With s = 4 the month is 4 and the day is 4 + 28 - 31 = 1, so 1 April.
            int monat = 3 + (s + 40) / 44;
            int tag = s + 28 - 31 * (monat / 4);

            return new DateTime(year,monat,tag);
            
        }
        #endregion
    }

}
