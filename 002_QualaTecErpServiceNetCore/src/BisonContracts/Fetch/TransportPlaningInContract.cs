/*
 * Converts a TransportPlaningInBisonContract row into typed properties, copying the text and
 * quantity fields directly and turning the ANKT text into a TimeSpan. The mapping constructor is
 * the normal entry point; the bool constructor throws unless passed true, and then leaves every
 * property at its default.
 */
using System;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class TransportPlaningInContract
    {
        #region Constructor
        public TransportPlaningInContract(TransportPlaningInBisonContract bisonContract)
        {
            // A null bisonContract throws NullReferenceException here, before any property is set.
            VendorId = bisonContract.LNR;
            VendorName = bisonContract.LNAM;
            ExactQuantity = bisonContract.KVA;
            RoundedQuantity = bisonContract.KVA_AVR;
            // Null or empty ANKT becomes TimeSpan.Zero. Any other value goes through the helper to
            // TimeSpan.Parse, which throws if that text is not a valid time span and so fails the
            // whole construction.
            ArrivalTime = String.IsNullOrEmpty(bisonContract.ANKT) ? TimeSpan.Zero : TimeSpan.Parse(BisonConvertHelper.ConvertBisonTimeToString(bisonContract.ANKT));
            VendorCity = bisonContract.LORT;
            CustomerCity = bisonContract.KORT;
            CustomerId = bisonContract.KNR;
            CustomerName = bisonContract.KNAM;
            OrderType = bisonContract.OTYP;
        }
        /// <summary>
        /// Should only be used with BisonContract
        /// </summary>
        public TransportPlaningInContract(bool isUsedOnlyForTesting = false)
        {
            if (isUsedOnlyForTesting == false)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }
        #endregion
        public string VendorId { get; set; }
        public string VendorName { get; set; }
        public string VendorCity { get; set; }
        public double ExactQuantity { get; set; }
        public int RoundedQuantity { get; set; }
        public TimeSpan ArrivalTime { get; set; }
        public string CustomerCity { get; set; }
        public string CustomerName { get; set; }
        public string OrderType { get; set; }
        public string CustomerId { get; set; }
    }
}
