/*
 * Maps a printed label order onto the Record-rooted Bison record. Callers fill
 * LabelOrderSetPrintedContract, and the converting constructor renames each field to its Bison
 * key. Numbers and strings pass through unchanged, while the printed, packed and best-before dates
 * become integers through BisonConvertHelper.
 */
using QualaTec.Erp.Service.Helpers;
using System;
using System.Xml.Serialization;

namespace QualaTec.Erp.Service.BisonContracts.Post.LabelOrder
{
    [XmlRoot("Record")]
    public class LabelOrderSetPrintedBisonContract
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create the record when
        /// serializing.
        /// </summary>
        public LabelOrderSetPrintedBisonContract()
        {

        }

        /// <summary>
        /// Id goes to EID, BatchNumber to EIDS, NumberLabels to ANTE and Barcode to BAR. DayOfYear
        /// and WeekDay stay strings and are copied without any formatting.
        /// </summary>
        public LabelOrderSetPrintedBisonContract(LabelOrderSetPrintedContract contract)
        {
            EID = contract.Id;
            EIDS = contract.BatchNumber;
            ANTE = contract.NumberLabels;
            ULND = contract.CountryOfOrigin;
            PRTD = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.PrintedDate);
            PCKD = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.PackedDate);
            USED = BisonConvertHelper.ConvertDateTimeToBisonDate(contract.BestBeforeDate);
            BAR = contract.Barcode;
            GROW = contract.GrowingNumber;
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

    public class LabelOrderSetPrintedContract
    {
        public int Id { get; set; }
        public int BatchNumber { get; set; }
        public int NumberLabels { get; set; }
        public string CountryOfOrigin { get; set; }
        /// <summary>
        /// The three dates are non-nullable, so an unset one reaches the helper as DateTime's
        /// default value.
        /// </summary>
        public DateTime PrintedDate { get; set; }
        public DateTime PackedDate { get; set; }
        public DateTime BestBeforeDate { get; set; }
        public string PotatoSortCode { get; set; }
        public string Barcode { get; set; }
        public string GrowingNumber { get; set; }
        public string DayOfYear { get; set; }
        public string WeekDay { get; set; }
    }
}
