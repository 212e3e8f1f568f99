/*
 * Holds seven fixed pallet information contracts as test data and returns them together through
 * GetAll. Each contract is built once in a static field initializer. That initializer uses the
 * date part of the current time, captured when the type initializes, and reads article names and
 * ids from TestArticles and the cultivation-round flag from SharedTestMemory, so those values must
 * be ready by then. The contracts differ in weight versus count items, SSCC label type 100 or 101,
 * and which of the pack and expiration date flags are set.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.TestData.BaseRegister;

namespace QualaTec.Erp.Service.TestData
{
	/// <summary>
	/// Test PalletInformations
	/// </summary>
	public class TestPalletInformations
	{
		/// <summary>
		/// Dagens datum
		/// </summary>
		public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

		/// <summary>
		/// Dole1 and Dole2 share article, GTIN, dates, order and weights, and differ only in
		/// BatchNumber and SSCC. That gives two separate pallets of the same weight item. Both use
		/// SsccLabelType 101, where every other contract here uses 100.
		/// </summary>
		public static PalletInformationContract TestArticleContractRutaBagaDole1 = new PalletInformationContract(true)
		{
			Quantity = 24, IsWeightItem = true, Gtin = "12345678901234", PackDate = Now, ExpirationDate = Now, BatchNumber = "123462",
			CultivationRound = "12347", ArticleDescription = TestArticles.TestArticleContractDole.Name, ArticleId = TestArticles.TestArticleContractDole.Id, OrderId = "44444", UseCultivationRound = SharedTestMemory.VendorUseCultivationRound, PalletWeight = 11.5m, ContainerGrossWeight = 12, SsccLabelType = 101,SSCC = "0012345678901234111110100001111"
		};

		/// <summary>
		/// Second pallet of the Dole pair; its batch "123461" and its SSCC are the only fields that
		/// differ from Dole1.
		/// </summary>
		public static PalletInformationContract TestArticleContractRutaBagaDole2 = new PalletInformationContract(true)
		{
			Quantity = 24, IsWeightItem = true, Gtin = "12345678901234", PackDate = Now, ExpirationDate = Now, BatchNumber = "123461",
			CultivationRound = "12347", ArticleDescription = TestArticles.TestArticleContractDole.Name, ArticleId = TestArticles.TestArticleContractDole.Id, OrderId = "44444", UseCultivationRound = SharedTestMemory.VendorUseCultivationRound, PalletWeight = 11.5m, ContainerGrossWeight = 12, SsccLabelType = 101,SSCC = "0012345678901234567810100002222"
		};

		/// <summary>
		/// Weight item with PalletWeight 11.5 and ContainerGrossWeight 12, like the Dole pair, but
		/// with label type 100 and its own batch and SSCC.
		/// </summary>
		public static PalletInformationContract TestArticleContractRutaBaga = new PalletInformationContract(true)
		{
			Quantity = 24, IsWeightItem = true, Gtin = "12345678901234", PackDate = Now, ExpirationDate = Now, BatchNumber = "123467",
			CultivationRound = "12347", ArticleDescription = TestArticles.TestArticleContractRutaBaga.Name, ArticleId = TestArticles.TestArticleContractRutaBaga.Id, OrderId = "44444", UseCultivationRound = SharedTestMemory.VendorUseCultivationRound, PalletWeight = 11.5m, ContainerGrossWeight = 12, SsccLabelType = 100,SSCC = "0012345678901236222210100004444"
		};

		public static PalletInformationContract TestArticleContractRutaBaga2 = new PalletInformationContract(true)
		{
			Quantity = 24, IsWeightItem = true, Gtin = "12345678901234", PackDate = Now, ExpirationDate = Now, BatchNumber = "123468",
			CultivationRound = "12347", ArticleDescription = TestArticles.TestArticleContractRutaBaga2.Name, ArticleId = TestArticles.TestArticleContractRutaBaga2.Id, OrderId = "44444", UseCultivationRound = SharedTestMemory.VendorUseCultivationRound, PalletWeight = 11.5m, ContainerGrossWeight = 12, SsccLabelType = 100,SSCC = "0012345678901237333310100005555"
		};

		/// <summary>
		/// Count item (IsWeightItem false, Quantity 48). PalletWeight and ContainerGrossWeight are
		/// not assigned, so they keep whatever the contract type starts them with.
		/// </summary>
		public static PalletInformationContract TestArticleContractLok = new PalletInformationContract(true)
		{
			Quantity = 48, IsWeightItem = false, Gtin = "12345678901235", PackDate = Now, ExpirationDate = Now, BatchNumber = "123464",
			CultivationRound = "12344", ArticleDescription = TestArticles.TestArticleContractLok.Name, ArticleId = TestArticles.TestArticleContractLok.Id, OrderId = "44444", UseCultivationRound = SharedTestMemory.VendorUseCultivationRound, SsccLabelType = 100,SSCC = "0012345678901238444410100006666"
		};

		/// <summary>
		/// Both dates are null. RodKal sets UsePackDate true and UseExpirationDate false, and
		/// RodKal2 below swaps the two flags, so each flag is exercised once with no date value
		/// supplied.
		/// </summary>
		public static PalletInformationContract TestArticleContractRodKal = new PalletInformationContract(true)
		{
			Quantity = 48, IsWeightItem = false, Gtin = "12345678901224", PackDate = null, ExpirationDate = null, BatchNumber = "123465",
			CultivationRound = "12344", ArticleDescription = TestArticles.TestArticleContractRodKal.Name, ArticleId = TestArticles.TestArticleContractRodKal.Id, OrderId = "44444", UsePackDate = true, UseExpirationDate = false, UseCultivationRound = SharedTestMemory.VendorUseCultivationRound, SsccLabelType = 100,SSCC = "0012345678901239555510100007777"
		};

		/// <summary>
		/// Uses its own GTIN and batch, with UsePackDate false and UseExpirationDate true, the
		/// reverse of RodKal.
		/// </summary>
		public static PalletInformationContract TestArticleContractRodKal2 = new PalletInformationContract(true)
		{
			Quantity = 48, IsWeightItem = false, Gtin = "12345678901223", PackDate = null, ExpirationDate = null, BatchNumber = "123466",
			CultivationRound = "12344", ArticleDescription = TestArticles.TestArticleContractRodKal2.Name, ArticleId = TestArticles.TestArticleContractRodKal2.Id, OrderId = "44444", UsePackDate=false, UseExpirationDate=true, UseCultivationRound = SharedTestMemory.VendorUseCultivationRound, SsccLabelType = 100,SSCC = "0012345678901240666610100008888"
		};

		/// <summary>
		/// Gets all
		/// </summary>
		public static List<PalletInformationContract> GetAll()
		{
			// A new list is built on each call, but its elements are the static instances
			// themselves. A caller that changes an element also changes the field it came from,
			// for every later caller.
			return new List<PalletInformationContract>
				                     {
					                     TestArticleContractRutaBagaDole1,
					                     TestArticleContractRutaBagaDole2,
					                     TestArticleContractRutaBaga,
					                     TestArticleContractRutaBaga2,
					                     TestArticleContractLok,
					                     TestArticleContractRodKal,
					                     TestArticleContractRodKal2
				                     };
		}
	}
}
