/*
 * Maps a direct-delivery booking request from DirectDeliveryBookCCPostContract onto the
 * Record-tagged DirectDeliveryBookCCPostBisonContract. Vendor and customer strings are copied as
 * they are, and the DateTime is turned into an int by BisonConvertHelper.
 */
using QualaTec.Auth.Contract.Attributes;
using System;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Post.Label
{
    [SharedXmlRoot("Record")]
    public class DirectDeliveryBookCCPostBisonContract
    {
        public DirectDeliveryBookCCPostBisonContract()
        {
        }

        public DirectDeliveryBookCCPostBisonContract(DirectDeliveryBookCCPostContract contract)
        {
            LNR = contract.VendorId;
            // Date is a non-nullable DateTime, so DAT is always computed from a real value and
            // never from null.
            DAT = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.Date);
            KNR = contract.CustomerId;
        }

        public string LNR { get; set; }
        public string KNR { get; set; }
        public int DAT { get; set; }
    }

    public class DirectDeliveryBookCCPostContract
    {
        public string VendorId { get; set; }
        public string CustomerId { get; set; }
        public DateTime Date { get; set; }
    }
}
