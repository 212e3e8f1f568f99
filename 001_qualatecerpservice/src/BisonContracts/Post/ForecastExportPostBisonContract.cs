/*
 * Copies a forecast export request field for field into short-named properties under the XML root
 * Record. The two week numbers pass through with no range or ordering check, and the parameterless
 * constructor leaves every value at its default.
 */
using QualaTec.Auth.Contract.Attributes;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
    [SharedXmlRootAttribute("Record")]
	public class ForecastExportPostBisonContract
	{
		public string LNR { get; set; }
		public string EMAI { get; set; }
		public int WEEKF { get; set; }
		public int WEEKT { get; set; }

		public ForecastExportPostBisonContract(ForecastExportPostContract contract)
		{
			LNR = contract.VendorId;
			EMAI = contract.Email;
			WEEKF = contract.WeekFrom;
			WEEKT = contract.WeekTo;
		}

		public ForecastExportPostBisonContract()
		{
		}
	}
}
