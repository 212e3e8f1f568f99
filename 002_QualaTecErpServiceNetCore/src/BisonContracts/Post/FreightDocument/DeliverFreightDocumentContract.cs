/*
 * Freight-document delivery request: a caller-facing contract and a Bison record, serialized as
 * XML under a Record root, that copies its fields into Bison column names. The single DateTime
 * ScannedDeliveryDate is split into an integer Bison date, SCANDATE, and a separate time string,
 * SCANTIME. Names, scanning method, signature and driver message are copied unchanged.
 */
using System;
using System.Xml.Serialization;

namespace QualaTec.Erp.Service.BisonContracts.Post.FreightDocument
{
    public class DeliverFreightDocumentContract
    {
        public string FreightDocumentNumber { get; set; }
        public string DriverName { get; set; }
        public string TruckName { get; set; }
        public string TrailerName { get; set; }
        public string ForkLiftName { get; set; }
        public DateTime ScannedDeliveryDate { get; set; }
        public int ScanningMethod { get; set; }
        public string MessageFromDriver { get; set; }
        public string SignatureText { get; set; }
    }

    /// <summary>
    /// Serialized as a Record element, with one child element per public property.
    /// </summary>
    [XmlRoot("Record")]
    public class DeliverFreightBisonDocumentContract
    {
        /// <summary>
        /// Required by XmlSerializer, which creates instances through a public parameterless
        /// constructor.
        /// </summary>
        public DeliverFreightBisonDocumentContract() { }

        public DeliverFreightBisonDocumentContract(DeliverFreightDocumentContract contract)
        {
            PLN = contract.FreightDocumentNumber;
            DRIVER = contract.DriverName;
            TRUCK = contract.TruckName;
            TRAILER = contract.TrailerName;
            FORKLIFT = contract.ForkLiftName;
            SCANMETH = contract.ScanningMethod;
            // The date part goes through BisonConvertHelper, while the next line keeps the time
            // separately.
            SCANDATE = Helpers.BisonConvertHelper.ConvertDateTimeToBisonDate(contract.ScannedDeliveryDate);
            // "HH" is the 24-hour clock, so a scan at 14:05:09 gives "140509"; seconds are kept
            // and fractions of a second are dropped.
            SCANTIME = contract.ScannedDeliveryDate.ToString("HHmmss");
            SIGNATURE = contract.SignatureText;
            MSGFRMDRIV = contract.MessageFromDriver;
        }

        public string PLN { get; set; }
        public string TSTA { get; set; }
        public string DRIVER { get; set; }
        public string TRUCK { get; set; }
        public string FORKLIFT { get; set; }
        public string TRAILER { get; set; }
        public int SCANMETH { get; set; }
        public int SCANDATE { get; set; }
        public string SCANTIME { get; set; }
        public string SIGNATURE { get; set; }
        public string MSGFRMDRIV { get; set; }
    }
}
