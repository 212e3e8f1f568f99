/*
 * Builds the payload that joins purchase order lines into a customer order.
 * PurchaseOrdersToCustomerOrderPostContract holds the target order, a parked flag and a list of
 * PurchaseOrderLinePostContract lines. The mapping constructor copies the header and turns each
 * line into a PurchaseOrderLinePostBisonContract, converting its BisonOrderType to a string with
 * BisonConvertHelper.
 */
using QualaTec.Auth.Contract.Attributes;
using QualaTec.Erp.Service.Helpers;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
    [SharedXmlRoot("Record")]
    public class PurchaseOrdersToCustomerOrderPostBisonContract
    {
        public PurchaseOrdersToCustomerOrderPostBisonContract()
        {
            LINES = new List<PurchaseOrderLinePostBisonContract>();
        }

        public PurchaseOrdersToCustomerOrderPostBisonContract(PurchaseOrdersToCustomerOrderPostContract contract)
        {
            LINES = new List<PurchaseOrderLinePostBisonContract>();

            ANR = contract.CustomerOrderId;
            PARK = contract.Parked;

            // Lines are mapped in input order; a null Lines list throws NullReferenceException,
            // and an empty one gives an empty LINES.
            foreach (var line in contract.Lines)
            {
                LINES.Add(new PurchaseOrderLinePostBisonContract
                {
                    LNR = line.VendorId,
                    POS = line.LineNumber,
                    EDIPOS = line.EdiLineNumber,
                    OTYP = BisonConvertHelper.ConvertOrderTypeToBisonString(line.OrderType)
                });
            }
        }

        public string ANR { get; set; }
        public bool PARK { get; set; }
        /// <summary>
        /// Each line is tagged SharedXmlElement with the name Record, matching the root name of the
        /// class.
        /// </summary>
        [SharedXmlElement("Record")]
        public List<PurchaseOrderLinePostBisonContract> LINES { get; set; }
    }

    public class PurchaseOrderLinePostBisonContract
    {
        public string LNR { get; set; }
        public int POS { get; set; }
        public int EDIPOS { get; set; }
        public string OTYP { get; set; }
    }

    public class PurchaseOrderLinePostContract
    {
        public string VendorId { get; set; }
        public BisonOrderType OrderType { get; set; }
        public int LineNumber { get; set; }
        public int EdiLineNumber { get; set; }
    }

    public class PurchaseOrdersToCustomerOrderPostContract
    {
        public PurchaseOrdersToCustomerOrderPostContract()
        {
            // Lines starts empty, so a contract built without lines maps to an empty LINES instead
            // of throwing.
            Lines = new List<PurchaseOrderLinePostContract>();
        }

        public List<PurchaseOrderLinePostContract> Lines { get; set; }
        public bool Parked { get; set; }
        public string CustomerOrderId { get; set; }
    }
}
