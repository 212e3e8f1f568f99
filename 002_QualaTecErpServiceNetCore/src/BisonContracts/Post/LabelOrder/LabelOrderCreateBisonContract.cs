/*
 * Record-rooted Bison record for creating a label order. It has no converting constructor, so
 * callers set LNR, AID, ETY and ANTP directly.
 */
using QualaTec.Erp.Service.Helpers;
using System.Xml.Serialization;

namespace QualaTec.Erp.Service.BisonContracts.Post.LabelOrder
{
	[XmlRoot("Record")]
	public class LabelOrderCreateBisonContract
	{
		public string LNR { get; set; }

		/// <summary>
		/// Article ID
		/// </summary>
		public string AID { get; set; }

		public int ETY { get; set; }

		public decimal ANTP { get; set; }
	}
}
