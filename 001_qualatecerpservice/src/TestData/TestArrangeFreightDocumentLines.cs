/*
 * Provides fixed arrange freight document lines for two document numbers: 0000001354 with four
 * rows and 0000001355 with three. Each line takes its article id and description from the shared
 * test articles. The seven public static entries are gathered into one static list in declaration
 * order. Add appends to that same list and GetAll hands it out, so an addition or change made by
 * any caller is seen by every later caller in the process.
 */
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.TestData.BaseRegister;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.TestData
{
    public class TestArrangeFreightDocumentLines
    {
        /// <summary>
        /// No duplicate check is made. Adding a line whose document number and row id already exist
        /// leaves both lines in the list.
        /// </summary>
        public static void Add(ArrangeFreightDocumentContract line)
        {
            _list.Add(line);
        }

        /// <summary>
        /// Returns the stored static list itself, not a copy, so removing or reordering items here
        /// changes what every other caller gets.
        /// </summary>
        public static List<ArrangeFreightDocumentContract> GetAll()
        {
            return _list;
        }

        /// <summary>
        /// A quantity of 48 with a pallet quantity of 48 is exactly one full pallet for this row.
        /// </summary>
        public static ArrangeFreightDocumentContract _0000001354_1 = new ArrangeFreightDocumentContract(true)
        {
            FreightDocumentNumber = "0000001354",
            RowId = "1",
            Quantity = 48,
            ArticleId = TestArticles.TestArticleContractRutaBaga.Id,
            Description = TestArticles.TestArticleContractRutaBaga.Name,
            PalletQuantity = 48
        };
        
        /// <summary>
        /// This row carries 144 units of the Lok article, which is three pallets of 48. Together
        /// with row 4 (160 units), document 0000001354 holds 304 Lok units.
        /// </summary>
        public static ArrangeFreightDocumentContract _0000001354_2 = new ArrangeFreightDocumentContract(true)
        {
            FreightDocumentNumber = "0000001354",
            RowId = "2",
            Quantity = 144,
            ArticleId = TestArticles.TestArticleContractLok.Id,
            Description = TestArticles.TestArticleContractLok.Name,
            PalletQuantity = 48
        };

        public static ArrangeFreightDocumentContract _0000001354_3 = new ArrangeFreightDocumentContract(true)
        {
            FreightDocumentNumber = "0000001354",
            RowId = "3",
            Quantity = 96,
            ArticleId = TestArticles.TestArticleContractRodKal.Id,
            Description = TestArticles.TestArticleContractRodKal.Name,
            PalletQuantity = 48
        };

        public static ArrangeFreightDocumentContract _0000001354_4 = new ArrangeFreightDocumentContract(true)
        {
            FreightDocumentNumber = "0000001354",
            RowId = "4",
            Quantity = 160,
            ArticleId = TestArticles.TestArticleContractLok.Id,
            Description = TestArticles.TestArticleContractLok.Name,
            PalletQuantity = 48
        };

        public static ArrangeFreightDocumentContract _0000001355_1 = new ArrangeFreightDocumentContract(true)
        {
            FreightDocumentNumber = "0000001355",
            RowId = "1",
            Quantity = 48,
            ArticleId = TestArticles.TestArticleContractRutaBaga.Id,
            Description = TestArticles.TestArticleContractRutaBaga.Name,
            PalletQuantity = 48
        };

        public static ArrangeFreightDocumentContract _0000001355_2 = new ArrangeFreightDocumentContract(true)
        {
            FreightDocumentNumber = "0000001355",
            RowId = "2",
            Quantity = 48,
            ArticleId = TestArticles.TestArticleContractLok.Id,
            Description = TestArticles.TestArticleContractLok.Name,
            PalletQuantity = 48
        };

        public static ArrangeFreightDocumentContract _0000001355_3 = new ArrangeFreightDocumentContract(true)
        {
            FreightDocumentNumber = "0000001355",
            RowId = "3",
            Quantity = 96,
            ArticleId = TestArticles.TestArticleContractRodKal.Id,
            Description = TestArticles.TestArticleContractRodKal.Name,
            PalletQuantity = 48
        };

        /// <summary>
        /// Static field initializers run in the order they are written, so this list must stay
        /// below the seven entries. If it were moved above them, it would be built from fields that
        /// are still null.
        /// </summary>
        private static List<ArrangeFreightDocumentContract> _list = new List<ArrangeFreightDocumentContract>() { _0000001354_1, _0000001354_2, _0000001354_3, _0000001354_4, _0000001355_1, _0000001355_2, _0000001355_3 };
    }
}
