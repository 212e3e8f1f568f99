/*
 * Wraps a DeleteProducedPalletsReasonBisonContract as an Id and Reason pair that can be cloned;
 * the bool constructor throws unless passed true, which is the only way to get an empty instance.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class DeleteProducedPalletsReasonContract : ICloneable
    {
        #region Constructor
        public DeleteProducedPalletsReasonContract(DeleteProducedPalletsReasonBisonContract contract)
        {
            Id = contract.BORS;
            Reason = contract.BORSX;
        }
		public DeleteProducedPalletsReasonContract(bool isUsedOnlyForTesting = false)
        {
            if (isUsedOnlyForTesting == false)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }
        #endregion

		public string Id { get; set; }
		public string Reason { get; set; }
		/// <summary>
		/// Shallow copy; both properties are strings, so the clone is independent of the original.
		/// </summary>
		public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
