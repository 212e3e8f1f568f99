/*
 * Record-rooted Bison record whose only value is EID, set directly by the caller.
 */
using System.Xml.Serialization;

namespace QualaTec.Erp.Service.BisonContracts.Post.LabelOrder
{
	[XmlRoot("Record")]
	public class LabelOrderSetFetchedBisonContract
	{
		public int EID { get; set; }
	}
}
