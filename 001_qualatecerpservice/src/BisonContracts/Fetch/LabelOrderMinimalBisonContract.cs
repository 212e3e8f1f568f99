/*
 * Carries the reduced set of label-order fields, under their short upper-case codes, that
 * LabelOrderMinimalContract reads in its constructor. Besides plain storage, it derives LAYOUT
 * from LBLT and nests customer data in FB, which its constructor creates up front.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class LabelOrderMinimalBisonContract
    {
        public int ORDER { get; set; }
        public int ORDERPOS { get; set; }
        public int EID { get; set; }
        public string AID { get; set; }
        public string BEN { get; set; }
        public int ANTP { get; set; }
        public int SHIPDATE { get; set; }
        public int LBLT { get; set; }
        public int LABELSTART { get; set; }
        /// <summary>
        /// Read-only and computed on every get: LBLT is padded to two digits when it is 9 or less.
        /// So 5 gives "05", 0 gives "00" and 12 gives "12". There is no setter, so LAYOUT always
        /// follows the current LBLT.
        /// </summary>
        public string LAYOUT
        {
            get
            {
                if (LBLT <= 9)
                {
                    return "0" + LBLT.ToString();
                }
                return LBLT.ToString();
            }
        }
        public int APP { get; set; }
        public int APL { get; set; }
        public bool FCO { get; set; }
        public int LBDT { get; set; }
        public int HBD { get; set; }
        public string CULB { get; set; }
        public string PGR { get; set; }
        public string SPGR { get; set; }
        public string SPGR_TXT { get; set; }
        public string AB2 { get; set; }

        public string ULND { get; set; }
        public string ITXT { get; set; }
        public string LBLT_TXT { get; set; }

        public int FLAG { get; set; }

        public CustomerInfoMinimal FB { get; set; }

        /// <summary>
        /// Creates FB so that code reading FB.KNR and the other customer codes meets no null. FB
        /// stays non-null unless a caller later assigns null to it.
        /// </summary>
        public LabelOrderMinimalBisonContract()
        {
            FB = new CustomerInfoMinimal();
        }
    }

    /// <summary>
    /// Customer codes nested under FB. This is a separate type from
    /// LabelOrderMinimalContract.CustomerInfoMinimal, despite the shared name.
    /// </summary>
    public class CustomerInfoMinimal
    {
        public string KNR { get; set; }
        public string STORE { get; set; }
        public string KNAM { get; set; }
        public string VREF { get; set; }
        public string SNAM { get; set; }
        public string EMAI { get; set; }
        public string SPED { get; set; }
    }
}
