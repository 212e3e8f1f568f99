/*
 * Copies one forecast entry, vendor, forecast id, week and the Forecast number, into short-named
 * properties under the XML root Record, with no conversion or validation of any value.
 */
using QualaTec.Auth.Contract.Attributes;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
    [SharedXmlRootAttribute("Record")]
	public class ForecastPostBisonContract
	{
		public string LNR { get; set; }
		public string PRID { get; set; }
		public int WEEK { get; set; }
		public int PRG { get; set; }

		public ForecastPostBisonContract(ForecastPostContract contract)
		{
			LNR = contract.VendorId;
			PRID = contract.ForecastId;
			WEEK = contract.Week;
			PRG = contract.Forecast;
		}

		public ForecastPostBisonContract()
		{
		}

	}
}
