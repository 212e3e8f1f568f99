  /*
   * Caller-side input for updating a ship-to address; UpdateShipAddressBisonContract copies Id
   * into ADID and the address fields into the Bison field names.
   */
  using QualaTec.Auth.Contract.SharedInterfaces;

namespace QualaTec.Erp.Service.BisonContracts.Post.Address {
    public class UpdateShipAddressContract {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Address2 { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
        public string Phone { get; set; }
        public string Contact { get; set; }
        public string CustomerId { get; set; }
    }
}
