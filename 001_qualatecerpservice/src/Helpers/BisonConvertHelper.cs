/*
 * Translates values between the integer and string codes used in Bison contracts and the service's
 * own enums, dates and times. Each method is an independent, stateless static mapping. Unknown
 * codes fall back to a None or All value rather than throwing, except in the integer date parser.
 * Dates travel as yyyyMMdd integers with 0 meaning no date, and times travel as HHmmss strings.
 */
using System;
using QualaTec.Erp.Service.BisonContracts.Fetch.Sync;
using QualaTec.Erp.Service.BisonContracts.Post;
using QualaTec.Erp.Service.Data;

namespace QualaTec.Erp.Service.Helpers
{
    public static class BisonConvertHelper
    {
        public static SalesRowStatus ConvertSalesRowType(int type)
        {
            // Only 0 and 9 are recognised; every other value, including negative ones, becomes
            // None.
            switch (type)
            {
                case 0:
                    return SalesRowStatus.Active;
                case 9:
                    return SalesRowStatus.Deleted;
                default:
                    return SalesRowStatus.None;
            }
        }

        public static CompanyType ConvertCompanyToType(int company)
        {
            // Company codes 10 and 60 are the only mapped values; anything else yields None.
            switch (company)
            {
                case 10:
                    return CompanyType.QualaTec;
                case 60:
                    return CompanyType.MiriTec;
                default:
                    return CompanyType.None;
            }
        }
        public static TransactionType ConvertTransactionType(string transaction)
        {
            // Matching is exact and case-sensitive, so "ib" or null falls through to None.
            switch (transaction)
            {
                case "IB":
                    return TransactionType.IB;
                case "FB":
                    return TransactionType.FB;
                default:
                    return TransactionType.None;
            }
        }

        /// <summary>
        /// If you get null or empty string back then something is wrong!
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string ConvertOrderTypeToBisonString(BisonOrderType type)
        {
            // None and any unlisted enum value both give an empty string, so an empty result
            // cannot tell them apart.
            switch (type)
            {
                case BisonOrderType.None:
                    return "";
                case BisonOrderType.ET:
                    return "ET";
                case BisonOrderType.ED:
                    return "ED";
                case BisonOrderType.KO:
                    return "KO";
                case BisonOrderType.IL:
                    return "IL";
                default:
                    return "";
            }
        }
        public static BisonOrderType ConvertBisonStringToBisonOrderType(string type)
        {
            // Inverse of ConvertOrderTypeToBisonString: the empty string, null and unknown codes
            // all map to None, so each named code round-trips unchanged.
            switch (type)
            {
                case "":
                    return BisonOrderType.None;
                case "ET":
                    return BisonOrderType.ET;
                case "ED":
                    return BisonOrderType.ED;
                case "KO":
                    return BisonOrderType.KO;
                case "IL":
                    return BisonOrderType.IL;
                default:
                    return BisonOrderType.None;
            }
        }
        public static string ConvertDeliveryTypeToBisonString(DeliveryType deliveryType)
        {
            // All shares the default branch, so it maps to "", which
            // ConvertBisonOrderTypeToDeliveryType turns back into All.
            switch (deliveryType)
            {
                case DeliveryType.ED:
                    return "ED";
                case DeliveryType.ET:
                    return "ET";
                case DeliveryType.IL:
                    return "IL";
                case DeliveryType.All:
                default:
                    return "";
            }
        }

        public static DeliveryType ConvertBisonOrderTypeToDeliveryType(string oType)
        {
            // Unlike the order-type parser, unrecognised codes map to All rather than a none
            // value, so "KO" becomes All.
            switch (oType)
            {
                case "ED":
                    return DeliveryType.ED;
                case "ET":
                    return DeliveryType.ET;
                case "IL":
                    return DeliveryType.IL;
                default:
                    return DeliveryType.All;
            }
        }
        public static DateTime ConvertBisonDateToDateTime(this int date)
        {
            // 0 marks a missing date and becomes DateTime.MinValue, matching the nullable overload
            // below, which writes 0 for null.
            if (date == 0)
            {
                return DateTime.MinValue;
            }
            string d = date.ToString();
            // The first four digits are the year, the next two the month and the last two the day.
            // An out-of-range month or day makes the DateTime constructor throw before the message
            // below is reached.
            if (d.Length == 8)
            {
                var year = int.Parse(d.Substring(0, 4));
                var month = int.Parse(d.Substring(4, 2));
                var day = int.Parse(d.Substring(6, 2));
                return new DateTime(year, month, day);
            }
            // Any other nonzero length, such as a seven-digit value, ends here.
            throw new Exception("Convert from Bison int to date failed: " + date);
        }
        public static int ConvertDateTimeToBisonDate(DateTime dateTime)
        {
            // Formats the date part as yyyyMMdd and parses it back, giving the eight-digit integer
            // that ConvertBisonDateToDateTime expects; the time of day is dropped.
            return int.Parse(dateTime.ToString("yyyyMMdd"));
        }
        public static int ConvertDateTimeToBisonDate(DateTime? dateTime)
        {
            // Null becomes 0, the same no-date marker that the reader turns into
            // DateTime.MinValue.
            if (!dateTime.HasValue)
            {
                return 0;
            }
            return ConvertDateTimeToBisonDate(dateTime.Value);
        }

        public static string ConvertBisonTimeToString(string bisonContractShipt)
        {
            if (string.IsNullOrEmpty(bisonContractShipt))
            {
                return "00:00:00";
            }
            // Any length other than six falls back to midnight. The contents are not checked, so
            // non-digit characters are copied through. For example, "143005" becomes "14:30:05".
            if (bisonContractShipt.Length != 6)
            {
                return "00:00:00";
            }
            return $"{bisonContractShipt.Substring(0, 2)}:{bisonContractShipt.Substring(2, 2)}:{bisonContractShipt.Substring(4, 2)}";
        }
        public static string ConvertTimeToBisonInt(DateTime time)
        {
            // Produces a six-character 24-hour HHmmss string, the shape that
            // ConvertBisonTimeToString reads back.
            return $"{time.ToString("HHmmss")}";
        }
        /// <summary>
        /// Add a - (dash) to the string after 6 numbers. Example: 1101112222 ==> 110111-2222
        /// </summary>
        /// <param name="bisonOrganisationNumber"></param>
        /// <returns></returns>
        public static string ConvertToOrganisationNumberString(string bisonOrganisationNumber)
        {
            // Null, empty and any length other than ten are returned unchanged, so numbers that
            // already contain a dash pass through as they are.
            if (!string.IsNullOrEmpty(bisonOrganisationNumber) && bisonOrganisationNumber.Length == 10)
            {
                return bisonOrganisationNumber.Substring(0, 6) + "-" + bisonOrganisationNumber.Substring(6, 4);
            }
            return bisonOrganisationNumber;
        }
    }
}
