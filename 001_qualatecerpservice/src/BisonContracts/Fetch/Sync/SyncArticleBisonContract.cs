/*
 * Holds one article row fetched from Bison for a sync, under the raw field names. It is the only
 * input of the SyncArticleContract constructor. That constructor copies each field declared here
 * into a readable property and turns the inherited UDAT text into ModifiedDate.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Sync
{
    public class SyncArticleBisonContract : BaseSyncBisonContract
    {
        [System.ComponentModel.DescriptionAttribute("ArticleId")]
        public string AID { get; set; }
        [System.ComponentModel.DescriptionAttribute("Article Description #1")]
        public string AB1 { get; set; }
        [System.ComponentModel.DescriptionAttribute("Article Description #2")]
        public string AB2 { get; set; }
        [System.ComponentModel.DescriptionAttribute("Article Description #3")]
        public string AB3 { get; set; }
        [System.ComponentModel.DescriptionAttribute("Stock Keeping Unit")]
        public string LEH { get; set; }
        [System.ComponentModel.DescriptionAttribute("Article Type")]
        public string ATY { get; set; }
        [System.ComponentModel.DescriptionAttribute("EAN13")]
        public string EAN13 { get; set; }
        [System.ComponentModel.DescriptionAttribute("EAN14")]
        public string EAN14 { get; set; }
        [System.ComponentModel.DescriptionAttribute("Unit of Measure")]
        public string PEH { get; set; }
        /// <summary>
        /// APF, APL and APP are whole numbers and pass unchanged into int properties, while PPL is
        /// a decimal and keeps its fractional part in QuantityOnPalletPlacement.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Quantity In Package")]
        public int APF { get; set; }
        [System.ComponentModel.DescriptionAttribute("Quantity Part Pallet")]
        public int APL { get; set; }
        [System.ComponentModel.DescriptionAttribute("Quantity Per Pallet")]
        public int APP { get; set; }
        [System.ComponentModel.DescriptionAttribute("Quantity On Pallet Placement")]
        public decimal PPL { get; set; }
        /// <summary>
        /// ULND and SPGR are copied as plain strings into CountryId and SubCultureId.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Country Id")]
        public string ULND { get; set; }
        [System.ComponentModel.DescriptionAttribute("Sub Culture Id")]
        public string SPGR { get; set; }
    }
}
