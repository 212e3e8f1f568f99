/*
 * Maps a produced pallet from ProductionPalletPostContract onto the Record-tagged
 * ProductionPalletPostBisonContract, copying order line, vendor, quantity, batch number and SSCC
 * without conversion.
 */
using QualaTec.Auth.Contract.Attributes;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
    [SharedXmlRoot("Record")]
    public class ProductionPalletPostBisonContract
    {
        public ProductionPalletPostBisonContract(ProductionPalletPostContract contract)
        {
            // Unlike the pre-production pallet payload, POS is filled here from OrderLine, and
            // there is no article field.
            POS = contract.OrderLine;
            LNR = contract.VendorId;
            KVA = contract.Quantity;
            EIDS = contract.BatchNumber;
            SSCC = contract.Sscc;
        }

        public ProductionPalletPostBisonContract()
        {
        }

        public int POS { get; set; }
        public string LNR { get; set; }
        public int KVA { get; set; }
        public int EIDS { get; set; }
        public string SSCC { get; set; }
    }

    public class ProductionPalletPostContract
    {
        public int OrderLine { get; set; }
        public string VendorId { get; set; }
        public int Quantity { get; set; }
        public int BatchNumber { get; set; }
        public string Sscc { get; set; }
    }

}
