/*
 * Converts between DateTime values and Persian calendar text through one shared PersianCalendar.
 * GetGregorian reads back the text GetDate writes, first turning any Persian digits into Latin
 * ones.
 */
using System;
using System.Globalization;

namespace BranoZa.Library
{
    /// <summary>
    /// Persian (solar hijri) calendar text for dates, in yyyy/MM/dd form.
    /// </summary>
    public static class DateTimes
    {
        private static readonly PersianCalendar Calendar = new PersianCalendar();

        /// <summary>
        /// Indexed by the DayOfWeek value, in which Sunday is 0, so the names start at Sunday.
        /// </summary>
        private static readonly string[] DayNames = { "یکشنبه", "دوشنبه", "سه شنبه", "چهارشنبه", "پنجشنبه", "جمعه", "شنبه" };

        public static string GetDate(DateTime? date)
        {
            if (date == null) return string.Empty;
            var d = date.Value;
            // Each part is zero-padded; Persian year 1402, month 3, day 5 gives "1402/03/05".
            return $"{Calendar.GetYear(d):0000}/{Calendar.GetMonth(d):00}/{Calendar.GetDayOfMonth(d):00}";
        }

        public static DateTime GetGregorian(string persianDate)
        {
            // The text must hold three slash-separated numbers in year, month, day order.
            var parts = persianDate.ToEnglishString().Split('/');
            return Calendar.ToDateTime(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), 0, 0, 0, 0);
        }

        public static string GetDayOfWeekName(DateTime date) => DayNames[(int)date.DayOfWeek];
    }
}
