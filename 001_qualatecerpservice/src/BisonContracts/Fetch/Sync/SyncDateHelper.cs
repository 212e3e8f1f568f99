using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Sync
{
    /// <summary>
    /// Used for syncronization between Bison arcade dates and Nav db dates
    /// </summary>
    public class SyncDateHelper
    {
        private const string DateFormat = "yyyyMMdd";
        private const string TimeFormat = "HHmmss";
        private const string DateAndTimeFormat = "yyyyMMddHHmmss";


        /// <summary>
        /// Specially made for Bison syncronization gfroms Nav -> Http-api -> Bison
        /// Converts DateTime to string. Like "20160122", If date does not have value or has value DateTime.MinValue = "0".
        /// </summary>
        public static string ConvertToDateString(DateTime? date)
        {
            // Null and MinValue both map to "0", the value ConvertToDate turns back into MinValue.
            if (!date.HasValue)
                return "0";
            if (date == DateTime.MinValue)
                return "0";

            return date.Value.ToString(DateFormat);
        }

        /// <summary>
        /// Specially made for Bison syncronization gfroms Nav -> Http-api -> Bison
        /// Converts DateTime to string. Like "083301", If date does not have value = "0".
        /// </summary>
        public static string ConvertToTimeString(DateTime? date)
        {
            // Only null gives "0". DateTime.MinValue yields "000000" here, unlike
            // ConvertToDateString.
            if (!date.HasValue)
                return "0";

            return date.Value.ToString(TimeFormat);
        }


        /// <summary>
        /// Specially made for Bison syncronization gfroms Nav -> Http-api -> Bison
        /// Converts DateTime to Hours, Minutes, Seconds. Returns true if date-time has any from zero
        /// </summary>
        public static bool AnyTimePart(DateTime? dateTime)
        {
            if (dateTime.HasValue)
            {
                // Milliseconds are not checked, so 00:00:00.500 counts as having no time part.
                if (dateTime.Value.Hour > 0 || dateTime.Value.Minute > 0 || dateTime.Value.Second > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Specially made for Bison syncronization from Bison -> API-http -> Nav
        /// bisonSyncDateString    a date in format "yyyyMMdd" or "0", if not set.
        /// bisonSyncTimeString    a time in fromat "HHmmss" or "0", if not set.     
        /// </summary>
        public static DateTime ConvertToDate(string bisonSyncDateString, string bisonSyncTimeString = null)
        {
            try
            {
                // Null and empty time strings are treated alike, which means date-only parsing.
                if (bisonSyncTimeString == null)
                    bisonSyncTimeString = string.Empty;

                // "0" wins over any time string, so ("0", "083000") still returns MinValue.
                if (bisonSyncDateString == "0")
                    return DateTime.MinValue;

                if (!string.IsNullOrEmpty(bisonSyncDateString) && string.IsNullOrEmpty(bisonSyncTimeString))
                {
                    return DateTime.ParseExact(bisonSyncDateString, DateFormat, null);
                }
                else if (!string.IsNullOrEmpty(bisonSyncDateString) && !string.IsNullOrEmpty(bisonSyncTimeString))
                {
                    //can be like "083657" (6) "83657" (5)
                    int bisonSyncTimeStringLength = bisonSyncTimeString.Length;
                    // The length is captured before the loop, so prepending inside it does not
                    // change the pad count. "0" becomes "000000", which is midnight. Strings
                    // longer than six digits are not trimmed and fail to parse.
                    if (bisonSyncTimeStringLength < TimeFormat.Length)
                    {
                        for (int i = 0; i < TimeFormat.Length - bisonSyncTimeStringLength; i++)
                        {
                            bisonSyncTimeString = "0" + bisonSyncTimeString; //"83657" -> "083657"
                        }
                    }

                    return DateTime.ParseExact(bisonSyncDateString + bisonSyncTimeString, DateAndTimeFormat, null);
                }
            }
            catch (Exception exception)
            {
                // Any parse failure is rethrown as a plain Exception whose message holds both
                // inputs and the original message.
                throw new Exception("Failed to convert to datetime! DateString: " + bisonSyncDateString + ", TimeString: " + bisonSyncTimeString + ",Error: " + exception.Message);
            }

            // Reached only when the date string is null or empty.
            return DateTime.MinValue;
        }
    }
}
