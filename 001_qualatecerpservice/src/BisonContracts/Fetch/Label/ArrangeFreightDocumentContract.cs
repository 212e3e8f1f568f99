/*
 * Maps a freight document row fetched from Bison into a named contract: PLN becomes
 * FreightDocumentNumber, KVA the quantity and APP the pallet quantity. Clone returns a shallow
 * copy through MemberwiseClone; since every property is a string or an int, changing a property on
 * the copy does not change the original.
 */
using QualaTec.Auth.Contract.SharedInterfaces;
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class ArrangeFreightDocumentBisonContract
    {
        public string FRNR { get; set; }
        public string PLN { get; set; }
        public string ROWID { get; set; }
        public string AID { get; set; }
        public string BEN { get; set; }
        public int APP { get; set; }
        public int KVA { get; set; }
    }

    public class ArrangeFreightDocumentContract : ISharedCloneable
    {
        public ArrangeFreightDocumentContract(ArrangeFreightDocumentBisonContract bisonContract)
        {
            FreightDocumentNumber = bisonContract.PLN;
            RowId = bisonContract.ROWID;
            Quantity = bisonContract.KVA;
            ArticleId = bisonContract.AID;
            Description = bisonContract.BEN;
            PalletQuantity = bisonContract.APP;
        }

        /// <summary>
        /// Throws unless isUsedOnlyForTesting is true, so a plain new call fails at run time; the
        /// test path leaves strings null and numbers zero.
        /// </summary>
        public ArrangeFreightDocumentContract(bool isUsedOnlyForTesting = false) { if (!isUsedOnlyForTesting) { throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!"); } }
     
        public string FreightDocumentNumber  { get; set; }

        public string RowId { get; set; }

        public int Quantity { get; set; }

        public string ArticleId { get; set; }

        public string Description { get; set; }

        public int PalletQuantity { get; set; }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
