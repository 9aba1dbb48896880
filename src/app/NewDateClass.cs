/*
 * Parses an exact yyyyMMdd string with the invariant culture and returns the number of days in its
 * month. Any day of a leap-year February gives 29, and an impossible day throws FormatException.
 */
using System;
using System.Globalization;

namespace meterial.app
{
    /// <summary>
    /// 日期处理
    /// </summary>
    public static class NewDateClass
    {
        /// <summary>
        /// 返回某月的天数
        /// </summary>
        /// <param name="yyyyMMdd">该月中的一天，如 20130201</param>
        public static int monthDayNum(string yyyyMMdd)
        {
            DateTime date = DateTime.ParseExact(yyyyMMdd, "yyyyMMdd", CultureInfo.InvariantCulture);
            return DateTime.DaysInMonth(date.Year, date.Month);
        }
    }
}
