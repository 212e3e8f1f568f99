/*
 * Exposes the seven price-calculation inputs of a PriceCalculationNumbersBisonContract under
 * descriptive names. Each value is copied without conversion or rounding, so the decimal amounts
 * keep their full precision and the types match the source one to one.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class PriceCalculationNumbersContract
    {
        /// <summary>
        /// bisonContract must be non-null. No value is validated, so a zero or negative amount or
        /// count passes through exactly as given.
        /// </summary>
        public PriceCalculationNumbersContract(PriceCalculationNumbersBisonContract bisonContract)
        {
            FreightCostPerPallet = bisonContract.FKPP;
            SalesDeduction = bisonContract.FAVG;
            QuantityPerPallet = bisonContract.APP;
            QuantityPerPackage = bisonContract.APF;
            FromSweden = bisonContract.FSM;
            CustomerBonus = bisonContract.BON;
            FuelSurcharge = bisonContract.DMT;
        }
        /// <summary>
        /// Throws unless passed true. With true, every amount and count is 0 and FromSweden is
        /// false.
        /// </summary>
        public PriceCalculationNumbersContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }

        public decimal FreightCostPerPallet { get; set; }
        public decimal SalesDeduction { get; set; }
        public int QuantityPerPallet { get; set; }
        public int QuantityPerPackage { get; set; }
        public bool FromSweden { get; set; }
        public decimal CustomerBonus { get; set; }
        public decimal FuelSurcharge { get; set; }
    }
}
