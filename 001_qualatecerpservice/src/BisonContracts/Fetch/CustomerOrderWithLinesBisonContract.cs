/*
 * Holds a customer order as Bison returns it, under its raw short field names.
 * CustomerOrderWithLinesContract's constructor copies every field into readable properties.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class CustomerOrderWithLinesBisonContract
    {
        public CustomerOrderWithLinesBisonContract()
        { }

        public string ANR { get; set; }
        public string EBNR { get; set; }
        public string EREF { get; set; }
        public string GMA { get; set; }
        public string OTYP { get; set; }
        /// <summary>
        /// BLTI and ODAT are integers that become DeliveryDate and OrderDate through
        /// BisonConvertHelper.ConvertBisonDateToDateTime.
        /// </summary>
        public int BLTI { get; set; }
        public int ODAT { get; set; }
        public string KNR { get; set; }
        public string BID { get; set; }
        public bool TRATT { get; set; }
        public string GID { get; set; }
        /// <summary>
        /// Typed as object and passed on unchanged as Lines; nothing here turns it into
        /// LineBisonContract instances.
        /// </summary>
        public object Rows { get; set; }

        /// <summary>
        /// Raw order line that LineContract's constructor maps field by field.
        /// </summary>
        public class LineBisonContract
        {
            public int POS { get; set; }
            public string AID { get; set; }
            public string BEN { get; set; }
            public decimal KVA { get; set; }
            public int APP { get; set; }
            public int APF { get; set; }
            public int APL { get; set; }
            public decimal NPR { get; set; }
            public bool DEL { get; set; }
            public int RRN { get; set; }

            public LineBisonContract()
            { }

        }

    }

}
