/*
 * Maps a transport booking request from TransportBookingCreateContract onto the Record-tagged
 * TransportBookingCreateBisonContract. The constructor copies quantity, customer and article and
 * converts ShipmentDate and Time through BisonConvertHelper into SHIPD and SHIPT. It spreads the
 * pickup and delivery details over two groups of three properties.
 */
using QualaTec.Auth.Contract.Attributes;
using QualaTec.Erp.Service.Helpers;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
    [SharedXmlRoot("Record")]
    public class TransportBookingCreateBisonContract
    {
        public TransportBookingCreateBisonContract()
        {
        }

        public TransportBookingCreateBisonContract(TransportBookingCreateContract contract)
        {
            PPL = contract.Quantity;
            SHIPD = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.ShipmentDate);
            // Time is its own DateTime, separate from ShipmentDate, so the shipment moment is
            // assembled from two inputs.
            SHIPT = BisonConvertHelper.ConvertTimeToBisonInt(contract.Time);
            KNR = contract.CustomerId;
            AID = contract.ArticleId;
            // Pickup name, address and city fill AAD1, AAD2 and AORT; the delivery counterparts
            // fill MAD1, MAD2 and MORT in the same order.
            AAD1 = contract.PickupName;
            AAD2 = contract.PickupAddress;
            AORT = contract.PickupCity;
            MAD1 = contract.DeliveryName;
            MAD2 = contract.DeliveryAddress;
            MORT = contract.DeliveryCity;
        }

        public string KNR { get; set; }
        public int SHIPD { get; set; }
        public string SHIPT { get; set; }
        public int PPL { get; set; }
        public string AID { get; set; }
        public string MAD1 { get; set; }
        public string MAD2 { get; set; }
        public string MORT { get; set; }
        public string AAD1 { get; set; }
        public string AAD2 { get; set; }
        public string AORT { get; set; }
    }

    public class TransportBookingCreateContract
    {
        public int Quantity { get; set; }
        public string CustomerId { get; set; }
        public string ArticleId { get; set; }
        public DateTime ShipmentDate { get; set; }
        public string PickupAddress { get; set; }
        public string PickupCity { get; set; }
        public string DeliveryAddress { get; set; }
        public string DeliveryCity { get; set; }
        public string PickupName { get; set; }
        public string DeliveryName { get; set; }
        public DateTime Time { get; set; }
    }
}
