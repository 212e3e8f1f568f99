/*
 * Carries the order to remove: the mapping constructor of the Record-tagged
 * TransportBookingDeleteBisonContract copies TransportBookingDeleteContract.OrderId into ANR. The
 * parameterless constructor leaves ANR null.
 */
using QualaTec.Auth.Contract.Attributes;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
    [SharedXmlRoot("Record")]
    public class TransportBookingDeleteBisonContract
    {
        public TransportBookingDeleteBisonContract()
        {
        }

        public TransportBookingDeleteBisonContract(TransportBookingDeleteContract contract)
        {
            ANR = contract.OrderId;
        }

        public string ANR { get; set; }
    }

    public class TransportBookingDeleteContract
    {
        public string OrderId { get; set; }
    }
}
