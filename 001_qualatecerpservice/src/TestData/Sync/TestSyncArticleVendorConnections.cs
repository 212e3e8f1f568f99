/*
 * Links each generated test article to one or two randomly chosen test vendors and copies the
 * article's ModifiedDate onto each link. It uses the 430 articles from TestSyncArticles.GetAll
 * with its defaults and the 120 vendors from TestSyncVendors.GetAll, so the result holds between
 * 430 and 860 links and varies from call to call.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch.Sync;

namespace QualaTec.Erp.Service.TestData.Sync
{
    public class TestSyncArticleVendorConnections
    {
        public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

        public static List<SyncArticleVendorConnectionContract> GetAll()
        {
            var syncArticleVendorConnections = new List<SyncArticleVendorConnectionContract>();

            var articles = TestSyncArticles.GetAll();
            var vendors = TestSyncVendors.GetAll();

            // Created without a seed, so the vendor picks cannot be repeated between runs.
            Random rnd = new Random();
            foreach (var article in articles)
            {
                if (vendors.Count > 0)
                {
                    var index1 = rnd.Next(0, vendors.Count);
                    var syncArticleVendorConnection = new SyncArticleVendorConnectionContract(true) { ArticleId = article.Id, VendorId = vendors[index1].Id, ModifiedDate = article.ModifiedDate };
                    syncArticleVendorConnections.Add(syncArticleVendorConnection);
                    // Second draw; when it hits the same index as the first, no duplicate link is
                    // added and the article keeps a single vendor.
                    var index2 = rnd.Next(0, vendors.Count);

                    if (index2 != index1)
                    {
                        var syncArticleVendorConnection2 = new SyncArticleVendorConnectionContract(true) {ArticleId = article.Id, VendorId = vendors[index2].Id, ModifiedDate = article.ModifiedDate};
                        syncArticleVendorConnections.Add(syncArticleVendorConnection2);
                    }
                }
            
            }

            return syncArticleVendorConnections;
        }
    }
}
