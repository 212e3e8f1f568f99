/*
 * Maps a ForecastBisonContract onto readable names. LNR becomes VendorId, PRID becomes ForecastId,
 * and each week's WEEKn, PRGn, BOKn, ORDn and RSTn become Weekn, Forecastn, Bookedn, Orderedn and
 * Leftn, all copied as they are. Clone returns a shallow MemberwiseClone for ISharedCloneable. The
 * bool constructor is there for tests and throws without true.
 */
using QualaTec.Auth.Contract.SharedInterfaces;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class ForecastContract : ISharedCloneable
    {
        /// <summary>
        /// Copies all eighteen fields with no checks; a null argument throws on the first read.
        /// </summary>
        public ForecastContract(ForecastBisonContract bisonContract)
        {
            VendorId = bisonContract.LNR;
            ForecastId = bisonContract.PRID;
            ArticleDescription = bisonContract.BEN;
            Week1 = bisonContract.WEEK1;
            Week2 = bisonContract.WEEK2;
            Week3 = bisonContract.WEEK3;
            Forecast1 = bisonContract.PRG1;
            Forecast2 = bisonContract.PRG2;
            Forecast3 = bisonContract.PRG3;
            Booked1 = bisonContract.BOK1;
            Booked2 = bisonContract.BOK2;
            Booked3 = bisonContract.BOK3;
            Ordered1 = bisonContract.ORD1;
            Ordered2 = bisonContract.ORD2;
            Ordered3 = bisonContract.ORD3;
            Left1 = bisonContract.RST1;
            Left2 = bisonContract.RST2;
            Left3 = bisonContract.RST3;
        }

        /// <summary>
        /// ONLY FOR TESTING PURPOSE!!!
        /// Throws exception if normally used.
        /// </summary>
        public ForecastContract(bool isUsedOnlyForTesting = false)
        {
            // A plain new ForecastContract() binds here with false and throws.
            if (!isUsedOnlyForTesting)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }

        public string VendorId { get; set; }
        public string ForecastId { get; set; }
        public string ArticleDescription { get; set; }
        public int Week1 { get; set; }
        public int Forecast1 { get; set; }
        public int Booked1 { get; set; }
        public int Ordered1 { get; set; }
        public int Left1 { get; set; }
        public int Week2 { get; set; }
        public int Forecast2 { get; set; }
        public int Booked2 { get; set; }
        public int Ordered2 { get; set; }
        public int Left2 { get; set; }
        public int Week3 { get; set; }
        public int Forecast3 { get; set; }
        public int Booked3 { get; set; }
        public int Ordered3 { get; set; }
        public int Left3 { get; set; }

        /// <summary>
        /// All properties are int or string, so this shallow copy is fully independent of the
        /// original.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }

    }
}
