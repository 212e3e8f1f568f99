/*
 * Maps an ArrangeFreightDocumentBisonContract onto readable property names, one to one with no
 * conversion, and supports cloning; the bool constructor gives an empty instance only when passed
 * true.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class ArrangeFreightDocumentContract : ICloneable
    {
        #region Constructor
        /// <summary>
        /// A null bisonContract fails with NullReferenceException on its first read.
        /// </summary>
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
		/// Should only be used with BisonContract
		/// </summary>
		public ArrangeFreightDocumentContract(bool isUsedOnlyForTesting = false)
        {
            if (isUsedOnlyForTesting == false)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }
        #endregion

		public string FreightDocumentNumber { get; set; }
		public string RowId { get; set; }
		public int Quantity { get; set; }
		public string ArticleId { get; set; }
		public string Description { get; set; }
		public int PalletQuantity { get; set; }

		/// <summary>
		/// MemberwiseClone is shallow, but each property is a string or int, so edits to the copy
		/// leave the original unchanged.
		/// </summary>
		public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
