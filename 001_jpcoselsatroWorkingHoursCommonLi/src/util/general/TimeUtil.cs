using System;
using System.Text.RegularExpressions;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.general
{
    /// <summary>
    /// Time utility
    /// </summary>
    public sealed class TimeUtil
    {
        #region Constants
        /// <summary>
        /// The number of hours in a day
        /// </summary>
        private const int HOURS_IN_A_DAY = 24;
        /// <summary>
        /// The number of minutes in an hour
        /// </summary>
        private const int MINUTES_IN_A_HOUR = 60;

        /// <summary>
        /// Regex string to check hhmm
        /// </summary>
        private const String REGEX_HHMM = @"^\d{4}$";

        /// <summary>
        /// Regex string to check a time string
        /// </summary>
        private const String REGEX_TIME_STRING = @"\d{1,2}:\d{1,2}";

        /// <summary>
        /// Error message on invalid time format
        /// </summary>
        private const String ERROR_INVALID_TIME_FORMAT = @"Invalid format of time string";

        /// <summary>
        /// Error message on invalid minutes
        /// </summary>
        private const String ERROR_MINUTES_OUT_OF_RANGE = @"Minutes must be between 0 and 59";
        #endregion

        private TimeUtil()
        {
        }

        /// <summary>
        /// Convert a hhmm string to TimeSpan value
        /// </summary>
        /// <param name="hhmm">hour and minute</param>
        /// <exception cref="ArgumentException">Invalid format of time string, Minutes must be between 0 and 59</exception>
        /// <returns>TimeSpan value</returns>
        public static TimeSpan HhmmToTimeSpan(String hhmm)
        {
            // The pattern is anchored, so the string must be exactly four digits.
            ValidateTimeFormat(hhmm, REGEX_HHMM, ERROR_INVALID_TIME_FORMAT);

            // The first two characters become hours and everything after them becomes minutes, so
            // "0930" gives 9 hours and 30 minutes.
            var hours = ushort.Parse(hhmm.Substring(0, 2));
            var minutes = ushort.Parse(hhmm.Substring(2));
            // Hours have no upper bound here; only the minutes are range-checked.
            ValidateMinutes(minutes, ERROR_MINUTES_OUT_OF_RANGE);

            // Hours of 24 or more carry into days, so "2530" becomes 1 day, 1 hour, 30 minutes.
            return GenerateTimeSpan(hours, minutes);
        }

        /// <summary>
        /// Convert a time string to TimeSpan value
        /// </summary>
        /// <param name="timeString">time string</param>
        /// <exception cref="ArgumentException">Invalid format of time string, Minutes must be between 0 and 59</exception>
        /// <returns>TimeSpan value</returns>
        public static TimeSpan TimeStringToTimeSpan(String timeString)
        {
            // The pattern is unanchored, so the check passes whenever some "d:d" fragment appears
            // anywhere in the string.
            ValidateTimeFormat(timeString, REGEX_TIME_STRING, ERROR_INVALID_TIME_FORMAT);

            // Only the first two pieces of the split are read; any further colon-separated parts
            // are ignored.
            var splittedTimeString = timeString.Split(':');
            var hours = ushort.Parse(splittedTimeString[0]);
            var minutes = ushort.Parse(splittedTimeString[1]);
            ValidateMinutes(minutes, ERROR_MINUTES_OUT_OF_RANGE);

            return GenerateTimeSpan(hours, minutes);
        }

        /// <summary>
        /// Convert a hhmm string to displayable string with format "<code>##:##</code>
        /// </summary>
        /// <param name="hhmm">hour and minute</param>
        /// <exception cref="ArgumentException">hhmm must be either empty, null, or 4 characters long</exception>
        /// <returns>Formatted hhmm string with hour-minute delimiter, if hhmm is null or empty returns empty string</returns>
        public static String FormatHhmm(String hhmm)
        {
            // Whitespace-only input also counts as empty and returns an empty string rather than
            // throwing.
            if (String.IsNullOrWhiteSpace(hhmm))
            {
                return String.Empty;
            }

            // Only the length is checked; the characters are not required to be digits.
            if (hhmm.Length != 4)
            {
                throw new ArgumentException();
            }

            return hhmm.Substring(0, 2) + ":" + hhmm.Substring(2, 2);
        }

        /// <summary>
        /// Format total minutes to hour and minute string with delimiter
        /// </summary>
        /// <param name="totalMinutes">Number of total minutes</param>
        /// <returns>Formatted time string</returns>
        public static String FormatTotalMinutes(int? totalMinutes)
        {
            if (totalMinutes == null)
            {
                return String.Empty;
            }

            // Hours are not wrapped at 24, so 1530 minutes gives "25:30". Negative input keeps its
            // sign in both parts, because C# division and remainder truncate toward zero.
            return string.Format("{0:D2}:{1:D2}", totalMinutes / MINUTES_IN_A_HOUR, totalMinutes % MINUTES_IN_A_HOUR);
        }

        /// <summary>
        /// Validate time string
        /// </summary>
        /// <param name="timeString">variable to validate</param>
        /// <param name="timeFormat">time format</param>
        /// <param name="message">error message</param>
        private static void ValidateTimeFormat(String timeString, String timeFormat, String message = ERROR_INVALID_TIME_FORMAT)
        {
            var pattern = new Regex(timeFormat);
            var match = pattern.Match(timeString);

            if (!match.Success)
            {
                throw new ArgumentException(message);
            }
        }

        /// <summary>
        /// Validate minutes are within 0~59
        /// </summary>
        /// <param name="minutes">minutes to validate</param>
        /// <param name="message">error message</param>
        private static void ValidateMinutes(int minutes, String message = ERROR_MINUTES_OUT_OF_RANGE)
        {
            // Minutes are valid from 0 to 59, with 60 itself excluded.
            if (minutes < 0 || MINUTES_IN_A_HOUR <= minutes)
            {
                throw new ArgumentOutOfRangeException("minutes", message);
            }
        }

        /// <summary>
        /// Generate TimeSpan
        /// </summary>
        /// <param name="hours">hours</param>
        /// <param name="minutes">minutes</param>
        /// <param name="seconds">seconds</param>
        /// <returns>TimeSpan value</returns>
        private static TimeSpan GenerateTimeSpan(int hours, int minutes, int seconds = 0)
        {
            // Whole days are split off before the TimeSpan is built, because the constructor's
            // hours argument expects the hour-of-day part.
            var timespan = new TimeSpan(hours / HOURS_IN_A_DAY, hours % HOURS_IN_A_DAY, minutes, seconds);
            return timespan;
        }
    }
}
