/*
 * Maps a transport order request from TransportOrderContract onto the Record-tagged
 * TransportOrderBisonContract. The constructor copies customer, vendor, article, addresses, texts
 * and the two decimal quantities. It splits the delivery moment into SHIPD, from ToDate, and
 * SHIPT, from ToTime, using BisonConvertHelper.
 */
using QualaTec.Auth.Contract.Attributes;
using QualaTec.Erp.Service.Helpers;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Post.Transport
{
    [SharedXmlRoot("Record")]
    public class TransportOrderBisonContract
    {
        public TransportOrderBisonContract()
        {
        }

        public TransportOrderBisonContract(TransportOrderContract contract)
        {
            KNR = contract.CustomerId;
            LNR = contract.VendorId;
            AID = contract.Article;
            // QuantityPallets goes to KVA, while OrderQuantity goes to PPL further down; both stay
            // decimal.
            KVA = contract.QuantityPallets;
            EBNR = contract.ExternalDocumentNo;
            // EREF is not taken from the contract; every mapped instance gets the same fixed
            // value.
            EREF = "";
            FADID = contract.FromAddressCode;
            TADID = contract.ToAddressCode;
            PPL = contract.OrderQuantity;
            // Date and time come from two separate DateTime inputs, so the caller must fill both:
            // ToDate supplies SHIPD and ToTime supplies SHIPT.
            SHIPD = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.ToDate);
            SHIPT = BisonConvertHelper.ConvertTimeToBisonInt(contract.ToTime);
            OTXT = contract.Description;
            ATXT = contract.ArticleDescription;
        }

        public string KNR { get; set; }
        public string LNR { get; set; }
        public string AID { get; set; }
        public decimal KVA { get; set; }
        public string EBNR { get; set; }
        public string EREF { get; set; }
        public string FADID { get; set; }
        public string TADID { get; set; }
        public decimal PPL { get; set; }
        public int SHIPD { get; set; }
        public string SHIPT { get; set; }
        public string OTXT { get; set; }
        public string ATXT { get; set; }
    }

    public class TransportOrderContract
    {
        public string CustomerId { get; set; }
        public string VendorId { get; set; }
        public string ExternalDocumentNo { get; set; }
        public string Article { get; set; }
        public string Description { get; set; }
        public string FromAddressCode { get; set; }
        public string ToAddressCode { get; set; }
        public DateTime ToDate { get; set; }
        public DateTime ToTime { get; set; }
        public decimal OrderQuantity { get; set; }
        public decimal QuantityPallets { get; set; }
        public string ArticleDescription { get; set; }
    }
}
