using QualaTec.Auth.Contract.Attributes;
using QualaTec.Erp.Service.Helpers;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
	/// <summary>
	/// Serialized with root element "Record". Each line element is also named "Record".
	/// </summary>
	[SharedXmlRootAttribute("Record")]
	public class GalnorenCustomerOrderWithLinesPostBisonContract
	{
        public string EBNR { get; set; }
		public string EREF { get; set; }
		public string GMA { get; set; }
		public string KNR { get; set; }
		public int OLTI { get; set; }
		public int EXID { get; set; }
		public string STORE { get; set; }
		public bool PARK { get; set; }

		[SharedXmlElementAttribute("Record")]
		public List<GalnorenLinePostBisonContract> LINES { get; set; }
		
		/// <summary>
		/// LINES starts as an empty list so that a record created without a source contract still
		/// has a usable collection.
		/// </summary>
		public GalnorenCustomerOrderWithLinesPostBisonContract()
		{
			LINES = new List<GalnorenLinePostBisonContract>();
		}

		/// <summary>
		/// contract and contract.Lines must not be null. The header fields map the same way as in
		/// CustomerOrderWithLinesPostBisonContract.
		/// </summary>
		public GalnorenCustomerOrderWithLinesPostBisonContract(GalnorenCustomerOrderWithLinesPostContract contract)
		{
			LINES = new List<GalnorenLinePostBisonContract>();

			EBNR = contract.YourOrderNumber;
			// An unset DeliveryDate is DateTime.MinValue and is still converted.
			OLTI = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.DeliveryDate);
			EREF = contract.YourReference;
			GMA = contract.Marking;
			KNR = contract.CustomerId;
			EXID = contract.ExternalOrderId;
			STORE = contract.StoreId;
			PARK = contract.Parked;

			// Lines map one to one in input order. Each line carries its own LNR from VendorId.
			foreach (var line in contract.Lines)
			{
				LINES.Add(
										new GalnorenLinePostBisonContract
																	{
										KVA = line.Quantity,
										AID = line.ArticleId,
										ID = line.ReferenceId,
										LNR = line.VendorId,
										PPRIS = line.CustomerPrice,
										OTYP = BisonConvertHelper.ConvertOrderTypeToBisonString(line.OrderType)
									});
			}
		}

	}
}

/*LNR	Avsändarens KOD i Bison*
AID	Artikel/Typkod*
OTYP	Ordertyp, Försäljning eller Ursortering. (F/U eller LevTyp) *
ID	Artikelns ID, originalets eller alternativets ID. Används för för att se vilkt artikel som Byts ut. * 

PPRIS	kundspecifika priser och kommissioner, (Produkt försäljnings pris)
 */
