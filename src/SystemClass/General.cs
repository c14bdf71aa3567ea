/*
 * Holds one settings object shared by the whole program, plus helpers for the last day of a month
 * and for pulling the digits out of a text.
 */
using System;
using System.Linq;

namespace SystemClass
{
    public class SystemDef
    {
        public DateTime CurrFRDate { get; set; }
        public DateTime CurrTODate { get; set; }
        public string DateFormat { get; set; }
        public long UserID { get; set; }
    }

    public static class General
    {
        /// <summary>
        /// This single static instance is shared by all callers, so a change made anywhere is seen
        /// everywhere.
        /// </summary>
        public static SystemDef objSystemDef = new SystemDef();

        public static DateTime LastDayofMonth(DateTime Date)
        {
            // For example, any day in February of a leap year gives the 29th. The time of day is
            // dropped.
            return new DateTime(Date.Year, Date.Month, DateTime.DaysInMonth(Date.Year, Date.Month));
        }

        // The digits in a text, such as the 2 of "Chart2".
        public static string GetNumber(string Text)
        {
            // Digits are joined even when separated, so "a1b2" gives "12". No digits give "", and
            // a null Text throws.
            return new string(Text.Where(char.IsDigit).ToArray());
        }
    }
}
