/*
 * Describes a pallet deletion request. ProducePalletDeleteContract holds an SSCC, a reason, an
 * optional date range and a vendor, and the mapping constructor of the Record-tagged
 * ProducePalletDeleteBisonContract receives them.
 */
using System;
using QualaTec.Auth.Contract.Attributes;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Post.Label
{
    public class ProducePalletDeleteContract
    {
        public string SSCC { get; set; }
        public string ReasonId { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public string VendorId { get; set; }
    }

    [SharedXmlRoot("Record")]
    public class ProducePalletDeleteBisonContract
    {
        public ProducePalletDeleteBisonContract()
        {
        }

        public ProducePalletDeleteBisonContract(ProducePalletDeleteContract contract)
        {
            SSCC = contract.SSCC;
            // FromDate and ToDate are nullable and become DATF and DATT through
            // BisonConvertHelper, so an open end of the range is passed on as the helper's value
            // for null.
            DATF = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.FromDate);
            DATT = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.ToDate);
            BORS = contract.ReasonId;
            LNR = contract.VendorId;
        }

        public string SSCC { get; set; }
        public string LNR { get; set; }
        public int DATF { get; set; }
        public int DATT { get; set; }
        public string BORS { get; set; }
    }
}
