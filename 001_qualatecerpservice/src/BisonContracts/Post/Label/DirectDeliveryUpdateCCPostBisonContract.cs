/*
 * Builds the payload for updating a direct delivery. The constructor maps
 * DirectDeliveryUpdateCCPostContract onto DirectDeliveryUpdateCCPostBisonContract, reusing the
 * create payload's row types: DirectDeliveryCCRowPostContract for input rows and
 * DirectDeliveryCCRowPostBisonContract for output rows. Unlike create, it carries the delivery
 * identifier as VGN and has no customer or delivery type.
 */
using QualaTec.Auth.Contract.Attributes;
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Post.Label
{
    [SharedXmlRoot("Record")]
    public class DirectDeliveryUpdateCCPostBisonContract
    {
        public DirectDeliveryUpdateCCPostBisonContract()
        {
            ROWS = new List<DirectDeliveryCCRowPostBisonContract>();
        }

        public DirectDeliveryUpdateCCPostBisonContract(DirectDeliveryUpdateCCPostContract contract)
        {
            ROWS = new List<DirectDeliveryCCRowPostBisonContract>();

            LNR = contract.VendorId;
            DAT = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.Date);
            ANT_HP = contract.Shelves;
            ANT_FL = contract.Extenders;
            // CCID identifies which delivery is changed; it lands in VGN, the same property the
            // delete payload uses for it.
            VGN = contract.CCID;
            // Rows are copied in order, with Quantity to KVA, RowId to ROWID and BatchNumber to
            // EIDS. A null Rows list throws NullReferenceException, and an empty list leaves ROWS
            // empty.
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
        public string VGN { get; set; }
        [SharedXmlElement("Record")]
        public List<DirectDeliveryCCRowPostBisonContract> ROWS { get; set; }
    }

    public class DirectDeliveryUpdateCCPostContract
    {
        public DirectDeliveryUpdateCCPostContract()
        {
            Rows = new List<DirectDeliveryCCRowPostContract>();
        }

        public string VendorId { get; set; }
        public DateTime Date { get; set; }
        public int Shelves { get; set; }
        public int Extenders { get; set; }
        public string CCID { get; set; }
        public List<DirectDeliveryCCRowPostContract> Rows { get; set; }
    }
}
