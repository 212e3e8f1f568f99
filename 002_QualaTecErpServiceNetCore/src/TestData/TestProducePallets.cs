using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.TestData.BaseRegister;

namespace QualaTec.Erp.Service.TestData
{
	/// <summary>
	/// TestProducePallets
	/// </summary>
	public class TestProducePallets
	{
		/// <summary>
		/// Datum atm.
		/// </summary>
		public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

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

		/// <summary>
		/// Gets all
		/// </summary>
		public static List<ProducePalletContract> GetAll()
		{
			var producePalletContracts = new List<ProducePalletContract>();
			// Seeded with the day of month, so values repeat within a day and change the next day.
			// Every random.Next below draws from this one sequence, so adding, removing or
			// reordering a call shifts all later rows.
			var random = new Random(Now.Day);

			// The row count comes from SharedTestMemory. Zero or less gives an empty list.
			for (var i = 0; i < SharedTestMemory.ProducedPalletsTestRows; i++)
			{
				// Pads to two digits: 7 gives "07" and 12 stays "12". 100 and above give three
				// digits.
				var indexSuffix = i.ToString().Length == 1 ? "0" + i : i.ToString();

				var newContract = (ProducePalletContract)TemplateRutaBaga.Clone();

				newContract.SSCC += indexSuffix;
				newContract.FreightDocumentNr += indexSuffix;
				newContract.Batch += indexSuffix;
				newContract.CultivationRound += indexSuffix;
				// Next's upper bound is exclusive, so this is 0 to 19 days back.
				newContract.ProductionDate = Now.AddDays(-random.Next(0, 20));

				// The branch order decides overlaps: 15 becomes a return pallet, not a removed
				// one, and 35 is removed, not emptied. Even multiples of 3 (0, 6, 12…) switch to
				// RodKal.
				if (i % 3 == 0) // ReturnPallet
				{
					newContract.PalletType = "RB"; // ReturnPallet palletType ska vara "RB"
					newContract.IsReturnPallet = true;

					if (i % 2 == 0)
					{
						newContract.ArticleId = TestArticles.TestArticleContractRodKal.Id;
						newContract.ArticleDescription = TestArticles.TestArticleContractRodKal.Name;
						newContract.Culture = TestArticles.TestArticleContractRodKal.CultureId;
					}
				}
				else if (i % 5 == 0) // Deleted pallet
				{
					newContract.Status = ProducePalletStatus.Removed;
					var reasons = TestDeleteProducedPalletsReasons.GetAll();
					newContract.RemovedCause = TestDeleteProducedPalletsReasons.GetAll()[random.Next(0, reasons.Count)].Reason; // Ger alltid samma. Efter SSCC tex oddade tal. Och när vi testar kollar mot BC använder clone hela tiden.
					newContract.DeliveryDate = null;

					if (i % 2 == 0)
					{
						newContract.ArticleId = TestArticles.TestArticleContractRodKal2.Id;
						newContract.ArticleDescription = TestArticles.TestArticleContractRodKal2.Name;
						newContract.Culture = TestArticles.TestArticleContractRodKal2.CultureId;
					}
				}
				else if (i % 7 == 0) // Paller som är slut (tömd pall) och ska visas i sammanställningen som slutande paller.
				{
					// The template status is already Delivered. This branch only keeps these rows
					// out of the other branches' changes.
					newContract.Status = ProducePalletStatus.Delivered;
				}
				else // Vanliga paller, de med antigen status ProducePalletStatus.Delivered och ProducePalletStatus.Storage
				{
					if (i % 2 == 0)
					{
						newContract.ArticleId = TestArticles.TestArticleContractLok.Id;
						newContract.ArticleDescription = TestArticles.TestArticleContractLok.Name;
						newContract.Culture = TestArticles.TestArticleContractLok.CultureId;
					}

					// Draws 0 or 1, so about half of these rows go to Storage.
					newContract.Status = random.Next(0, 2) == 1 ? ProducePalletStatus.Storage : ProducePalletStatus.Delivered;
					
					if (newContract.Status == ProducePalletStatus.Storage)
					{
						// The upper bound is exclusive, so with the template's 48 this gives
						// 1..46. Quantity must be at least 2 or Next throws.
						newContract.Quantity = random.Next(1, newContract.Quantity - 1); // Där avkvantitet + följdsedelsnrlöpning sätter quantity och räknar ner att den inte är full.
						newContract.DeliveryDate = null;
					}

				}

				producePalletContracts.Add(newContract);
			}

			return producePalletContracts;
		}
	}
}
