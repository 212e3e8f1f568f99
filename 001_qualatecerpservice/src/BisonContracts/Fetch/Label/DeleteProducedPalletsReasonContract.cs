/*
 * Wraps a reason code for deleting produced pallets: BORS becomes Id and BORSX the reason text,
 * following the field formats described below. Clone returns a MemberwiseClone shallow copy.
 */
using QualaTec.Auth.Contract.SharedInterfaces;

// BORS:
// FORMAT: X5.
// ADK-alphanumeric. 
// Unique key.
//
// BORSX:
// X30.
// Alphanumeric. Not blank. 
// The definition of the reason code.

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class DeleteProducedPalletsReasonBisonContract
    {
        public string BORS { get; set; }

        public string BORSX { get; set; }
    }

    public class DeleteProducedPalletsReasonContract : ISharedCloneable
    {
        /// <summary>
        /// Values are copied exactly as received; the format rules in the header comment are not
        /// enforced here.
        /// </summary>
        public DeleteProducedPalletsReasonContract(DeleteProducedPalletsReasonBisonContract contract)
        {
            this.Id = contract.BORS;
            this.Reason = contract.BORSX;
        }

        /// <summary>
        /// Throws unless true is passed, which gives a test instance with null Id and Reason.
        /// </summary>
        public DeleteProducedPalletsReasonContract(bool isUsedOnlyForTesting = false) { if (!isUsedOnlyForTesting) { throw new System.Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!"); } }

        public string Id { get; set; }

        public string Reason { get; set; }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
