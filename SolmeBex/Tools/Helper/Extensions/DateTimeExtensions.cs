using System;
using System.Globalization;
using SolmeBex.Tools.Helper.DataTypes.DateTimes;

namespace SolmeBex.Tools.Helper.Extensions
{
	/// <summary>
	/// Diese Klasse enhtält Extensions für das DateTime Objekt
	/// </summary>
	public static class DateTimeExtensions
	{
		/// <summary>
		/// Gibt das nächste Datum an, welchem dem angegebenen Datum auf einen bestimmten Wochentag trifft
		/// </summary>
		/// <param name="datum"></param>
		/// <param name="wochentag"></param>
		/// <returns></returns>
		public static DateTime GetNextDateForDay(this DateTime datum, DayOfWeek wochentag)
		{
			// Whether the same date is returned when it already falls on the weekday depends on
			// DaysToAdd.
			return datum.AddDays(DateTimeHelper.DaysToAdd(datum.DayOfWeek, wochentag));
		}

		public static DateTime GetLastDayOfMonth(this DateTime dateIn)
		{
			// Time of day is kept, except milliseconds, which are dropped.
			return new DateTime(dateIn.Year, dateIn.Month,
				DateTime.DaysInMonth(dateIn.Year, dateIn.Month), dateIn.Hour, dateIn.Minute, dateIn.Second);
		}



		public static int GetIso8601WeekOfYear(this DateTime datum)
		{
			DayOfWeek day = CultureInfo.InvariantCulture.Calendar.GetDayOfWeek(datum);
			// Monday to Wednesday are moved to Thursday of the same week; Thursday decides the ISO
			// year, so e.g. Monday 29 Dec moves into week 1 of the next year.
			if ((int)day >= (int)DayOfWeek.Monday && (int)day <= (int)DayOfWeek.Wednesday)
			{
				datum = datum.AddDays(3);
			}
			return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(datum, CalendarWeekRule.FirstFourDayWeek,
				DayOfWeek.Monday);
		}
	}
}
