/*
 * Supplies thirteen fixed pallets for arrange pallet tests, each with an SSCC string, a quantity
 * and one of three test article ids. The entries are private static fields, so GetAll is the only
 * way to reach them. GetAll builds a new list on every call, so a caller can add or remove items
 * without affecting other callers, but the contract objects in the list are the same static
 * instances each time. Per article, the quantities add up to 120 for the rutabaga article (48 + 24
 * + 48), 304 for Lok (six pallets of 48 plus one of 16) and 144 for RodKal (3 × 48).
 */
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.TestData.BaseRegister;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.TestData
{
    public class TestArrangePalletSsccItems
    {
        /// <summary>
        /// Every Sscc value in this class is different, so a lookup by Sscc finds at most one
        /// pallet here. Lookups must use the Sscc property, because nothing maps a field name to a
        /// pallet.
        /// </summary>
        private static ArrangePalletSsccContract _0012345678901234102185 = new ArrangePalletSsccContract(true)
        {
            Sscc = "0012345678901234111110100001111",
            ArticleId = TestArticles.TestArticleContractRutaBaga.Id,
            Quantity = 48
        };

        private static ArrangePalletSsccContract _0012345678901235102186 = new ArrangePalletSsccContract(true)
        {
            Sscc = "0012345678901234567810100002222",
            Quantity = 48,
            ArticleId = TestArticles.TestArticleContractLok.Id
        };

        private static ArrangePalletSsccContract _0012345678901236102187 = new ArrangePalletSsccContract(true)
        {
            Sscc = "0012345678901236222210100004444",
            Quantity = 48,
            ArticleId = TestArticles.TestArticleContractRodKal.Id
        };

        /// <summary>
        /// This is one of the two pallets below 48 units: it holds 24 units of the rutabaga
        /// article.
        /// </summary>
        private static ArrangePalletSsccContract _0012345678901237102188 = new ArrangePalletSsccContract(true)
        {
            Sscc = "0012345678901237333310100005555",
            Quantity = 24,
            ArticleId = TestArticles.TestArticleContractRutaBaga.Id
        };

        private static ArrangePalletSsccContract _0012345678901238102189 = new ArrangePalletSsccContract(true)
        {
            Sscc = "0012345678901238444410100006666",
            Quantity = 48,
            ArticleId = TestArticles.TestArticleContractRutaBaga.Id
        };

        private static ArrangePalletSsccContract _0012345678901239102190 = new ArrangePalletSsccContract(true)
        {
            Sscc = "0012345678901239555510100007777",
            Quantity = 48,
            ArticleId = TestArticles.TestArticleContractRodKal.Id
        };

        private static ArrangePalletSsccContract _0012345678901240102191 = new ArrangePalletSsccContract(true)
        {
            Sscc = "0012345678901240666610100008888",
            Quantity = 48,
            ArticleId = TestArticles.TestArticleContractLok.Id
        };

        /// <summary>
        /// This is the other short pallet, with 16 Lok units. It brings the Lok total to 6 × 48 +
        /// 16 = 304, the same as the Lok rows of document 0000001354 in
        /// TestArrangeFreightDocumentLines (144 + 160).
        /// </summary>
        private static ArrangePalletSsccContract _0012345678901240102192 = new ArrangePalletSsccContract(true)
        {
            Sscc = "0012345678901240777710100009999",
            Quantity = 16,
            ArticleId = TestArticles.TestArticleContractLok.Id
        };

        private static ArrangePalletSsccContract _0012345678901240102193 = new ArrangePalletSsccContract(true)
        {
            Sscc = "0012345678901240888810100001212",
            Quantity = 48,
            ArticleId = TestArticles.TestArticleContractLok.Id
        };

        private static ArrangePalletSsccContract _0012345678901236102194 = new ArrangePalletSsccContract(true)
        {
            Sscc = "0012345678901236999910100001313",
            Quantity = 48,
            ArticleId = TestArticles.TestArticleContractRodKal.Id
        };

        private static ArrangePalletSsccContract _0012345678901240102195 = new ArrangePalletSsccContract(true)
        {
            Sscc = "0012345678901240121210100001414",
            Quantity = 48,
            ArticleId = TestArticles.TestArticleContractLok.Id
        };

        private static ArrangePalletSsccContract _0012345678901240102196 = new ArrangePalletSsccContract(true)
        {
            Sscc = "0012345678901240131310100001515",
            Quantity = 48,
            ArticleId = TestArticles.TestArticleContractLok.Id
        };

        private static ArrangePalletSsccContract _0012345678901240102197 = new ArrangePalletSsccContract(true)
        {
            Sscc = "0012345678901240141410100001616",
            Quantity = 48,
            ArticleId = TestArticles.TestArticleContractLok.Id
        };

        /// <summary>
        /// The list literal names each field once, in declaration order. A new pallet field stays
        /// out of every test until it is also added here.
        /// </summary>
        public static List<ArrangePalletSsccContract> GetAll()
        {
            return new List<ArrangePalletSsccContract>()
            {
                _0012345678901234102185,
                _0012345678901235102186,
                _0012345678901236102187,
                _0012345678901237102188,
                _0012345678901238102189,
                _0012345678901239102190,
                _0012345678901240102191,
                _0012345678901240102192,
                _0012345678901240102193,
                _0012345678901236102194,
                _0012345678901240102195,
                _0012345678901240102196,
                _0012345678901240102197,
            };
        }
    }
}
