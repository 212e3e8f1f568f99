/*
 * Maps one outbound picking-list row fetched from Bison into a contract with readable property
 * names. The constructor copies each Bison field it uses straight across, except the delivery
 * date, which BisonConvertHelper turns from the integer BLTI into a DateTime. Strings are not
 * altered, so null or empty values pass through unchanged.
 */
using QualaTec.Erp.Service.Helpers;
using System;

//Its outbound orders/invoices that is shown in “Product goods out” application. 

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class DirectDeliveryPickingListItemBisonContract
    {
        public string ROWID { get; set; }

        public string AID { get; set; }

        public int KVA { get; set; }

        public string ENHO { get; set; }

        public string LNR { get; set; }

        public string KNR { get; set; }

        public string NAMN { get; set; }

        public string BEN { get; set; }

        public int EIDS { get; set; }

        public string STORE { get; set; }

        public int KV1 { get; set; }

        public string OTYP { get; set; }

        public string ADID { get; set; }

        public int BLTI { get; set; }

        public string EREF { get; set; }

        public string LST { get; set; }

        public string LST_BEN { get; set; }
    }

    public class DirectDeliveryPickingListItemContract
    {
        /// <summary>
        /// The argument must not be null, since every field is read from it; KNR and NAMN identify
        /// the customer, LNR the vendor and ADID the delivery address.
        /// </summary>
        public DirectDeliveryPickingListItemContract(DirectDeliveryPickingListItemBisonContract bisonContract)
        {
            RowId = bisonContract.ROWID;
            ArticleId = bisonContract.AID;
            ArticleDescription = bisonContract.BEN;
            Quantity = bisonContract.KVA;
            PackTypeShort = bisonContract.ENHO;
            VendorId = bisonContract.LNR;
            Store = bisonContract.STORE;
            BatchNumber = bisonContract.EIDS;
            // KVA fills Quantity and KV1 fills QuantityOnOrder; the two are kept apart and not
            // combined here.
            QuantityOnOrder = bisonContract.KV1;
            DeliveryType = bisonContract.OTYP;
            CustomerId = bisonContract.KNR;
            CustomerName = bisonContract.NAMN;
            DeliveryAdressId = bisonContract.ADID;
            // An exception thrown by the date conversion propagates out of the constructor, so no
            // contract is returned.
            DeliveryDate = BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.BLTI);
            YourReference = bisonContract.EREF;

            // Warehouse id and name come from LST and LST_BEN, the underscore spelling, which
            // differs from LSTBEN on the inbound item.
            WarehouseId = bisonContract.LST;
            WarehouseName = bisonContract.LST_BEN;
        }

        public string WarehouseName { get; set; }

        public string WarehouseId { get; set; }
        public string YourReference { get; set; }

        public DateTime DeliveryDate { get; set; }

        /// <summary>
        /// Throws unless true is passed; the test instance has null strings, zero numbers and
        /// DeliveryDate at the DateTime default.
        /// </summary>
        public DirectDeliveryPickingListItemContract(bool isUsedOnlyForTesting = false) { if (!isUsedOnlyForTesting) { throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!"); } }

        public string RowId { get; set; }

        public string ArticleId { get; set; }

        public int Quantity { get; set; }

        public string PackTypeShort { get; set; }

        public string VendorId { get; set; }

        public string CustomerId { get; set; }

        public string CustomerName { get; set; }

        public string ArticleDescription { get; set; }
        public int BatchNumber { get; set; }

        public string Store { get; set; }

        public string DeliveryAdressId { get; set; }

        public int QuantityOnOrder { get; set; }

        public string DeliveryType { get; set; }
    }
}
