/*
 * Maps a ForecastPostResponseBisonContract for one week onto readable names, dropping the vendor
 * field LNR. It clones shallowly for ISharedCloneable.
 */
using QualaTec.Auth.Contract.SharedInterfaces;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class ForecastPostResponseContract : ISharedCloneable
    {
        /// <summary>
        /// LNR is not copied, so this contract carries no vendor id. A null argument throws on the
        /// first read.
        /// </summary>
        public ForecastPostResponseContract(ForecastPostResponseBisonContract bisonContract)
        {
            ForecastId = bisonContract.PRID;
            Week = bisonContract.WEEK;
            Forecast = bisonContract.PRG;
            Booked = bisonContract.BOK;
            Ordered = bisonContract.ORD;
            Left = bisonContract.RST;
        }

        /// <summary>
        /// ONLY FOR TESTING PURPOSE!!!
        /// Throws exception if normally used.
        /// </summary>
        public ForecastPostResponseContract(bool isUsedOnlyForTesting = false)
        {
            // new ForecastPostResponseContract() binds here with false and throws.
            if (!isUsedOnlyForTesting)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }

        public string ForecastId { get; set; }
        public int Week { get; set; }
        public int Forecast { get; set; }
        public int Booked { get; set; }
        public int Ordered { get; set; }
        public int Left { get; set; }

        /// <summary>
        /// Every property is an int or a string, so the shallow copy shares nothing mutable.
        /// </summary>
        public virtual object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
