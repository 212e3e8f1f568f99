/*
 * Reports that a label order was printed. LabelOrderPrintedContract gives the order Id and the
 * print time, and the mapping constructor copies Id to EID and turns PrintedDate into the int
 * PRTD.
 */
using QualaTec.Auth.Contract.Attributes;
using QualaTec.Erp.Service.Helpers;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Post.LabelOrder
{
    [SharedXmlRoot("Record")]
    public class LabelOrderPrintedBisonContract
    {
        public LabelOrderPrintedBisonContract()
        {
        }

        public LabelOrderPrintedBisonContract(LabelOrderPrintedContract contract)
        {
            EID = contract.Id;
            PRTD = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.PrintedDate);
        }

        public int EID { get; set; }
        public int PRTD { get; set; }
    }

    public class LabelOrderPrintedContract
    {
        public int Id { get; set; }
        public DateTime PrintedDate { get; set; }
    }
}
