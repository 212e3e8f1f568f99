/*
 * Converts between the ERP's packed formats and .NET values: integer dates written as yyyyMMdd
 * digits to and from DateTime, six-character time strings to and from colon-separated text, and
 * ten-character organisation numbers to a hyphenated form. All methods are static and share no
 * state.
 */
using System;

namespace QualaTec.Erp.Service.Helpers
{
    public class BisonConvertHelper
    {
        /// <summary>
        /// Zero means no date and becomes DateTime.MinValue. Any other value is turned into its
        /// decimal digits, which are cut into four year digits, two month digits and two day
        /// digits.
        /// </summary>
        public static DateTime ConvertBisonDateToDateTime(int date)
        {
            if (date == 0)
            {
                return DateTime.MinValue;
            }

            var dateString = date.ToString();
            // Any other digit count, such as a negative or seven-digit value, falls through to the
            // exception. A month or day outside the calendar makes the DateTime constructor throw
            // instead.
            if (dateString.Length == 8)
            {
                var yearString = dateString.Substring(0, 4);
                var year = int.Parse(yearString);
                var monthString = dateString.Substring(4, 2);
                var month = int.Parse(monthString);
                var dayString = dateString.Substring(6, 2);
                var day = int.Parse(dayString);

                return new DateTime(year, month, day);
            }

            throw new Exception("Convert from Bison int to date failed: " + date.ToString());
        }

        public static int ConvertDateTimeToBisonDate(DateTime dateTime)
        {
            return int.Parse(dateTime.ToString("yyyyMMdd"));
        }

        public static int ConvertDateTimeToBisonDate(DateTime? dateTime)
        {
            // Null maps to 0, which is the value ConvertBisonDateToDateTime reads back as
            // DateTime.MinValue.
            if (!dateTime.HasValue)
            {
                return 0;
            }

            return ConvertDateTimeToBisonDate(dateTime.Value);
        }

        public static string ConvertBisonTimeToString(string bisonContractShipt)
        {
            // For example "093015" becomes "09:30:15", and any other length gives an empty string.
            if (bisonContractShipt.Length != 6)
            {
                return string.Empty;
            }

            return string.Format("{0}:{1}:{2}", bisonContractShipt.Substring(0, 2), bisonContractShipt.Substring(2, 2),
                                 bisonContractShipt.Substring(4, 2));
        }

        public static string ConvertTimeToBisonInt(DateTime time)
        {
            // The hours are written in 24-hour form and returned as digits in a string, so
            // 14:05:09 becomes "140509".
            return string.Format("{0}", time.ToString("HHmmss"));
        }

        public static string ConvertToOrganisationNumberString(string bisonOrganisationNumber)
        {
            // For example "1234567890" becomes "123456-7890", while null, empty and other lengths
            // come back unchanged.
            if (!string.IsNullOrEmpty(bisonOrganisationNumber))
            {
                if (bisonOrganisationNumber.Length == 10)
                {
                    return bisonOrganisationNumber.Substring(0, 6) + "-" + bisonOrganisationNumber.Substring(6, 4);
                }
            }

            return bisonOrganisationNumber;
        }
    }
}
