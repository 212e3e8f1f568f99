/*
 * Builds a ship address from a ShipAddressBisonContract by copying each Bison field one-to-one
 * into a readable property, for example PNR into PostCode and KNR into CustomerNo; no value is
 * converted, trimmed or checked.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Address
{
    public class ShipAddressContract
    {
        /// <summary>
        /// A null bisonContract throws NullReferenceException on the first property read.
        /// </summary>
        public ShipAddressContract(ShipAddressBisonContract bisonContract)
        {
            Id = bisonContract.ADID;
            Name = bisonContract.AD1;
            Address = bisonContract.AD2;
            Address2 = bisonContract.AD3;
            PostCode = bisonContract.PNR;
            City = bisonContract.ORT;
            Phone = bisonContract.TEL;
            CustomerNo = bisonContract.KNR;
        }

        /// <summary>
        /// The flag defaults to false, so new ShipAddressContract() throws; only new
        /// ShipAddressContract(true) yields an instance, with every property null.
        /// </summary>
        public ShipAddressContract(bool isUsedOnlyForTesting = false)
        {
            if( !isUsedOnlyForTesting ) throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        public string Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Address2 { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
        public string Phone { get; set; }
        public string Contact { get; set; }
        public string CustomerNo { get; set; }
    }
}
