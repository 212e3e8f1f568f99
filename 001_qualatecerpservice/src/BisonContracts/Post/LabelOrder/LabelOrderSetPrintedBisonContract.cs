  /*
   * Builds the Bison record that reports a label order as printed. The constructor copies the id,
   * batch, label count, origin, barcode, growing number and sort code straight across. It turns
   * the printed, packed and best-before dates into Bison int dates with BisonConvertHelper.
   */
  using QualaTec.Auth.Contract.Attributes;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Post.LabelOrder {
    [SharedXmlRoot("Record")]
    public class LabelOrderSetPrintedBisonContract {
        /// <summary>
        /// Leaves all fields at their defaults, so the record can be created without a source
        /// contract.
        /// </summary>
        public LabelOrderSetPrintedBisonContract() {
        }

        public LabelOrderSetPrintedBisonContract(LabelOrderSetPrintedContract contract) {
            this.EID = contract.Id;
            this.EIDS = contract.BatchNumber;
            this.ANTE = contract.NumberLabels;
            this.ULND = contract.CountryOfOrigin;
            this.PRTD = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.PrintedDate);
            this.PCKD = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.PackedDate);
            this.USED = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.BestBeforeDate);
            this.BAR = contract.Barcode;
            this.GROW = contract.GrowingNumber;
            this.SORT = contract.PotatoSortCode;

            // DayOfYear and WeekDay stay strings and go across as given, with no check against
            // PrintedDate or PackedDate.
            this.DAYOFYEAR = contract.DayOfYear;
            this.WEEKDAY = contract.WeekDay;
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
