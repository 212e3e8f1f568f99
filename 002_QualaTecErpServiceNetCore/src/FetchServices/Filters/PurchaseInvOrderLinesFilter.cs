/*
 * Builds a purchase line fragment with optional LNR and TYP keys. When header IDs exist, it also
 * adds an xml key holding them serialized. The nested types shape that payload as one root named
 * Records, one Record inside, and one INR element per header ID.
 */
using QualaTec.Erp.Service.BisonContracts.Types;
using QualaTec.Erp.Service.Helpers;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace QualaTec.Erp.Service.FetchServices.Filters
{
	public class PurchaseInvOrderLinesFilter
	{
		public PurchaseInvOrderLinesFilter()
		{
			HeaderIds = new List<string>();
		}

		public string VendorId { get; set; }

		public PurchaseInvType PurchaseInvType { get; set; }

		public List<string> HeaderIds { get; set; }

		public override string ToString()
		{
			var result = String.Empty;

			if (!String.IsNullOrEmpty(VendorId))
				result += "&LNR=" + VendorId;

			if (PurchaseInvType > 0)
				result += "&TYP=" + ((int)PurchaseInvType).ToString();

			// A null or empty HeaderIds list leaves out the xml key. Otherwise all IDs go into one
			// shared record in list order.
			if (HeaderIds != null
				&& HeaderIds.Count > 0)
			{
				var xmlRoot = new XmlRoot();
				var xmlRecord = new XmlRecord();
				foreach (var id in HeaderIds)
				{
					xmlRecord.HeaderIds.Add(id);
				}
				xmlRoot.Records.Add(xmlRecord);
				var list = XmlHelper.ConvertObjectToXmlString(xmlRoot);
				result += "&xml=" + list;
			}

			return result;
		}

		[XmlRoot("Records")]
		public class XmlRoot
		{
			public XmlRoot()
			{
				Records = new List<XmlRecord>();
			}

			[XmlElement("Record")]
			public List<XmlRecord> Records { get; set; }

		}

		public class XmlRecord
		{
			public XmlRecord()
			{
				HeaderIds = new List<string>();
			}

			[XmlElement("INR")]
			public List<string> HeaderIds { get; set; }
		}
	}
}
