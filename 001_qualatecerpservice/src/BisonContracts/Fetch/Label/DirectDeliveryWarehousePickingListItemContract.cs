/*
 * Maps one inbound goods-receipt row from Bison into a contract with readable names. Fields are
 * copied across as they are, with BLTI turned into DeliveryDate by BisonConvertHelper and APP kept
 * as the per-pallet quantity. Unlike the outbound picking item it has no customer fields, and its
 * warehouse name comes from LSTBEN.
 */
using QualaTec.Erp.Service.Helpers;
using System;
using System.Linq;

//Its inbound (incoming contracts from vendors, are shown differently in a separated list). Window name = Product goods in, North scandanavian ie Goods recipt.

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class DirectDeliveryWarehousePickingListItemBisonContract
    {
        public int EIDS { get; set; }

        public int KVA { get; set; }

        public string ROWID { get; set; }

        public string AID { get; set; }

        public int KV1 { get; set; }

        public string LNR { get; set; }

        public int BLTI { get; set; }

        public string LST { get; set; }

        public int APP { get; set; }

        public string ENHO { get; set; }

        public string BEN { get; set; }

        public string LSTBEN { get; set; }
    }

    public class DirectDeliveryWarehousePickingListItemContract
    {
        /// <summary>
        /// A null argument throws on the first read; KVA and KV1 go to separate properties,
        /// Quantity and QuantityOnOrder.
        /// </summary>
        public DirectDeliveryWarehousePickingListItemContract(DirectDeliveryWarehousePickingListItemBisonContract bisonContract)
        {
            RowId = bisonContract.ROWID;
            ArticleId = bisonContract.AID;
            ArticleDescription = bisonContract.BEN;
            Quantity = bisonContract.KVA;
            PackTypeShort = bisonContract.ENHO;
            VendorId = bisonContract.LNR;
            BatchNumber = bisonContract.EIDS;
            QuantityOnOrder = bisonContract.KV1;
            // An exception from the date conversion leaves the constructor, so no partly built
            // contract is returned.
            DeliveryDate = BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.BLTI);

            WarehouseId = bisonContract.LST;
            WarehouseName = bisonContract.LSTBEN;
            // APP is copied as an integer with no check, so a zero from Bison stays zero.
            QuantityPerPallet = bisonContract.APP;
        }

        public int QuantityPerPallet { get; set; }

        public string WarehouseName { get; set; }

        public string WarehouseId { get; set; }

        public DateTime DeliveryDate { get; set; }

        /// <summary>
        /// Throws unless true is passed; the test instance has null strings and zero numbers.
        /// </summary>
        public DirectDeliveryWarehousePickingListItemContract(bool isUsedOnlyForTesting = false) { if (!isUsedOnlyForTesting) { throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!"); } }

        public string RowId { get; set; }

        public string ArticleId { get; set; }

        public int Quantity { get; set; }

        public string PackTypeShort { get; set; }

        public string VendorId { get; set; }

        public string ArticleDescription { get; set; }
       
        public int QuantityOnOrder { get; set; }

        public int BatchNumber { get; set; }
    }
}
