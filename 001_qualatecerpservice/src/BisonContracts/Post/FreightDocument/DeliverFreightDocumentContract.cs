  /*
   * Caller input for delivering a freight document; DeliverFreightBisonDocumentContract splits
   * ScannedDeliveryDate into an int date and an HHmmss string.
   */
  using QualaTec.Auth.Contract.SharedInterfaces;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Post.FreightDocument {
    public class DeliverFreightDocumentContract {
        public string FreightDocumentNumber { get; set; }
        public string DriverName { get; set; }
        public string TruckName { get; set; }
        public string TrailerName { get; set; }
        public string ForkLiftName { get; set; }
        /// <summary>
        /// If this is left at its default, the time part still formats, as "000000".
        /// </summary>
        public DateTime ScannedDeliveryDate { get; set; }
        public int ScanningMethod { get; set; }
        public string MessageFromDriver { get; set; }
        public string SignatureText { get; set; }
    }
}
