/*
 * Maps a ProductionLineBisonContract row one to one into named properties, with no type
 * conversion. ShipmentDate stays the raw BLTI int, and the weight fields stay strings. The
 * parameterless constructor succeeds only when passed true.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class ProductionLineContract
    {
        /// <summary>
        /// bisonContract must be non-null. Nothing is validated, so a zero or negative KVA, APP or
        /// EIDSS is copied as it is.
        /// </summary>
        public ProductionLineContract(ProductionLineBisonContract bisonContract)
        {
            VendorId = bisonContract.LNR;
            OrderId = bisonContract.ANR;
            OrderLine = bisonContract.POS;
            ArticleId = bisonContract.AID;
            ArticleDescription = bisonContract.BEN;
            OrderQuantity = bisonContract.KVA;
            PackType = bisonContract.LEH;
            WeightPer = bisonContract.STFP;
            WeightPerPallet = bisonContract.STFPXKVA;
            ShipmentDate = bisonContract.BLTI;
            Dispatcher = bisonContract.SPED;
            DeliveryType = bisonContract.OTYP;
            OrderType = bisonContract.OTYP;
            StartBatchNumber = bisonContract.EIDSS;
            CustomerId = bisonContract.KNR;
            CustomerName = bisonContract.KNAM;
            QuantityPerPallet = bisonContract.APP;
            LabelNumber = bisonContract.LBLT;
            SsccNumber = bisonContract.SCCT;
        }

        /// <summary>
        /// Declared apart from the other properties but filled the same way, straight from SCCT.
        /// </summary>
        public int SsccNumber { get; set; }

        /// <summary>
        /// Throws unless passed true. With true, numbers are 0 and strings are null.
        /// </summary>
        public ProductionLineContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }
        
        public string VendorId { get; set; }

        public string OrderId { get; set; }

        public int OrderLine { get; set; }

        public string ArticleId { get; set; }

        public string ArticleDescription { get; set; }

        public int OrderQuantity { get; set; }

        public string PackType { get; set; }

        public string WeightPer { get; set; }

        public string WeightPerPallet { get; set; }

        /// <summary>
        /// An int, unlike the DateTime ShipmentDate on the label-order contracts, so callers must
        /// interpret the BLTI value themselves.
        /// </summary>
        public int ShipmentDate { get; set; }

        public string Dispatcher { get; set; }

        public string DeliveryType { get; set; }

        public string OrderType { get; set; }

        public int StartBatchNumber { get; set; }

        public string CustomerId { get; set; }

        public string CustomerName { get; set; }

        public int QuantityPerPallet { get; set; }

        public int LabelNumber { get; set; }
    }
}
