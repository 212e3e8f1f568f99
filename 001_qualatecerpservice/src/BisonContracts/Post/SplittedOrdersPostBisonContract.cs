/*
 * Builds the payload for split orders. SplittedOrdersPostContract carries one vendor and a list of
 * order-and-line pairs. The mapping constructor copies the vendor into SLT_LNR and each pair into
 * a SplittedOrdersLinePostBisonContract with ANR and LINE.
 */
using System.Collections.Generic;
using QualaTec.Auth.Contract.Attributes;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
    [SharedXmlRoot("Record")]
    public class SplittedOrdersPostBisonContract
    {
        public SplittedOrdersPostBisonContract()
        {
            LINES = new List<SplittedOrdersLinePostBisonContract>();
        }

        public SplittedOrdersPostBisonContract(SplittedOrdersPostContract contract)
        {
            LINES = new List<SplittedOrdersLinePostBisonContract>();
            SLT_LNR = contract.VendorId;

            // Pairs keep their input order, and duplicates are copied as they are; a null Lines
            // list throws NullReferenceException.
            foreach (var line in contract.Lines)
            {
                LINES.Add(
                    new SplittedOrdersLinePostBisonContract
                    {
                        ANR = line.OrderId,
                        LINE = line.Line
                    });
            }
        }

        public string SLT_LNR { get; set; }
        [SharedXmlElement("Record")]
        public List<SplittedOrdersLinePostBisonContract> LINES { get; set; }
    }

    public class SplittedOrdersLinePostBisonContract
    {
        public string ANR { get; set; }
        public int LINE { get; set; }
    }

    public class SplittedOrdersLinePostContract
    {
        public string OrderId { get; set; }
        public int Line { get; set; }
    }

    public class SplittedOrdersPostContract
    {
        public SplittedOrdersPostContract()
        {
            // Lines starts empty, so the mapping loop runs zero times when a caller adds no pairs.
            Lines = new List<SplittedOrdersLinePostContract>();
        }

        public string VendorId { get; set; }
        public List<SplittedOrdersLinePostContract> Lines { get; set; }
    }
}
