/*
 * Defines five sub culture contracts for sync tests, two under the Product culture and three under
 * the Transport culture. Each points to its parent through a CultureId read from TestSyncCultures.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch.Sync;

namespace QualaTec.Erp.Service.TestData.Sync
{
    public class TestSyncSubCultures
    {
        /// <summary>
        /// Taken once, to whole seconds, when this class initializes. It is separate from the Now
        /// fields of the other test classes, each of which is captured when its own class
        /// initializes.
        /// </summary>
        public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

        /// <summary>
        /// TestSyncArticles uses this and Product_SubCulture02 for its generated rows. Reading
        /// their SubCultureId initializes this class, and TestSyncCultures with it.
        /// </summary>
        public static SyncSubCultureContract Product_SubCulture01 = new SyncSubCultureContract(true) { SubCultureId = "P_S01", CultureId = TestSyncCultures.Culture_Product.CultureId, Description = "Product Sub Culture 01", ModifiedDate = Now.AddMonths(-2) };
        public static SyncSubCultureContract Product_SubCulture02 = new SyncSubCultureContract(true) { SubCultureId = "P_S02", CultureId = TestSyncCultures.Culture_Product.CultureId, Description = "Product Sub Culture 02", ModifiedDate = Now.AddMonths(-1) };
        /// <summary>
        /// Transport sub cultures: the first is two months old and the other two are one month old,
        /// the same spacing as the product pair.
        /// </summary>
        public static SyncSubCultureContract Transport_SubCulture01 = new SyncSubCultureContract(true) { SubCultureId = "TR_S01", CultureId = TestSyncCultures.Culture_Transport.CultureId, Description = "Transport Sub Culture 01", ModifiedDate = Now.AddMonths(-2) };
        public static SyncSubCultureContract Transport_SubCulture02 = new SyncSubCultureContract(true) { SubCultureId = "TR_S02", CultureId = TestSyncCultures.Culture_Transport.CultureId, Description = "Transport Sub Culture 02", ModifiedDate = Now.AddMonths(-1) };
        public static SyncSubCultureContract Transport_SubCulture03 = new SyncSubCultureContract(true) { SubCultureId = "TR_S03", CultureId = TestSyncCultures.Culture_Transport.CultureId, Description = "Transport Sub Culture 03", ModifiedDate = Now.AddMonths(-1) };

        public static List<SyncSubCultureContract> GetAll()
        {
            return new List<SyncSubCultureContract> { Product_SubCulture01, Product_SubCulture02, Transport_SubCulture01, Transport_SubCulture02, Transport_SubCulture03 };
        }
    }
}
