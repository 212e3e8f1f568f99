/*
 * Maps a pallet label print request from LabelOrderPrintPalletContract onto the Record-tagged
 * LabelOrderPrintPalletBisonContract. The constructor copies identifiers, counts and texts as they
 * are. The printed, packed and best-before dates go through BisonConvertHelper, so all three dates
 * leave as ints.
 */
using QualaTec.Auth.Contract.Attributes;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Post.LabelOrder
{
    [SharedXmlRoot("Record")]
    public class LabelOrderPrintPalletBisonContract
    {
        public LabelOrderPrintPalletBisonContract()
        {
        }

        public LabelOrderPrintPalletBisonContract(LabelOrderPrintPalletContract contract)
        {
            // Id becomes EID and BatchNumber becomes EIDS, both stored as int.
            EID = contract.Id;
            EIDS = contract.BatchNumber;
            ANTE = contract.NumberLabels;
            ULND = contract.CountryOfOrigin;
            PRTD = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.PrintedDate);
            PCKD = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.PackedDate);
            USED = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.BestBeforeDate);
            BAR = contract.Barcode;
            GROW = contract.GrowingNumber;
            // SORT, DAYOFYEAR and WEEKDAY are copied as given strings; none of them is derived
            // from the dates converted above.
            SORT = contract.PotatoSortCode;
            DAYOFYEAR = contract.DayOfYear;
            WEEKDAY = contract.WeekDay;
        }

        public int EID { get; set; }
        public int EIDS { get; set; }
        public int ANTE { get; set; }
        public string ULND { get; set; }
        public int PRTD { get; set; }
        public int PCKD { get; set; }
        public int USED { get; set; }
        public string BAR { get; set; }
        public string GROW { get; set; }
        public string SORT { get; set; }
        public string DAYOFYEAR { get; set; }
        public string WEEKDAY { get; set; }
    }
}
