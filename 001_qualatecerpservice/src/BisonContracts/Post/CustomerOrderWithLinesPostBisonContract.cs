/*
 * Turns an incoming customer order, its header plus lines, into a record with short uppercase
 * field names, marked for XML serialization under the root name Record. The converting constructor
 * copies each header value unchanged, except the delivery date, which BisonConvertHelper turns
 * into an integer. It then appends one line record per source line, in the source list's order.
 */
using QualaTec.Auth.Contract.Attributes;
using QualaTec.Erp.Service.Helpers;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
	[SharedXmlRootAttribute("Record")]
	public class CustomerOrderWithLinesPostBisonContract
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
		public List<LinePostBisonContract> LINES { get; set; }

		public CustomerOrderWithLinesPostBisonContract()
		{
			LINES = new List<LinePostBisonContract>();
		}

		/// <summary>
		/// Throws if contract or its Lines is null. A contract made with its own constructor starts
		/// with an empty list, so it converts to an order with no LINES.
		/// </summary>
		public CustomerOrderWithLinesPostBisonContract(CustomerOrderWithLinesPostContract contract)
		{
			LINES = new List<LinePostBisonContract>();

			EBNR = contract.YourOrderNumber;
			OLTI = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.DeliveryDate);
			EREF = contract.YourReference;
			GMA = contract.Marking;
			KNR = contract.CustomerId;
			EXID = contract.ExternalOrderId;
			STORE = contract.StoreId;
			PARK = contract.Parked;

			foreach (var line in contract.Lines)
			{
				LINES.Add(
										new LinePostBisonContract
										{
											KVA = line.Quantity,
											AID = line.ArticleId,
											ID = line.ReferenceId,
											PPRIS = line.CustomerPrice,
											EDIPOS = line.LineNumber,
											OTXT = line.LineComment,
                                        }
						  );
			}
		}

	}
}
