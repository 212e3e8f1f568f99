/*
 * Flattens a dispatcher request into a type serialized under the XML root Record. The converting
 * constructor copies the dispatcher code, customer id and reference number unchanged, and turns
 * the date into an integer through BisonConvertHelper; the existing comments name the field each
 * short property carries.
 */
using QualaTec.Auth.Contract.Attributes;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
    [SharedXmlRootAttribute("Record")]
    public class DispatcherManagementPostBisonContract
    {
        // usrrefno
        public string EBNR { get; set; }
        // custno
		public string KNR { get; set; }
        // dispatchercode
		public string SPED { get; set; }
        // date
		public int DAT { get; set; }

        public DispatcherManagementPostBisonContract(DispatcherManagementPostContract contract)
        {
            SPED = contract.DispatcherCode;
            KNR = contract.ErpCustomerId;
            EBNR = contract.CustomerReferenceNumber;
            DAT = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.Date);
        }

        public DispatcherManagementPostBisonContract()
        {
        }
    }
}
