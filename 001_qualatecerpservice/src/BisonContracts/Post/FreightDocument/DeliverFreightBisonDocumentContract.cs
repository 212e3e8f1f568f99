  /*
   * Builds the Bison record that marks a freight document delivered. It copies the document number
   * and the names of the driver, truck, trailer and forklift, then adds the scan details.
   */
  using QualaTec.Auth.Contract.Attributes;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Post.FreightDocument {
    [SharedXmlRoot("Record")]
    public class DeliverFreightBisonDocumentContract {
        public DeliverFreightBisonDocumentContract() {
        }

        public DeliverFreightBisonDocumentContract(DeliverFreightDocumentContract contract) {
            this.PLN = contract.FreightDocumentNumber;
            this.DRIVER = contract.DriverName;
            this.TRUCK = contract.TruckName;
            this.TRAILER = contract.TrailerName;
            this.FORKLIFT = contract.ForkLiftName;

            // optional parameters
            this.SCANMETH = contract.ScanningMethod;
            // The scan moment is split in two: the date goes through BisonConvertHelper as an int,
            // and the time of day becomes a 24-hour string with no separators, so 14:05:09 gives
            // "140509".
            this.SCANDATE = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.ScannedDeliveryDate);
            this.SCANTIME = contract.ScannedDeliveryDate.ToString("HHmmss");
            this.SIGNATURE = contract.SignatureText;
            this.MSGFRMDRIV = contract.MessageFromDriver;
        }

        public string PLN { get; set; }
        public string TSTA { get; set; }
        public string DRIVER { get; set; }
        public string TRUCK { get; set; }
        public string FORKLIFT { get; set; }
        public string TRAILER { get; set; }

        /// <summary>
        /// Passed through as the caller's int with no range check.
        /// </summary>
        public int SCANMETH { get; set; }
        public int SCANDATE { get; set; }
        public string SCANTIME { get; set; }
        public string SIGNATURE { get; set; }
        public string MSGFRMDRIV { get; set; }
    }
}
