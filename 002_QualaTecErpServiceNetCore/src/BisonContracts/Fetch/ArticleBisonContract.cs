/*
 * Article record as read from Bison, with one property per Bison column and a Description
 * attribute naming the matching NAV field. ArticleContract's constructor copies each property into
 * a readable name; APP, LBLT and QCLS are integers, so they stay 0 when never set.
 */
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class ArticleBisonContract
    {
        [Description("NAV: ArticleId")]
        public string AID { get; set; }

        [Description("NAV: Article description")]
        public string BEN { get; set; }

        [Description("NAV: CultureId")]
        public string PGR { get; set; }

        [Description("NAV: Culture description")]
        public string PGR_BEN { get; set; }

        [Description("NAV: Antal per pall")]
        public int APP { get; set; }

        [Description("NAV: Country code")]
        public string ULND { get; set; }

        [Description("NAV: Country name")]
        public string ULND_BEN { get; set; }

        [Description("NAV: LabelTypeNo")]
        public int LBLT { get; set; }

        [Description("NAV: LabelDescription")]
        public string LBLD { get; set; }

        [Description("NAV: Class")]
        public int QCLS { get; set; }
    }
}
