/*
 * Maps a dispatcher assignment from VendorDispatcherManagementPostContract onto the Record-tagged
 * VendorDispatcherManagementPostBisonContract. The constructor copies dispatcher, article,
 * quantity, vendor, row and order as they are and converts Date into the int DAT with
 * BisonConvertHelper.
 */
using QualaTec.Auth.Contract.Attributes;
using QualaTec.Erp.Service.Helpers;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
    [SharedXmlRoot("Record")]
    public class VendorDispatcherManagementPostBisonContract
    {
        public VendorDispatcherManagementPostBisonContract(VendorDispatcherManagementPostContract contract)
        {
            SPED = contract.DispatcherCode;
            DAT = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.Date);
            AID = contract.ArticleId;
            KVA = contract.Quantity;
            LNR = contract.VendorId;
            // RowNumber and OrderId go to POS and ANR, the same pair of names the transport
            // booking update uses for an order line.
            POS = contract.RowNumber;
            ANR = contract.OrderId;
        }

        public VendorDispatcherManagementPostBisonContract()
        {
        }

        public string ANR { get; set; }
        public int POS { get; set; }
        public string AID { get; set; }
        public int KVA { get; set; }
        public string LNR { get; set; }
        public string SPED { get; set; }
        public int DAT { get; set; }
    }

    public class VendorDispatcherManagementPostContract
    {
        public string DispatcherCode { get; set; }
        public DateTime Date { get; set; }
        public string VendorId { get; set; }
        public string OrderId { get; set; }
        public int RowNumber { get; set; }
        public string ArticleId { get; set; }
        public int Quantity { get; set; }
    }
}
