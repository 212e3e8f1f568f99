/*
 * Converts a FreightDocumentLineBisonContract into a freight document line: RRN becomes LineNo,
 * ANTK becomes OrderQuantity, KOSL becomes TypeofParcel and GMA becomes Description, with no
 * conversion.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Freight
{
    public class FreightDocumentLineContract
    {
        public FreightDocumentLineContract(FreightDocumentLineBisonContract bisonContract)
        {
            LineNo = bisonContract.RRN;
            OrderQuantity = bisonContract.ANTK;
            TypeofParcel = bisonContract.KOSL;
            Description = bisonContract.GMA;
        }

        /// <summary>
        /// The default false makes the parameterless call throw; only true, used in tests, creates
        /// an empty line with LineNo 0 and OrderQuantity 0.
        /// </summary>
        public FreightDocumentLineContract(bool isUsedOnlyForTesting = false)
        {
            if( !isUsedOnlyForTesting ) throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        public int LineNo { get; set; }
        public string No { get; set; }
        public string Description { get; set; }
        public decimal OrderQuantity { get; set; }
        public string TypeofParcel { get; set; }
    }
}
