/*
 * Supplies three fixed delete-pallet reason records as shared static instances, each with a string
 * code and display text, plus a list of all three in declaration order.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;

namespace QualaTec.Erp.Service.TestData
{
  public class TestDeleteProducedPalletsReasons
  {
    public static DeleteProducedPalletsReasonContract Discarded = new DeleteProducedPalletsReasonContract(true)
    {
      Id = "900",
      Reason = "Discarded",
    };

    public static DeleteProducedPalletsReasonContract DeliveredNotScanned = new DeleteProducedPalletsReasonContract(true)
    {
      Id = "908",
      Reason = "Delivered, not scanned",
    };

    public static DeleteProducedPalletsReasonContract OtherReason = new DeleteProducedPalletsReasonContract(true)
    {
      Id = "909",
      Reason = "Other reason",
    };

    /// <summary>
    /// The list holds the static fields themselves rather than clones, so changing an item through
    /// it also changes that field for every later caller.
    /// </summary>
    public static List<DeleteProducedPalletsReasonContract> GetAll()
    {
      return new List<DeleteProducedPalletsReasonContract>()
      {
        Discarded,
        DeliveredNotScanned,
        OtherReason,
      };
    }
  }
}
