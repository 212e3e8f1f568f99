/*
 * Ship-address update request in two shapes: a caller-facing contract and a Bison record,
 * serialized as XML under a Record root, that copies it into Bison column names. It mirrors the
 * insert version, with an added Id that becomes ADID.
 */
using System.Xml.Serialization;

namespace QualaTec.Erp.Service.BisonContracts.Post.Address
{
    public class UpdateShipAddressContract
    {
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

    /// <summary>
    /// Root element is Record, so the update and insert records produce XML of the same shape apart
    /// from the leading ADID element.
    /// </summary>
    [XmlRoot("Record")]
    public class UpdateShipAddressBisonContract
    {
        /// <summary>
        /// Kept for XmlSerializer, which cannot work with a type lacking a public parameterless
        /// constructor.
        /// </summary>
        public UpdateShipAddressBisonContract() { }
        public UpdateShipAddressBisonContract(UpdateShipAddressContract contract)
        {
            // ADID selects the existing address to change; the remaining assignments match the
            // insert version column for column.
            ADID = contract.Id;
            AD1 = contract.Name;
            AD2 = contract.Address;
            AD3 = contract.Address2;
            PNR = contract.PostCode;
            ORT = contract.City;
            TEL = contract.Phone;
            KNR = contract.CustomerId;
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
