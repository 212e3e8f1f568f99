using QualaTec.Erp.Service.Helpers;
using System;
using System.Xml.Serialization;

namespace QualaTec.Erp.Service.BisonContracts.Post.Transport
{
	[XmlRoot("Record")]
	public class TransportOrderBisonContract
	{
		/// <summary>
		/// Kredr/kud
		/// </summary>
		public string KNR { get; set; }

		/// <summary>
		/// Leverantr
		/// </summary>
		public string LNR { get; set; }

		/// <summary>
		/// Artikelnummer/varugrupp
		/// </summary>
		public string AID { get; set; }

		/// <summary>
		/// Antal (kvantitet)
		/// </summary>
		public decimal KVA { get; set; }

		/// <summary>
		/// Kredrs referens/Ordernummer
		/// </summary>
		public string EBNR { get; set; }

		/// <summary>
		/// Inre referens, LNR, (rsak till transportbeh.)
		/// </summary>
		public string EREF { get; set; }

		/// <summary>
		/// Fastsllande adress
		/// </summary>
		public string FADID { get; set; }

		/// <summary>
		/// Vervakande adress
		/// </summary>
		public string TADID { get; set; }

		/// <summary>
		/// Antal kolli (pallar, lagarenheter)
		/// Reserverat
		/// </summary>
		public decimal PPL { get; set; }

		/// <summary>
		/// Leveransdatum (transportdatum), yymmdd
		/// </summary>
		public int SHIPD { get; set; }

		/// <summary>
		/// Klockslag, HHMM
		/// </summary>
		public string SHIPT { get; set; }

		/// <summary>
		/// Kommentar
		/// </summary>
		public string OTXT { get; set; }

		public TransportOrderBisonContract() { }

		/// <summary>
		/// QuantityPallets goes to KVA and OrderQuantity goes to PPL, not the other way round. Keep
		/// this in mind when changing either side.
		/// </summary>
		public TransportOrderBisonContract(TransportOrderContract contract)
		{
			KNR = contract.CustomerId;
			LNR = contract.VendorId;
			AID = contract.Article;
			KVA = contract.QuantityPallets;
			EBNR = contract.ExternalDocumentNo;
			// EREF is always sent as an empty string and is never taken from the contract.
			EREF = "";
			FADID = contract.FromAddressCode;
			TADID = contract.ToAddressCode;
			PPL = contract.OrderQuantity;
			// Only ToDate and ToTime are used, for SHIPD and SHIPT. ToTime is a full DateTime, so
			// only what BisonConvertHelper reads from it matters.
			SHIPD = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.ToDate);
			SHIPT = BisonConvertHelper.ConvertTimeToBisonInt(contract.ToTime);
			OTXT = contract.Description;
		}
	}

	public class TransportOrderContract
	{
		public string CustomerId { get; set; }
		public string VendorId { get; set; }
		/// <summary>
		/// Ordernumret hos kund
		/// </summary>
		public string ExternalDocumentNo { get; set; }
		public string Article { get; set; }
		public string Description { get; set; }
		/// <summary>
		/// adress som transporten hmtas frn
		/// </summary>
		public string FromAddressCode { get; set; }
		/// <summary>
		/// adress som transporten ska levereras till
		/// </summary>
		public string ToAddressCode { get; set; }
		/// <summary>
		/// Datumet dren levereras
		/// </summary>
		public DateTime ToDate { get; set; }
		/// <summary>
		/// Tiden dren ska levereras
		/// </summary>
		public DateTime ToTime { get; set; }
		/// <summary>
		/// Both quantities are decimal and go to decimal fields, so fractions pass through
		/// unrounded.
		/// </summary>
		public decimal OrderQuantity { get; set; }
		public decimal QuantityPallets { get; set; }
	}
}
