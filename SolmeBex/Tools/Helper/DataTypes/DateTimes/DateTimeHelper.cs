/*
 * Computes how many days lie ahead until a given weekday, and the start date of a numbered week in
 * a year.
 */
using System;

namespace SolmeBex.Tools.Helper.DataTypes.DateTimes
{
    public static class DateTimeHelper
    {
        public static int DaysToAdd(DayOfWeek current, DayOfWeek desired)
        {
            int currentDay = (int)current;
            int desiredDay = (int)desired;
            // The result lies in 1..7. Monday (1) to Wednesday (3) gives 7 - 1 + 3 = 9, reduced to
            // 2. The same day gives 7, a whole week ahead, never 0.
            int resDay = 7 - currentDay + desiredDay;
            return resDay > 7 ? resDay % 7 : resDay;
        }
        public static DateTime WeekToDateTime(int week, int year)
        {
            DateTime jan4 = new DateTime(year, 1, 4);
            // Steps back to the Monday of the week that holds January 4, which is ISO 8601 week 1.
            // Sunday counts as day 7 here, hence the 6 days back.
            jan4 = jan4.AddDays(-(jan4.DayOfWeek == DayOfWeek.Sunday ? 6 : (int)jan4.DayOfWeek - 1));
            return jan4.AddDays((week - 1) * 7);
        }
    }
}
