namespace QualaTec.Erp.Service.BisonContracts.Types
{
    /// <summary>
    /// No member is 0, so default(SupplyChainType) is unnamed rather than Other.
    /// </summary>
    public enum SupplyChainType
    {
        /// <summary>
        /// Article.EKTYP = 10
        /// </summary>
        Other = 10,

        /// <summary>
        /// Article.EKTYP = 15
        /// </summary>
        Member = 15,

        /// <summary>
        /// Article.EKTYP = 16
        /// </summary>
        MemberMG = 16,

        /// <summary>
        /// Article.EKTYP = 17
        /// </summary>
        LorriTix = 17,

        /// <summary>
        /// Article.EKTYP = 20
        /// </summary>
        EU = 20,

        /// <summary>
        /// Article.EKTYP = 99
        /// </summary>
        KoncernSG = 99,
        /// <summary>
        /// The only member with no documented Article.EKTYP value.
        /// </summary>
        Error = 9999
    }
}
