/*
 * Turns a pallet SSCC row from Bison into a contract holding the SSCC code, the article id and the
 * quantity taken from KVA. Clone gives a shallow copy via MemberwiseClone.
 */
using QualaTec.Auth.Contract.SharedInterfaces;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class ArrangePalletSsccBisonContract
    {
        public string SSCC { get; set; }
        public string AID { get; set; }
        public int KVA { get; set; }
        public string BEN { get; set; }
    }

    public class ArrangePalletSsccContract : ISharedCloneable
    {
        public ArrangePalletSsccContract(ArrangePalletSsccBisonContract bisonContract)
        {
            Sscc = bisonContract.SSCC;
            ArticleId = bisonContract.AID;
            Quantity = bisonContract.KVA;
        }

        /// <summary>
        /// A plain call throws; pass true for a test instance with null strings and a zero
        /// quantity.
        /// </summary>
        public ArrangePalletSsccContract(bool isUsedOnlyForTesting = false) { if (!isUsedOnlyForTesting) { throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!"); } }

        public string Sscc { get; set; }

        public string ArticleId { get; set; }

        public int Quantity { get; set; }

        /// <summary>
        /// Every property is a string or an int, so the copy can be changed without affecting the
        /// original.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
