/*
 * Maps a FreightDocumentBisonContract onto a freight document with readable property names. Every
 * Bison field is copied as is, except SHIPD, which ConvertBisonDateToDateTime turns into
 * RequestedShipmentDate. The FR-prefixed fields fill the Sender properties and the TO-prefixed
 * fields fill the ShipTo properties, while FRNR and PLN go to two separate document number
 * properties.
 */
using System;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Freight
{
    public class FreightDocumentContract
    {
        /// <summary>
        /// Both FRNR and PLN are kept: FRNR lands in VoidPointerFreightDocumentNumber and PLN in
        /// FreightDocumentNumber, so callers must pick the right one. A null argument throws
        /// NullReferenceException on the first read.
        /// </summary>
        public FreightDocumentContract(FreightDocumentBisonContract bisonContract)
        {
            VoidPointerFreightDocumentNumber = bisonContract.FRNR;
            FreightDocumentNumber = bisonContract.PLN;
            ShipToName = bisonContract.TONAM;
            ShipToAddress = bisonContract.TOADR;
            ShipToCity = bisonContract.TOORT;
            ShipToPostCode = bisonContract.TOPNR;
            Sender = bisonContract.FRNAM;
            SenderAddress = bisonContract.FRADR;
            SenderCity = bisonContract.FRORT;
            SenderPostCode = bisonContract.FRPNR;
            RequestedShipmentDate = bisonContract.SHIPD.ConvertBisonDateToDateTime();
            // Pallet quantities stay decimal, so a fractional value such as 2.5 passes through
            // unrounded.
            QtyEURPallets = bisonContract.ANTEUR;
            QtyGreyPlasticPallets = bisonContract.ANTGREY;
            QtyPalletsOnTruck = bisonContract.ANTTRUCK;
            SenderNo = bisonContract.LNR;
            ShippingAgentCode = bisonContract.SHIPA;
            DispatcherName = bisonContract.SPED;
            Deleted = bisonContract.DEL;
            GoodsReceiversReference = bisonContract.GREF;
        }

        /// <summary>
        /// Calling it without arguments throws; tests pass true to get an empty instance.
        /// </summary>
        public FreightDocumentContract(bool isUsedOnlyForTesting = false)
        {
            if( !isUsedOnlyForTesting ) throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        public string VoidPointerFreightDocumentNumber { get; set; }
        public string FreightDocumentNumber { get; set; }
        public string ShipToName { get; set; }
        public string ShipToAddress { get; set; }
        public string ShipToCity { get; set; }
        public string ShipToPostCode { get; set; }
        public string SenderNo { get; set; }
        public string Sender { get; set; }
        public string SenderAddress { get; set; }
        public string SenderCity { get; set; }
        public string SenderPostCode { get; set; }
        public DateTime RequestedShipmentDate { get; set; }
        public decimal QtyEURPallets { get; set; }
        public decimal QtyGreyPlasticPallets { get; set; }
        public decimal QtyPalletsOnTruck { get; set; }
        public string ShippingAgentCode { get; set; }
        public string DispatcherName { get; set; }
        public bool Deleted { get; set; }
        public string GoodsReceiversReference { get; set; }
 
    }
}
