/*
 * Builds the purchase invoice line query. Vendor and type are added under the same rules as the
 * header filter, then any header ids are wrapped in the nested XmlRoot and XmlRecord types. The
 * injected ISharedXmlHelper serializes that wrapper to text, which is appended as the xml
 * parameter.
 */
using QualaTec.Auth.Contract.Attributes;
using QualaTec.Auth.Contract.SharedInterfaces;
using QualaTec.Erp.Service.BisonContracts.Types;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.FetchServices.Filters
{
    public class PurchaseInvOrderLinesFilter
    {
        private ISharedXmlHelper _xmlHelper;

        [SharedXmlRootAttribute("Records")]
        public class XmlRoot
        {
            public XmlRoot()
            {
                Records = new List<XmlRecord>();
            }
            [SharedXmlElementAttribute("Record")]
            public List<XmlRecord> Records { get; set; }
        }
        public class XmlRecord
        {
            public XmlRecord()
            {
                HeaderIds = new List<string>();
            }

            [SharedXmlElementAttribute("INR")]
            public List<string> HeaderIds { get; set; }
        }

        /// <summary>
        /// The helper is only stored here; ToString needs it to be non-null whenever HeaderIds has
        /// entries. HeaderIds starts as an empty list.
        /// </summary>
        public PurchaseInvOrderLinesFilter(ISharedXmlHelper xmlHelper)
        {
            HeaderIds = new List<string>();
            _xmlHelper = xmlHelper;
        }

        public string VendorId { get; set; }

        public PurchaseInvType PurchaseInvType { get; set; }

        public List<string> HeaderIds { get; set; }

        public override string ToString()
        {
            string toReturn = string.Empty;

            if (!string.IsNullOrEmpty(VendorId))
            {
                toReturn += "&LNR=" + VendorId;
            }
            if ((int)PurchaseInvType > 0)
            {
                toReturn += "&TYP=" + ((int)PurchaseInvType).ToString();
            }
            // Every id goes into a single XmlRecord, so three ids produce one Record holding three
            // INR elements, not three records. A null or empty list skips serialization entirely.
            if (HeaderIds != null && HeaderIds.Count > 0)
            {
                XmlRoot xmlRoot = new XmlRoot();
                XmlRecord record = new XmlRecord();
                foreach (string headerId in HeaderIds)
                {
                    record.HeaderIds.Add(headerId);
                }
                xmlRoot.Records.Add(record);
                var xmlString = _xmlHelper.ConvertObjectToXmlString<XmlRoot>(xmlRoot, true, true);
                toReturn += "&xml=" + xmlString;
            }


            return toReturn;
        }
    }
}
