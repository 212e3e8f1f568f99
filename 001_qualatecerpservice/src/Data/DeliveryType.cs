namespace QualaTec.Erp.Service.Data
{
    /// <summary>
    /// ED, ET and IL are numbered differently from BisonOrderType, so a plain cast between them
    /// changes meaning.
    /// </summary>
    public enum DeliveryType
    {
        /// <summary>
        /// _Sales
        /// </summary>
        All = 0,

        /// <summary>
        /// _Sales = "ED"
        /// </summary>
        ED = 1,

        /// <summary>
        /// _Sales = "ET"
        /// </summary>
        ET = 2,

        /// <summary>
        /// _Sales = "IL"
        /// </summary>
        IL = 3,
    }
}
