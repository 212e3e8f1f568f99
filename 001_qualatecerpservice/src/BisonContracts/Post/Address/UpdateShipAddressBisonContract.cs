  /*
   * Builds the Bison record for changing an existing ship-to address. It matches the insert record
   * field for field, and adds ADID, taken from the contract's Id.
   */
  using QualaTec.Auth.Contract.Attributes;

namespace QualaTec.Erp.Service.BisonContracts.Post.Address {
    [SharedXmlRoot("Record")]
    public class UpdateShipAddressBisonContract {
        /// <summary>
        /// Leaves every field null, so the record can be created without a source contract.
        /// </summary>
        public UpdateShipAddressBisonContract() {
        }

        public UpdateShipAddressBisonContract(UpdateShipAddressContract contract) {
            this.ADID = contract.Id;
            this.AD1 = contract.Name;
            this.AD2 = contract.Address;
            this.AD3 = contract.Address2;
            this.PNR = contract.PostCode;
            this.ORT = contract.City;
            this.TEL = contract.Phone;
            this.KNR = contract.CustomerId;
        }

        public string ADID { get; set; }
        public string AD1 { get; set; }
        public string AD2 { get; set; }
        public string AD3 { get; set; }
        public string PNR { get; set; }
        public string ORT { get; set; }
        public string TEL { get; set; }
        public string KNR { get; set; }
    }
}
