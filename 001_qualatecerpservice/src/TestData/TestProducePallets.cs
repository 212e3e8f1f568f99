/*
 * Generates produced-pallet records for tests. A rutabaga template is cloned
 * SharedTestMemory.ProducedPalletsTestRows times, and each clone gets index-based identifiers, a
 * random production date, and a status, article and delivery state picked by index and random
 * draws. A Random seeded with the day of the month makes the rows repeat within a day and change
 * from one day to the next.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.TestData.BaseRegister;

namespace QualaTec.Erp.Service.TestData
{
    public class TestProducePallets
    {
        public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

        /// <summary>
        /// Fields set here carry into every clone unless GetAll overwrites them; its Quantity of 48
        /// also bounds the random stored quantity.
        /// </summary>
        public static ProducePalletContract TemplateRutaBaga = new ProducePalletContract(true)
        {
            ArticleId = TestArticles.TestArticleContractRutaBaga.Id,
            ArticleDescription = TestArticles.TestArticleContractRutaBaga.Name,
            Status = ProducePalletStatus.Delivered,
            NetWeight = 240,
            CultivationRound = "5357",
            SSCC = "0012345678901234111110100001111",
            Batch = "293807",
            Culture = TestArticles.TestArticleContractRutaBaga.CultureId,
            FreightDocumentNr = "12345678",
            Quantity = 48,
            AverageWeight = 5,
            DeliveryDate = Now,
            ProductionDate = Now,
            IsReturnPallet = false,
            PalletType = "",
            RemovedCause = "",
            ContainerId = "0212321312312312315191010"
        };

        public static List<ProducePalletContract> GetAll()
        {
            var list = new List<ProducePalletContract>();
            // Draws happen in loop order, so adding or moving any rand call shifts every later
            // random value for that day's seed.
            var rand = new Random(Now.Day);
            for (var i = 0; i < SharedTestMemory.ProducedPalletsTestRows; i++)
            {
                // Pads one-digit indexes to two characters before appending them: i = 7 gives
                // "07", i = 12 gives "12".
                var add = i.ToString().Length == 1 ? "0" + i : i.ToString();
                var item = (ProducePalletContract) TemplateRutaBaga.Clone();
                item.SSCC = item.SSCC + add;
                item.FreightDocumentNr = item.FreightDocumentNr + add;
                item.Batch = item.Batch + add;
                item.CultivationRound = item.CultivationRound + add;
                // Next's upper bound is exclusive, so the production date lies 0 to 19 days before
                // today.
                item.ProductionDate = Now.AddDays(-rand.Next(0, 20));

                // Multiples of 3 are RB return pallets; multiples of 6 also switch to RodKal, e.g.
                // i = 6, while i = 15 stays rutabaga.
                if ((i % 3) == 0)
                {
                    item.PalletType = "RB";
                    item.IsReturnPallet = true;

                    if (i%2 == 0)
                    {
                        item.ArticleId = TestArticles.TestArticleContractRodKal.Id;
                        item.ArticleDescription = TestArticles.TestArticleContractRodKal.Name;
                        item.Culture = TestArticles.TestArticleContractRodKal.CultureId;
                    }
                }
                else if ((i % 5) == 0)
                {
                    item.Status = ProducePalletStatus.Removed;
                    var reasons = TestDeleteProducedPalletsReasons.GetAll();
                    // The index is drawn from [0, reasons.Count), so the reason list needs at
                    // least one entry.
                    item.RemovedCause = TestDeleteProducedPalletsReasons.GetAll()[rand.Next(0, reasons.Count)].Reason;
                    item.DeliveryDate = null;

                    if (i%2 == 0)
                    {
                        item.ArticleId = TestArticles.TestArticleContractRodKal2.Id;
                        item.ArticleDescription = TestArticles.TestArticleContractRodKal2.Name;
                        item.Culture = TestArticles.TestArticleContractRodKal2.CultureId;
                    }
                }
                else if ((i % 7) == 0)
                {
                    item.Status = ProducePalletStatus.Delivered;
                }
                else
                {
                    if (i % 2 == 0)
                    {
                        item.ArticleId = TestArticles.TestArticleContractLok.Id;
                        item.ArticleDescription = TestArticles.TestArticleContractLok.Name;
                        item.Culture = TestArticles.TestArticleContractLok.CultureId;
                    }
                    // Even indexes here take the Lok article; the coin flip then picks Delivered
                    // or Storage.
                    item.Status = rand.Next(0, 2) == 1 ? ProducePalletStatus.Delivered : ProducePalletStatus.Storage;

                    if (item.Status == ProducePalletStatus.Storage)
                    {
                        // With the template's 48 this is Next(1, 47), so a stored pallet holds 1
                        // to 46 items.
                        item.Quantity = rand.Next(1, item.Quantity-1);
                        item.DeliveryDate = null;
                    }
                }


                list.Add(item);
            }
            return list;
        }
    }
}
