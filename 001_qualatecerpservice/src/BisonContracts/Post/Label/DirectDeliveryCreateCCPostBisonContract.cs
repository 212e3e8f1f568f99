/*
 * Builds the payload for creating a direct delivery. The mapping constructor turns
 * DirectDeliveryCreateCCPostContract and its list of DirectDeliveryCCRowPostContract rows into
 * DirectDeliveryCreateCCPostBisonContract. The header fields take short uppercase names, and each
 * row becomes a DirectDeliveryCCRowPostBisonContract item, a type the update payload in the same
 * namespace reuses. Both list-holding classes start with an empty list, so callers can add rows
 * without creating one first.
 */
using QualaTec.Auth.Contract.Attributes;
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Post.Label
{
    [SharedXmlRoot("Record")]
    public class DirectDeliveryCreateCCPostBisonContract
    {
        public DirectDeliveryCreateCCPostBisonContract()
        {
            // Starting with an empty list lets a parameterless instance be filled with rows
            // without ROWS being null.
            ROWS = new List<DirectDeliveryCCRowPostBisonContract>();
        }

        public DirectDeliveryCreateCCPostBisonContract(DirectDeliveryCreateCCPostContract contract)
        {
            ROWS = new List<DirectDeliveryCCRowPostBisonContract>();

            LNR = contract.VendorId;
            DAT = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.Date);
            ANT_HP = contract.Shelves;
            ANT_FL = contract.Extenders;
            KNR = contract.CustomerId;
            OTYP = contract.DeliveryType;

            // Rows keep their input order, and each output row is a new object, so changing the
            // source list later does not change ROWS. A null Rows list throws
            // NullReferenceException, and an empty one leaves ROWS empty. For example, two input
            // rows with Quantity 5 and 3 give two ROWS entries with KVA 5 and 3.
            foreach (var row in contract.Rows)
            {
                ROWS.Add(new DirectDeliveryCCRowPostBisonContract
                {
                    KVA = row.Quantity,
                    ROWID = row.RowId,
                    EIDS = row.BatchNumber
                });
            }
        }

        public string LNR { get; set; }
        public int DAT { get; set; }
        public int ANT_HP { get; set; }
        public int ANT_FL { get; set; }
        public string OTYP { get; set; }
        public string KNR { get; set; }
        /// <summary>
        /// Each row is tagged SharedXmlElement with the name Record, the same name the class uses
        /// for its root.
        /// </summary>
        [SharedXmlElement("Record")]
        public List<DirectDeliveryCCRowPostBisonContract> ROWS { get; set; }
    }

    public class DirectDeliveryCreateCCPostContract
    {
        public DirectDeliveryCreateCCPostContract()
        {
            // Initialising Rows here means the mapping constructor's loop sees an empty list
            // unless a caller sets Rows to null.
            Rows = new List<DirectDeliveryCCRowPostContract>();
        }

        public string VendorId { get; set; }
        public DateTime Date { get; set; }
        public int Shelves { get; set; }
        public int Extenders { get; set; }
        public string CustomerId { get; set; }
        public string DeliveryType { get; set; }
        public List<DirectDeliveryCCRowPostContract> Rows { get; set; }
    }

    public class DirectDeliveryCCRowPostContract
    {
        public string RowId { get; set; }
        public int Quantity { get; set; }
        public string BatchNumber { get; set; }
    }

    public class DirectDeliveryCCRowPostBisonContract
    {
        public string ROWID { get; set; }
        public int KVA { get; set; }
        public string EIDS { get; set; }
    }
}
