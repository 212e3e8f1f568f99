/*
 * Maps a change to one transport booking line from TransportBookingUpdateContract onto the
 * Record-tagged TransportBookingUpdateBisonContract, copying order, line, article and quantity
 * without conversion.
 */
using QualaTec.Auth.Contract.Attributes;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
    [SharedXmlRoot("Record")]
    public class TransportBookingUpdateBisonContract
    {
        public TransportBookingUpdateBisonContract()
        {
        }

        public TransportBookingUpdateBisonContract(TransportBookingUpdateContract contract)
        {
            AID = contract.ArticleId;
            ANR = contract.OrderId;
            KVA = contract.Quantity;
            // OrderLine becomes POS; if OrderLine is never set, POS is sent as 0.
            POS = contract.OrderLine;
        }

        public string ANR { get; set; }
        public int KVA { get; set; }
        public string AID { get; set; }
        public int POS { get; set; }
    }

    public class TransportBookingUpdateContract
    {
        public int Quantity { get; set; }
        public string ArticleId { get; set; }
        public int OrderLine { get; set; }
        public string OrderId { get; set; }
    }
}
