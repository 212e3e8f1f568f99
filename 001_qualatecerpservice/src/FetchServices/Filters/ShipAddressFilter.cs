/*
 * Always sends both the customer and code parameters; a null value leaves its parameter empty, as
 * in "&ADID=".
 */
namespace QualaTec.Erp.Service.FetchServices.Filters
{
    public class ShipAddressFilter
    {
        public string CustomerId { get; set; }
        public string Code { get; set; }

        public override string ToString()
        {
            return
                string.Empty +
                "&SLT_KNR=" + CustomerId +
                "&ADID=" + Code;
        }
    }
}
