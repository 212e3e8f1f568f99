/*
 * Builds a return shipment line contract from a ReturnShipmentBisonContract. The integer DATE is
 * converted into RequestedDeliveryDate through BisonConvertHelper, and quantities, amounts, units
 * and the return reason code are copied. The test-only constructor throws unless given true, and
 * Clone returns a member-by-member copy.
 */
using QualaTec.Erp.Service.Helpers;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class ReturnShipmentContract : ICloneable
    {
        public ReturnShipmentContract(ReturnShipmentBisonContract bisonContract)
        {
            RequestedDeliveryDate = BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.DATE);
            BuyFromVendorNo = bisonContract.LNR;
            LineNo = bisonContract.POS;
            Type = bisonContract.TYPE;
            No = bisonContract.AID;
            Description = bisonContract.BEN;
            Quantity = bisonContract.KVA;
            UnitOfMeasure = bisonContract.ENH;
            LineAmountLcy = bisonContract.RBE;
            UnitPriceLcy = bisonContract.APR;
            // ReturnReasonCode holds the raw ORSAK code as a string; it is not looked up against
            // any ReturnReasonContract here.
            ReturnReasonCode = bisonContract.ORSAK;
            OrderQtyShipped = bisonContract.SKVA;
            OrderUnitofMeasure = bisonContract.SENH;
        }

        /// <summary>
        /// The default argument is false, so the parameterless form throws. Only passing true
        /// returns an instance.
        /// </summary>
        public ReturnShipmentContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }

        public DateTime RequestedDeliveryDate { get; set; }
        public string BuyFromVendorNo { get; set; }
        public string DocumentNo { get; set; }
        public int LineNo { get; set; }
        public int Type { get; set; }
        public string No { get; set; }
        public string Description { get; set; }
        public decimal Quantity { get; set; }
        public string UnitOfMeasure { get; set; }
        public decimal LineAmountLcy { get; set; }        
        public decimal UnitPriceLcy { get; set; }
        public string ReturnReasonCode { get; set; }
        public decimal OrderQtyShipped { get; set; }
        public string OrderUnitofMeasure { get; set; }

        /// <summary>
        /// Shallow copy; with only strings, numbers and DateTime inside, changing the copy leaves
        /// the source as it was.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }

}
