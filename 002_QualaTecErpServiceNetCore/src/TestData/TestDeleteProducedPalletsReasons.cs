/*
 * Defines three fixed reasons for deleting produced pallets, with ids 900, 908 and 909, as test
 * data.
 */
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.TestData
{
    public class TestDeleteProducedPalletsReasons
    {
        public static DeleteProducedPalletsReasonContract Discarded = new DeleteProducedPalletsReasonContract(isUsedOnlyForTesting: true)
        {
            Id = "900",
            Reason = "Discarded"
        };

        public static DeleteProducedPalletsReasonContract DeliveredNotScanned = new DeleteProducedPalletsReasonContract(isUsedOnlyForTesting: true)
        {
            Id = "908",
            Reason = "Delivered, not scanned"
        };

        public static DeleteProducedPalletsReasonContract OtherReason = new DeleteProducedPalletsReasonContract(isUsedOnlyForTesting: true)
        {
            Id = "909",
            Reason = "Other reason"
        };

        /// <summary>
        /// Creates a new list on each call, in the order 900, 908, 909, but fills it with the same
        /// static instances, so edits to an entry show up in every later result.
        /// </summary>
        public static List<DeleteProducedPalletsReasonContract> GetAll()
        {
            var result = new List<DeleteProducedPalletsReasonContract>();

            result.Add(Discarded);
            result.Add(DeliveredNotScanned);
            result.Add(OtherReason);

            return result;

        }
    }
}
