/*
 * Builds an Srs freight document from an SrsFreightDocumentBisonContract. Field values are copied
 * unchanged except SHIPD, which ConvertBisonDateToDateTime turns into RequestedShipmentDate.
 * FR-prefixed fields fill the Sender properties and TO-prefixed fields fill the ShipTo properties,
 * while FRNR, FRTP, EBNR and KLNR become FreightDocumentNumber, FreightDocumentType,
 * YourOrderNumber and ToId.
 */
using System;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Freight
{
    public class SrsFreightDocumentContract
    {
        /// <summary>
        /// Unlike FreightDocumentContract, the grey pallet count arrives as an int, so an ANT_GP of
        /// 3 gives a QtyGreyPlasticPallets of 3 and fractions cannot occur. A null argument fails
        /// with NullReferenceException.
        /// </summary>
        public SrsFreightDocumentContract(SrsFreightDocumentBisonContract bisonContract)
        {
            FreightDocumentNumber = bisonContract.FRNR;
            ShipToName = bisonContract.TONAM;
            ShipToAddress = bisonContract.TOADR;
            ShipToCity = bisonContract.TOORT;
            ShipToPostCode = bisonContract.TOPNR;
            Sender = bisonContract.FRNAM;
            SenderAddress = bisonContract.FRADR;
            SenderCity = bisonContract.FRORT;
            SenderPostCode = bisonContract.FRPNR;
            RequestedShipmentDate = bisonContract.SHIPD.ConvertBisonDateToDateTime();
            QtyGreyPlasticPallets = bisonContract.ANT_GP;
            ToId = bisonContract.KLNR;
            Deleted = bisonContract.DEL;
            FreightDocumentType = bisonContract.FRTP;
            YourOrderNumber = bisonContract.EBNR;
        }

        public int ToId { get; set; }
        public string YourOrderNumber { get; set; }
        public string FreightDocumentType { get; set; }

        /// <summary>
        /// Throws for the default false; tests call it with true.
        /// </summary>
        public SrsFreightDocumentContract(bool isUsedOnlyForTesting = false)
        {
            if( !isUsedOnlyForTesting ) throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        public string FreightDocumentNumber { get; set; }
        public string ShipToName { get; set; }
        public string ShipToAddress { get; set; }
        public string ShipToCity { get; set; }
        public string ShipToPostCode { get; set; }
        public string Sender { get; set; }
        public string SenderAddress { get; set; }
        public string SenderCity { get; set; }
        public string SenderPostCode { get; set; }
        public DateTime RequestedShipmentDate { get; set; }
        public int QtyGreyPlasticPallets { get; set; }
        public bool Deleted { get; set; }
    }
}
