/*
 * Answers IErpFetchService calls from in-memory lists held in one SharedTestMemory. The
 * constructor can seed base-register and sync lists, with the sets chosen by tenant id. Add
 * methods append more records, and AddDefaultTestSuites adds a larger batch in one call. Get
 * methods read those lists, narrow them with optional filters, page them through GetFilteredList
 * and wrap the result in an ErpFetchDataResult with COUNT and NbrOfRows. Several instances can
 * share one SharedTestMemory, so records added through one are seen by all, and data must be added
 * before any Get can find it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QualaTec.Auth.Contract;
using QualaTec.Auth.Contract.Models;
using QualaTec.Erp.Service.Data;
using QualaTec.Erp.Service.TestData;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.FetchServices.Filters;
using QualaTec.Erp.Service.TestData.BaseRegister;
using QualaTec.Erp.Service.TestData.Sync;
using QualaTec.Erp.Service.BisonContracts.Fetch.Freight;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.BisonContracts.Fetch.Sync;
using QualaTec.Erp.Service.BisonContracts.Fetch.Address;
using QualaTec.Erp.Service.BisonContracts.Fetch.Documents;
using QualaTec.Erp.Service.BisonContracts.Fetch.TransportPortal;
using QualaTec.Erp.Service.BisonContracts.Types;

namespace QualaTec.Erp.Service.FetchServices
{
    /// <summary>
    /// Implements IErpFetchService over shared lists. Most list getters hand back the stored list
    /// object itself when no filter narrows it and the paging filter sets neither Skip nor Take. A
    /// caller that adds to or removes from such a result therefore changes the store for every
    /// later call and every other instance sharing it. Getters that apply a Where or paging build a
    /// new list, but the records inside are still the stored objects.
    /// </summary>
    public class TestErpFetchService : IErpFetchService
    {
        /// <summary>
        /// The one store every Add and Get method reads and writes. It is set by the constructor
        /// and can be swapped through the SharedTestMemory property; nothing here creates a store
        /// of its own.
        /// </summary>
        private SharedTestMemory _sharedTestMemory;

        /// <summary>
        /// Seeds the given store before returning, so a test can call getters at once.
        /// useBaseRegisterData false skips all seeding and leaves the store exactly as passed in,
        /// which lets a test fill it with its own records. tenantId picks which seed sets are used,
        /// and it defaults to null.
        /// </summary>
        public TestErpFetchService(SharedTestMemory sharedTestMemory, bool useBaseRegisterData = true, string tenantId = null)
        {
            _sharedTestMemory = sharedTestMemory;

            // A null or empty tenant id, or the first tenant literal, takes the default seed sets.
            // The second literal is handled by the else-if below. Any other tenant id matches
            // neither branch, so nothing is seeded even when useBaseRegisterData is true.
            if (string.IsNullOrEmpty(tenantId)  || tenantId == "SG_VPBase_Tenant_QualaTec")
            {
                if (useBaseRegisterData)
                {
                    // The lists are appended in this order. The non-sync Add methods don't check
                    // for duplicates, so building a second instance on the same store appends
                    // every base-register record again. Lookups by Id still return the earliest
                    // copy, while list getters return both copies.
                    AddCountries(TestCountries.GetAll());
                    AddPotatoSorts(TestPotatoSorts.GetAll());
                    AddPotatoSizes(TestPotatoSizes.GetAll());
                    AddCultures(TestCultures.GetAll());
                    AddVendors(TestVendors.GetAll());
                    AddVendorCultureConnections(TestVendorCultures.GetAll());
                    AddArticles(TestArticles.GetAll());
                    AddCustomers(TestCustomers.GetAll());
                    AddShipAddresses(TestShipAddresses.GetAll());
                    AddVendorToVendorConnections(TestVendors.GetAllVendorToVendorConnections());
                    AddAppleSizes(TestAppleSizes.GetAll());
                    // These six sync calls skip records whose key is already stored. Repeating
                    // them, here for a second instance on the same store or later in
                    // AddDefaultTestSuites, adds nothing that is already present.
                    AddSyncVendors(TestSyncVendors.GetAll());
                    AddSyncArticles(TestSyncArticles.GetAll());
                    AddSyncCultures(TestSyncCultures.GetAll());
                    AddSyncSubCultures(TestSyncSubCultures.GetAll());
                    AddSyncArticleVendorConnection(TestSyncArticleVendorConnections.GetAll());
                    AddSyncCustomers(TestSyncCustomers.GetAll());
                }
            }
            else if (tenantId == "MG_VPBase_Tenant_MiriTec")
            {
                if (useBaseRegisterData)
                {
                    AddCountries(TestCountries.GetAll());
                    AddPotatoSorts(TestPotatoSorts.GetAll());
                    AddPotatoSizes(TestPotatoSizes.GetAll());
                    // This branch differs from the default one only in five sets: cultures,
                    // vendors, articles, customers and vendor-to-vendor connections come from the
                    // TestMG sets. Countries, potato data, vendor-culture connections, ship
                    // addresses, apple sizes and all sync data are the same in both branches.
                    AddCultures(TestMGCultures.GetAll());
                    AddVendors(TestMGVendors.GetAll());
                    AddVendorCultureConnections(TestVendorCultures.GetAll());
                    AddArticles(TestMGArticles.GetAll());
                    AddCustomers(TestMGCustomers.GetAll());
                    AddShipAddresses(TestShipAddresses.GetAll());
                    AddVendorToVendorConnections(TestMGVendors.GetAllVendorToVendorConnections());
                    AddAppleSizes(TestAppleSizes.GetAll());
                    AddSyncVendors(TestSyncVendors.GetAll());
                    AddSyncArticles(TestSyncArticles.GetAll());
                    AddSyncCultures(TestSyncCultures.GetAll());
                    AddSyncSubCultures(TestSyncSubCultures.GetAll());
                    AddSyncArticleVendorConnection(TestSyncArticleVendorConnections.GetAll());
                    AddSyncCustomers(TestSyncCustomers.GetAll());
                }
            }
        }

        /// <summary>
        /// Setting a new store redirects every later Add and Get call to it. Records seeded by the
        /// constructor stay in the previous store and do not move to the new one.
        /// </summary>
        public SharedTestMemory SharedTestMemory
        {
            get
            {
                return _sharedTestMemory;
            }
            set
            {
                _sharedTestMemory = value;
            }
        }

        /// <summary>
        /// Appends without checking Ids. GetCountry returns the earliest record with a matching Id,
        /// so a later duplicate is never found by GetCountry, though it still shows in
        /// GetCountries.
        /// </summary>
        public void AddCountries(IEnumerable<CountryContract> countries)
        {
            _sharedTestMemory.Countries.AddRange(countries);
        }

        public void AddPotatoSorts(IEnumerable<PotatoSortContract> potatoSorts)
        {
            _sharedTestMemory.PotatoSorts.AddRange(potatoSorts);
        }

        public void AddPotatoSizes(IEnumerable<PotatoSizeContract> potatoSizes)
        {
            _sharedTestMemory.PotatoSizes.AddRange(potatoSizes);
        }

        public void AddCultures(IEnumerable<CultureContract> cultures)
        {
            _sharedTestMemory.Cultures.AddRange(cultures);
        }

        public void AddVendors(IEnumerable<VendorContract> vendors)
        {
            _sharedTestMemory.Vendors.AddRange(vendors);
        }

        public void AddVendorCultureConnections(IEnumerable<VendorCultureConnectionContract> vendorCultureConnections)
        {
            _sharedTestMemory.VendorsCultureConnections.AddRange(vendorCultureConnections);
        }

        public void AddArticles(IEnumerable<ArticleContract> articles)
        {
            _sharedTestMemory.Articles.AddRange(articles);
        }

        public void AddCustomers(IEnumerable<CustomerContract> customers)
        {
            _sharedTestMemory.Customers.AddRange(customers);
        }

        public void AddShipAddresses(IEnumerable<ShipAddressContract> addresses)
        {
            _sharedTestMemory.ShipAddresses.AddRange(addresses);
        }

        /// <summary>
        /// The List-typed Add methods behave like the IEnumerable ones. Every record is appended,
        /// duplicates included, in the order given.
        /// </summary>
        public void AddQualityPdfDocumentDates(List<QualityPdfDocumentDateContract> pdfDates)
        {
            _sharedTestMemory.QualityPdfDocumentDates.AddRange(pdfDates);
        }

        public void AddQualityPdfDocuments(List<QualityPdfDocumentContract> qualityPdfDocs)
        {
            _sharedTestMemory.QualityPdfDocuments.AddRange(qualityPdfDocs);
        }

        public void AddFreightPdfDocumentDates(List<FreightPdfDocumentDateContract> pdfDates)
        {
            _sharedTestMemory.FreightPdfDocumentDates.AddRange(pdfDates);
        }

        public void AddFreightPdfDocuments(List<FreightPdfDocumentContract> pdfList)
        {
            _sharedTestMemory.FreightPdfDocuments.AddRange(pdfList);
        }

        public void AddFreightDocuments(List<FreightDocumentContract> freightDocuments)
        {
            _sharedTestMemory.FreightDocuments.AddRange(freightDocuments);
        }

        public void AddFreightDocumentLines(List<FreightDocumentLineContract> freightDocumentLines)
        {
            _sharedTestMemory.FreightDocumentLines.AddRange(freightDocumentLines);
        }

        public void AddTransportPlaningOutList(List<TransportPlaningOutContract> list)
        {
            _sharedTestMemory.TransportPlaningOutList.AddRange(list);
        }
        
        public void AddTransportPlaningInList(List<TransportPlaningInContract> list)
        {
            _sharedTestMemory.TransportPlaningInList.AddRange(list);
        }

        public void AddDeleteProducedPalletsReasons(List<DeleteProducedPalletsReasonContract> reasons)
        {
            _sharedTestMemory.DeleteProducedPalletsReasons.AddRange(reasons);
        }

        /// <summary>
        /// GetVendorToVendorConnections reads these entries by SourceVendorId. Adding none still
        /// lets that getter answer with a self-connection.
        /// </summary>
        public void AddVendorToVendorConnections(List<VendorToVendorConnectionContract> vendorToVendorConnection)
        {
            _sharedTestMemory.VendorToVendorConnections.AddRange(vendorToVendorConnection);
        }

        public void AddAppleSizes(List<AppleSizeContract> appleSizes)
        {
            _sharedTestMemory.AppleSizes.AddRange(appleSizes);
        }
        
        /// <summary>
        /// Finds the first country whose Id equals countryRegionCode by ordinal, case-sensitive
        /// comparison. COUNT and NbrOfRows are both 1 on a hit, and both 0 with null data on a
        /// miss, so callers test data for null rather than catching an exception.
        /// </summary>
        public ErpFetchDataResult<CountryContract> GetCountry(string countryRegionCode)
        {
            CountryContract data = _sharedTestMemory.Countries.FirstOrDefault(x => x.Id == countryRegionCode);
            return new ErpFetchDataResult<CountryContract>
            {
                COUNT = data != null ? 1 : 0,
                data = data,
                NbrOfRows = data != null ? 1 : 0
            };
        }

        /// <summary>
        /// The stored countries are paged by filter. With a null filter, or one that sets neither
        /// Skip nor Take, data is the stored Countries list itself rather than a copy.
        /// </summary>
        public ErpFetchDataResult<List<CountryContract>> GetCountries(BisonListFilter filter)
        {
            List<CountryContract> data = GetFilteredList(filter, _sharedTestMemory.Countries);
            return new ErpFetchDataResult<List<CountryContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// filter defaults to null here, and a null filter returns every stored potato sort
        /// unpaged. COUNT and NbrOfRows both equal the number returned.
        /// </summary>
        public ErpFetchDataResult<List<PotatoSortContract>> GetPotatoSorts(BisonListFilter filter = null)
        {
            List<PotatoSortContract> data = GetFilteredList(filter, _sharedTestMemory.PotatoSorts);
            return new ErpFetchDataResult<List<PotatoSortContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// The stored potato sizes are paged by filter. COUNT and NbrOfRows both equal the size of
        /// the returned page, not the size of the store.
        /// </summary>
        public ErpFetchDataResult<List<PotatoSizeContract>> GetPotatoSizes(BisonListFilter filter)
        {
            List<PotatoSizeContract> data = GetFilteredList(filter, _sharedTestMemory.PotatoSizes);
            return new ErpFetchDataResult<List<PotatoSizeContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Returns the stored cultures, paged by filter. Example: with 12 cultures stored and Take
        /// 5, COUNT and NbrOfRows are both 5.
        /// </summary>
        public ErpFetchDataResult<List<CultureContract>> GetCultures(bool onlyPublic = false, BisonListFilter filter = null)
        {
            List<CultureContract> data = GetFilteredList(filter, _sharedTestMemory.Cultures);
            return new ErpFetchDataResult<List<CultureContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Finds the first vendor whose Id equals vendorId exactly. A miss gives null data with
        /// COUNT and NbrOfRows 0.
        /// </summary>
        public ErpFetchDataResult<VendorContract> GetVendor(string vendorId)
        {
            VendorContract data = _sharedTestMemory.Vendors.FirstOrDefault(x => x.Id == vendorId);
            return new ErpFetchDataResult<VendorContract>
            {
                COUNT = data != null ? 1 : 0,
                data = data,
                NbrOfRows = data != null ? 1 : 0
            };
        }

        /// <summary>
        /// Returns the stored vendors, paged by filter. COUNT and NbrOfRows both report the page
        /// size.
        /// </summary>
        public ErpFetchDataResult<List<VendorContract>> GetVendors(string cultureId = null, bool onlyPublic = false, BisonListFilter filter = null)
        {
            List<VendorContract> data = GetFilteredList(filter, _sharedTestMemory.Vendors);
            return new ErpFetchDataResult<List<VendorContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Narrows by culture and then by vendor with exact matches, each step only when its
        /// argument is non-empty. Paging runs last, so Skip and Take count only matching rows.
        /// Example: 5 connections for culture C with Skip 1 and Take 2 give the 2nd and 3rd of
        /// those five. With both ids empty and a null filter, the stored list itself comes back.
        /// </summary>
        public ErpFetchDataResult<List<VendorCultureConnectionContract>> GetVendorCultureConnections(BisonListFilter filter, string cultureIdFilter = null, string vendorIdFilter = null, bool? member = null, bool onlyPublic = false)
        {
            // Starts from the stored list. Each Where below builds a new list, so the store itself
            // is never modified by this method.
            List<VendorCultureConnectionContract> vendorCultureConnections = _sharedTestMemory.VendorsCultureConnections;

            if (!string.IsNullOrEmpty(cultureIdFilter))
            {
                vendorCultureConnections = vendorCultureConnections.Where(x => x.CultureId == cultureIdFilter).ToList();
            }

            if (!string.IsNullOrEmpty(vendorIdFilter))
            {
                vendorCultureConnections = vendorCultureConnections.Where(x => x.VendorId == vendorIdFilter).ToList();
            }

            vendorCultureConnections = GetFilteredList(filter, vendorCultureConnections);

            return new ErpFetchDataResult<List<VendorCultureConnectionContract>>
            {
                COUNT = vendorCultureConnections.Count,
                data = vendorCultureConnections,
                NbrOfRows = vendorCultureConnections.Count
            };
        }

        /// <summary>
        /// Builds the article list in two optional steps and then pages it. The culture-or-vendor
        /// step derives articles from matching vendor-culture connections. The transport step
        /// starts over from all stored articles. A null filter and empty ids return the stored list
        /// itself.
        /// </summary>
        public ErpFetchDataResult<List<ArticleContract>> GetArticles(BisonListFilter filter = null, string cultureIdFilter = null, string vendorIdFilter = null, string customerIdFilter = null, bool? transportArticles = null)
        {
            List<ArticleContract> articles = _sharedTestMemory.Articles;

            // Filter Vendor
            if (!string.IsNullOrEmpty(cultureIdFilter) || !string.IsNullOrEmpty(vendorIdFilter))
            {
                // Builds a fresh list. For every connection that matches the culture and vendor
                // ids, it adds all stored articles with that connection's CultureId. The vendor
                // only selects which connections count, because the articles themselves are
                // matched on culture alone.
                articles = new List<ArticleContract>();

                // Passing null as the filter returns every matching connection. The article list
                // is then not limited by the connection paging, only by the final paging below.
                foreach (var vendorCultureConnection in this.GetVendorCultureConnections(null, cultureIdFilter, vendorIdFilter).data)
                {
                    articles.AddRange((_sharedTestMemory.Articles.Where(x => x.CultureId == vendorCultureConnection.CultureId)).ToList());
                }
                // Two connections with the same culture add that culture's articles twice.
                // Distinct drops the repeats by ArticleContract's equality and keeps the order in
                // which articles were first seen.
                articles = articles.Distinct().ToList();
            }

            // Filter transport articles
            if (!string.IsNullOrEmpty(customerIdFilter) && transportArticles.HasValue && transportArticles.Value)
            {
                // This step needs a non-empty customerIdFilter and transportArticles true. It then
                // rebuilds the list from all stored articles whose Id contains TR anywhere,
                // replacing whatever the culture-and-vendor step produced. Example: Ids TR1 and
                // XTR2 both pass, while A1 does not.
                articles = new List<ArticleContract>();
                articles.AddRange((_sharedTestMemory.Articles.Where(x => x.Id.Contains("TR"))).ToList());
            }

            // Paging runs after both steps, so Skip and Take count the final article list.
            articles = GetFilteredList(filter, articles);

            return new ErpFetchDataResult<List<ArticleContract>>
            {
                COUNT = articles.Count,
                data = articles,
                NbrOfRows = articles.Count
            };
        }

        /// <summary>
        /// Finds the first customer whose Id equals customerId exactly. A miss gives null data with
        /// COUNT and NbrOfRows 0.
        /// </summary>
        public ErpFetchDataResult<CustomerContract> GetCustomer(string customerId)
        {
            CustomerContract data = _sharedTestMemory.Customers.FirstOrDefault(x => x.Id == customerId);
            return new ErpFetchDataResult<CustomerContract>
            {
                COUNT = data != null ? 1 : 0,
                data = data,
                NbrOfRows = data != null ? 1 : 0
            };
        }

        /// <summary>
        /// Returns the stored customers, paged by filter. With no filter, the stored list itself is
        /// returned.
        /// </summary>
        public ErpFetchDataResult<List<CustomerContract>> GetCustomers(BisonListFilter filter = null)
        {
            List<CustomerContract> data = GetFilteredList(filter, _sharedTestMemory.Customers);
            return new ErpFetchDataResult<List<CustomerContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Returns a FileContract holding a new array of 10 zero bytes for any vendor and quality
        /// id, with COUNT and NbrOfRows 1. The store is not read, and a new array is made on each
        /// call.
        /// </summary>
        public ErpFetchDataResult<FileContract> GetQualityPdfBytes(string vendorId, string qualityId)
        {
            return new ErpFetchDataResult<FileContract>
            {
                data = new FileContract { Bytes = new byte[10] },
                COUNT = 1,
                NbrOfRows = 1
            };
        }

        /// <summary>
        /// CustomerId and Code must both be non-empty. The first address whose CustomerNo equals
        /// CustomerId and whose Id equals Code is then returned. A null filter or a missing part
        /// gives COUNT 0 and null data rather than an exception.
        /// </summary>
        public ErpFetchDataResult<ShipAddressContract> GetShipAddress(ShipAddressFilter filter)
        {
            List<ShipAddressContract> shipAddresses = _sharedTestMemory.ShipAddresses;
            if (filter != null && !string.IsNullOrEmpty(filter.CustomerId) && !string.IsNullOrEmpty(filter.Code))
            {
                ShipAddressContract data = shipAddresses.FirstOrDefault(x => x.CustomerNo == filter.CustomerId && x.Id == filter.Code);
                return new ErpFetchDataResult<ShipAddressContract>
                {
                    COUNT = data != null ? 1 : 0,
                    data = data,
                    NbrOfRows = data != null ? 1 : 0
                };
            }

            return new ErpFetchDataResult<ShipAddressContract>
            {
                COUNT = 0,
                data = null,
                NbrOfRows = 0
            };

        }

        /// <summary>
        /// A null or empty customerNo returns every stored address as the stored list itself.
        /// Otherwise a new list holds the exact CustomerNo matches, and no paging applies in either
        /// case.
        /// </summary>
        public ErpFetchDataResult<List<ShipAddressContract>> GetShipAddresses(string customerNo)
        {
            List<ShipAddressContract> shipAddresses = _sharedTestMemory.ShipAddresses;
            if (!string.IsNullOrEmpty(customerNo))
            {
                shipAddresses = shipAddresses.Where(x => x.CustomerNo == customerNo).ToList();
            }

            return new ErpFetchDataResult<List<ShipAddressContract>>
            {
                COUNT = shipAddresses.Count,
                data = shipAddresses,
                NbrOfRows = shipAddresses.Count
            };
        }

        /// <summary>
        /// Returns the stored freight documents, paged by filter.
        /// </summary>
        public ErpFetchDataResult<List<FreightDocumentContract>> GetFreightDocumentsBelongingDocNumber(BisonListFilter filter = null, FreightDocumentBelongingDocNumberFilter methodFilter = null)
        {
            List<FreightDocumentContract> freightTestDocs = _sharedTestMemory.FreightDocuments;
            freightTestDocs = GetFilteredList(filter, freightTestDocs);

            return new ErpFetchDataResult<List<FreightDocumentContract>>
            {
                COUNT = freightTestDocs.Count,
                data = freightTestDocs,
                NbrOfRows = freightTestDocs.Count
            };

        }

        /// <summary>
        /// Builds each stored record's barcode by concatenating "01", Gtin, "10" and BatchNumber,
        /// then compares that string with palletBarcode exactly and returns the first match. A miss
        /// gives null data and COUNT 0.
        /// </summary>
        public ErpFetchDataResult<PalletInformationContract> GetPalletInformation(string palletBarcode)
        {
            // Example: Gtin 123 and BatchNumber AB give 0112310AB, and only that full string
            // matches. A barcode with extra leading or trailing characters finds nothing.
            PalletInformationContract data = _sharedTestMemory.PalletInformations.FirstOrDefault(x => ("01" + x.Gtin + "10" + x.BatchNumber) == palletBarcode);
            return new ErpFetchDataResult<PalletInformationContract>
            {
                COUNT = data != null ? 1 : 0,
                data = data,
                NbrOfRows = data != null ? 1 : 0
            };
        }

        /// <summary>
        /// Collects every line whose FreightDocumentNumber equals the given number exactly, in
        /// stored order. Unlike most getters here, an empty match throws SharedApiException naming
        /// the number instead of returning COUNT 0, so callers must expect the exception.
        /// </summary>
        public ErpFetchDataResult<List<ArrangeFreightDocumentContract>> GetArrangeFreightDocumentLines(string freightDocumentNumber, string vendorId)
        {
            List<ArrangeFreightDocumentContract> data = _sharedTestMemory.ArrangeFreightDocumentLines.Where(x => x.FreightDocumentNumber == freightDocumentNumber).ToList();

            if (data.Any())
            {
                return new ErpFetchDataResult<List<ArrangeFreightDocumentContract>>
                {
                    data = data,
                    COUNT = data.Count,
                    NbrOfRows = data.Count
                };
            }

            throw new SharedApiException("Could not find any freight document with no: " + freightDocumentNumber);
        }

        /// <summary>
        /// Matches by substring, and the first stored item whose Sscc contains the given sscc wins,
        /// so a short value can match a longer Sscc. Example: sscc 456 matches an item with Sscc
        /// 123456. No match throws SharedApiException, and a null sscc makes String.Contains throw
        /// ArgumentNullException.
        /// </summary>
        public ErpFetchDataResult<ArrangePalletSsccContract> GetArrangePalletSsccItem(string sscc, string vendorId)
        {
            ArrangePalletSsccContract data = _sharedTestMemory.ArrangePalletSsccItems.FirstOrDefault(x => x.Sscc.Contains(sscc));

            if (data != null)
            {
                return new ErpFetchDataResult<ArrangePalletSsccContract>
                {
                    data = data,
                    COUNT = 1,
                    NbrOfRows = 1
                };
            }

            throw new SharedApiException("Could not find data for sscc: " + sscc);
        }

        /// <summary>
        /// Applies each set part of producePalletFilter in turn, and each step narrows the previous
        /// result into a new list. The result is the intersection of all set conditions. A null
        /// producePalletFilter returns the stored list itself.
        /// </summary>
        public ErpFetchDataResult<List<ProducePalletContract>> GetProducedPallets(string vendorId, BisonListFilter filter = null, ProducePalletFilter producePalletFilter = null)
        {
            List<ProducePalletContract> data = _sharedTestMemory.ProducePallets;
            if (producePalletFilter != null)
            {
                if (!string.IsNullOrEmpty(producePalletFilter.FreightDocumentNr))
                {
                    data = data.Where(x => x.FreightDocumentNr == producePalletFilter.FreightDocumentNr).ToList();
                }

                // Both bounds are cut to midnight. FromDate keeps pallets produced at or after the
                // start of its day. ToDate keeps only ProductionDate values up to the start of its
                // day, so a pallet produced later on the ToDate day is dropped unless its time
                // part is zero.
                if (producePalletFilter.FromDate != null)
                {
                    data = data.Where(x => x.ProductionDate >= producePalletFilter.FromDate.Value.Date).ToList();
                }

                if (producePalletFilter.ToDate != null)
                {
                    data = data.Where(x => x.ProductionDate <= producePalletFilter.ToDate.Value.Date).ToList();
                }

                // Only Storage, Delivered and Removed narrow the list, each by the matching
                // ProducePalletStatus. Any other filter status falls through the switch and leaves
                // the list as it is.
                switch (producePalletFilter.Status)
                {
                    case ProducePalletFilterStatus.Storage:
                        data = data.Where(x => x.Status == ProducePalletStatus.Storage).ToList();
                        break;
                    case ProducePalletFilterStatus.Delivered:
                        data = data.Where(x => x.Status == ProducePalletStatus.Delivered).ToList();
                        break;
                    case ProducePalletFilterStatus.Removed:
                        data = data.Where(x => x.Status == ProducePalletStatus.Removed).ToList();
                        break;
                }

                // The string filters below apply only when non-empty, and they use exact,
                // case-sensitive equality. An empty string means the same as not set.
                if (!string.IsNullOrEmpty(producePalletFilter.CultivationRound))
                {
                    data = data.Where(x => x.CultivationRound == producePalletFilter.CultivationRound).ToList();
                }
                if (!string.IsNullOrEmpty(producePalletFilter.SSCC))
                {
                    data = data.Where(x => x.SSCC == producePalletFilter.SSCC).ToList();
                }
                if (!string.IsNullOrEmpty(producePalletFilter.Batch))
                {
                    data = data.Where(x => x.Batch == producePalletFilter.Batch).ToList();
                }
                if (!string.IsNullOrEmpty(producePalletFilter.Culture))
                {
                    data = data.Where(x => x.Culture == producePalletFilter.Culture).ToList();
                }
                // Articles filters only when the list has entries. An empty list means no article
                // restriction rather than no results. Example: Articles [A1, A2] keeps pallets
                // whose ArticleId is A1 or A2.
                if (producePalletFilter.Articles != null && producePalletFilter.Articles.Any())
                {
                    data = data.Where(x => producePalletFilter.Articles.Contains(x.ArticleId)).ToList();
                }
            }

            // COUNT and NbrOfRows both use the filtered count, with no separate total.
            return new ErpFetchDataResult<List<ProducePalletContract>>
            {
                data = data,
                COUNT = data.Count(),
                NbrOfRows = data.Count()
            };
        }

        /// <summary>
        /// Returns the stored reasons list itself, whole, for any arguments. COUNT and NbrOfRows
        /// equal its size.
        /// </summary>
        public ErpFetchDataResult<List<DeleteProducedPalletsReasonContract>> GetProducedPalletsDeleteReasons(string vendorId, BisonListFilter filter = null)
        {
            return new ErpFetchDataResult<List<DeleteProducedPalletsReasonContract>>
            {
                data = _sharedTestMemory.DeleteProducedPalletsReasons,
                NbrOfRows = _sharedTestMemory.DeleteProducedPalletsReasons.Count,
                COUNT = _sharedTestMemory.DeleteProducedPalletsReasons.Count
            };
        }

        /// <summary>
        /// Narrows by vendor when vendorId is non-empty, and by origin type when its integer value
        /// is zero or more. A negative originType therefore skips that filter. Paging runs last on
        /// the narrowed list.
        /// </summary>
        public ErpFetchDataResult<List<LabelOrderContract>> GetLabelOrders(string vendorId, bool isPrinted, OrderOriginType originType, DateTime fromDate, DateTime toDate, int limit = 1000, BisonListFilter filter = null)
        {
            List<LabelOrderContract> labelOrders = _sharedTestMemory.LabelOrders;
            if (!string.IsNullOrEmpty(vendorId))
            {
                labelOrders = labelOrders.Where(x => x.VendorId == vendorId).ToList();
            }
            if ((int)originType >= 0)
            {
                labelOrders = labelOrders.Where(x => x.OrderOriginType == originType).ToList();
            }
            labelOrders = GetFilteredList(filter, labelOrders);

            return new ErpFetchDataResult<List<LabelOrderContract>>
            {
                COUNT = labelOrders.Count,
                data = labelOrders,
                NbrOfRows = labelOrders.Count
            };
        }

        /// <summary>
        /// A null labelOrderIds skips the Id filter, while an empty list matches nothing. Example:
        /// ids [7, 3] keep only orders with Id 3 or 7, in stored order rather than in the order of
        /// the ids.
        /// </summary>
        public ErpFetchDataResult<List<LabelOrderContract>> GetLabelOrders(string vendorId, List<int> labelOrderIds, BisonListFilter filter = null)
        {
            List<LabelOrderContract> labelOrders = _sharedTestMemory.LabelOrders;
            if (!string.IsNullOrEmpty(vendorId))
            {
                labelOrders = labelOrders.Where(x => x.VendorId == vendorId).ToList();
            }
            if (labelOrderIds != null)
            {
                labelOrders = labelOrders.Where(x => labelOrderIds.Contains(x.Id)).ToList();
            }
            labelOrders = GetFilteredList(filter, labelOrders);

            return new ErpFetchDataResult<List<LabelOrderContract>>
            {
                COUNT = labelOrders.Count,
                data = labelOrders,
                NbrOfRows = labelOrders.Count
            };
        }

        /// <summary>
        /// Narrows by vendor first when one is given, so an order stored under another vendor gives
        /// COUNT 0. It then takes the first order with a matching Id.
        /// </summary>
        public ErpFetchDataResult<LabelOrderContract> GetLabelOrder(string vendorId, int labelOrderId, BisonListFilter filter = null)
        {
            List<LabelOrderContract> labelOrders = _sharedTestMemory.LabelOrders;
            if (!string.IsNullOrEmpty(vendorId))
            {
                labelOrders = labelOrders.Where(x => x.VendorId == vendorId).ToList();
            }
            LabelOrderContract labelOrder = labelOrders.FirstOrDefault(x => x.Id == labelOrderId);

            return new ErpFetchDataResult<LabelOrderContract>
            {
                COUNT = labelOrder != null ? 1 : 0,
                data = labelOrder,
                NbrOfRows = labelOrder != null ? 1 : 0
            };
        }

        /// <summary>
        /// Returns the stored minimal label orders, paged by filter.
        /// </summary>
        public ErpFetchDataResult<List<LabelOrderMinimalContract>> GetLabelOrdersMinimal(string vendorId, bool isPrinted, OrderOriginType originType, DateTime fromDate, DateTime toDate, int limit = 1000, BisonListFilter filter = null)
        {
            List<LabelOrderMinimalContract> labelOrders = _sharedTestMemory.LabelOrdersMinimal;

            labelOrders = GetFilteredList(filter, labelOrders);

            return new ErpFetchDataResult<List<LabelOrderMinimalContract>>
            {
                COUNT = labelOrders.Count,
                data = labelOrders,
                NbrOfRows = labelOrders.Count
            };
        }

        /// <summary>
        /// Returns connections whose SourceVendorId equals vendorId. With none, the result holds
        /// one entry that links the vendor to itself, with SourceVendorId and VendorId both
        /// vendorId, an empty VendorName, and built with true, so COUNT is never 0. That entry
        /// lives only in the returned list and is not written to the store.
        /// </summary>
        public ErpFetchDataResult<List<VendorToVendorConnectionContract>> GetVendorToVendorConnections(string vendorId)
        {
            List<VendorToVendorConnectionContract> list = _sharedTestMemory.VendorToVendorConnections.Where(x => x.SourceVendorId == vendorId).ToList();
            if (!list.Any())
            {
                list.Add(new VendorToVendorConnectionContract(true) { SourceVendorId = vendorId, VendorId = vendorId, VendorName = string.Empty });
            }
            return new ErpFetchDataResult<List<VendorToVendorConnectionContract>>
            {
                data = list,
                COUNT = list.Count,
                NbrOfRows = list.Count
            };
        }

        /// <summary>
        /// Returns the stored apple sizes list itself, unpaged. COUNT and NbrOfRows equal its size.
        /// </summary>
        public ErpFetchDataResult<List<AppleSizeContract>> GetAppleSizes()
        {
            List<AppleSizeContract> data = _sharedTestMemory.AppleSizes;
            return new ErpFetchDataResult<List<AppleSizeContract>>
            {
                data = data,
                COUNT = data.Count,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Returns the stored freight documents, paged by filter, for any vendor.
        /// </summary>
        public ErpFetchDataResult<List<FreightDocumentContract>> GetFreightDocumentsForVendor(string vendorId, FreightDocumentFilter methodFilter, BisonListFilter filter = null)
        {
            List<FreightDocumentContract> data = _sharedTestMemory.FreightDocuments;
            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<FreightDocumentContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        public ErpFetchDataResult<List<VendorSubCultureConnectionContract>> GetVendorSubCultureConnections(BisonListFilter filter = null, string cultureIdFilter = null, string vendorIdFilter = null)
        {
            return new ErpFetchDataResult<List<VendorSubCultureConnectionContract>>();
        }

        /// <summary>
        /// GetPalletInformation matches records added here by their concatenated barcode, so Gtin
        /// and BatchNumber must be set.
        /// </summary>
        public void AddPalletInformations(IEnumerable<PalletInformationContract> palletInformations)
        {
            _sharedTestMemory.PalletInformations.AddRange(palletInformations);
        }

        /// <summary>
        /// Fill this before calling GetArrangeFreightDocumentLines, which throws when no line has
        /// the requested number.
        /// </summary>
        public void AddArrangeFreightDocumentLines(IEnumerable<ArrangeFreightDocumentContract> documents)
        {
            _sharedTestMemory.ArrangeFreightDocumentLines.AddRange(documents);
        }

        /// <summary>
        /// Fill this before calling GetArrangePalletSsccItem, which throws when no Sscc contains
        /// the requested value.
        /// </summary>
        public void AddArrangePalletSsccItems(IEnumerable<ArrangePalletSsccContract> documents)
        {
            _sharedTestMemory.ArrangePalletSsccItems.AddRange(documents);
        }

        public void AddProducePallets(IEnumerable<ProducePalletContract> documents)
        {
            _sharedTestMemory.ProducePallets.AddRange(documents);
        }

        public void AddLabelOrders(IEnumerable<LabelOrderContract> labelOrders)
        {
            _sharedTestMemory.LabelOrders.AddRange(labelOrders);
        }

        public void AddLabelOrdersMinimal(IEnumerable<LabelOrderMinimalContract> labelOrders)
        {
            _sharedTestMemory.LabelOrdersMinimal.AddRange(labelOrders);
        }

        public void AddCurrentDeliveries(IEnumerable<CurrentDeliveryContract> currentDeliveries)
        {
            _sharedTestMemory.CurrentDeliveries.AddRange(currentDeliveries);
        }

        public void AddDeliveryStatistics(IEnumerable<DeliveryStatisticContract> deliveryStatistics)
        {
            _sharedTestMemory.DeliveryStatistics.AddRange(deliveryStatistics);
        }

        public void AddPricePerDayAndCultureItems(IEnumerable<PricePerDayAndCultureContract> contracts)
        {
            _sharedTestMemory.PricePerDayAndCultures.AddRange(contracts);
        }

        public void AddReturnShipments(IEnumerable<ReturnShipmentContract> contracts)
        {
            _sharedTestMemory.ReturnShipments.AddRange(contracts);
        }

        public void AddOrdersOngoing(IEnumerable<OrderOngoingContract> contracts)
        {
            _sharedTestMemory.OrderOngoings.AddRange(contracts);
        }

        public void AddOrdersHistory(IEnumerable<OrderHistoryContract> contracts)
        {
            _sharedTestMemory.OrderHistories.AddRange(contracts);
        }

        /// <summary>
        /// With a labelOrderFilter, IsFetched and IsFetched2 must both equal the filter's values,
        /// and this check always applies. The type and origin filters apply only when their integer
        /// value is zero or more. Example: a filter with IsFetched false and IsFetched2 false drops
        /// every order with either flag set.
        /// </summary>
        public ErpFetchDataResult<List<LabelOrderContract>> GetLabelOrders(BisonListFilter filter, LabelOrderFilter labelOrderFilter = null)
        {
            List<LabelOrderContract> data = _sharedTestMemory.LabelOrders;
            if (labelOrderFilter != null)
            {
                data = data.Where(x => x.IsFetched == labelOrderFilter.IsFetched && x.IsFetched2 == labelOrderFilter.IsFetched2).ToList();
                if ((int)labelOrderFilter.LabelOrderType >= 0)
                {
                    data = data.Where(x => x.LabelOrderType == labelOrderFilter.LabelOrderType).ToList();
                }

                if ((int)labelOrderFilter.OrderOriginType >= 0)
                {
                    data = data.Where(x => x.OrderOriginType == labelOrderFilter.OrderOriginType).ToList();
                }
            }

            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<LabelOrderContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Narrows by exact CultureId, then keeps only Ids starting with TR when transportArticles
        /// is true. The other overload matches TR anywhere in the Id, so an Id such as XTR1 passes
        /// there but not here. Both steps build new lists, so the store is untouched.
        /// </summary>
        public ErpFetchDataResult<List<ArticleContract>> GetArticles(BisonListFilter filter = null, string cultureIdFilter = null, string vendorIdFilter = null, bool? transportArticles = null)
        {
            List<ArticleContract> articles = _sharedTestMemory.Articles;

            // Filter Culture
            if (!string.IsNullOrEmpty(cultureIdFilter))
            {
                articles = articles.Where(x => x.CultureId == cultureIdFilter).ToList();
            }

            // Filter transport articles
            if (transportArticles.HasValue && transportArticles.Value)
            {
                articles = articles.Where(x => x.Id.StartsWith("TR")).ToList();
            }

            return new ErpFetchDataResult<List<ArticleContract>>
            {
                data = articles,
                COUNT = articles.Count(),
                NbrOfRows = articles.Count()
            };
        }

        public void AddPurchaseOrders(IEnumerable<PurchaseOrderContract> purchaseOrders)
        {
            _sharedTestMemory.PurchaseOrders.AddRange(purchaseOrders);
        }
        /// <summary>
        /// Returns the stored purchase orders, paged by filter.
        /// </summary>
        public ErpFetchDataResult<List<PurchaseOrderContract>> GetPurchaseOrders(BisonListFilter filter = null, PurchaseOrderFilter purchaseOrderFilter = null)
        {
            List<PurchaseOrderContract> data = _sharedTestMemory.PurchaseOrders;
            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<PurchaseOrderContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        public void AddPurchaseInvOrderHeaders(IEnumerable<PurchaseInvoiceOrderHeaderContract> purchaseInvOrderHeaders)
        {
            _sharedTestMemory.PurchaseInvoiceOrderHeaders.AddRange(purchaseInvOrderHeaders);
        }

        /// <summary>
        /// Credit headers go to their own list. GetPurchaseInvOrderHeaders reads that list only
        /// when its filter asks for Credit.
        /// </summary>
        public void AddCreditInvOrderHeaders(IEnumerable<PurchaseInvoiceOrderHeaderContract> creditInvOrderHeaders)
        {
            _sharedTestMemory.CreditInvoiceOrderHeaders.AddRange(creditInvOrderHeaders);
        }

        /// <summary>
        /// A Credit PurchaseInvType reads the credit header list, while a null filter or any other
        /// type reads the purchase list. VendorId, when set, is compared with each header's
        /// VendorInvoiceId. Paging runs last.
        /// </summary>
        public ErpFetchDataResult<List<PurchaseInvoiceOrderHeaderContract>> GetPurchaseInvOrderHeaders(BisonListFilter filter = null, PurchaseInvOrderHeadersFilter purchaseInvOrderHeadersFilter = null)
        {
            List<PurchaseInvoiceOrderHeaderContract> data = purchaseInvOrderHeadersFilter != null && purchaseInvOrderHeadersFilter.PurchaseInvType == PurchaseInvType.Credit ? _sharedTestMemory.CreditInvoiceOrderHeaders : _sharedTestMemory.PurchaseInvoiceOrderHeaders;

            if (purchaseInvOrderHeadersFilter != null && !string.IsNullOrEmpty(purchaseInvOrderHeadersFilter.VendorId))
            {
                data = data.Where(x => x.VendorInvoiceId == purchaseInvOrderHeadersFilter.VendorId).ToList();
            }
                
            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<PurchaseInvoiceOrderHeaderContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        public void AddPurchaseInvOrderLines(IEnumerable<PurchaseInvoiceOrderLineContract> purchaseInvOrderLines)
        {
            _sharedTestMemory.PurchaseInvoiceOrderLines.AddRange(purchaseInvOrderLines);
        }

        public void AddCreditInvOrderLines(IEnumerable<PurchaseInvoiceOrderLineContract> CreditInvOrderLines)
        {
            _sharedTestMemory.CreditInvoiceOrderLines.AddRange(CreditInvOrderLines);
        }

        /// <summary>
        /// Picks the credit or purchase line list in the same way as the header getter. It can then
        /// gather lines for the requested header ids before paging.
        /// </summary>
        public ErpFetchDataResult<List<PurchaseInvoiceOrderLineContract>> GetPurchaseInvOrderLines(BisonListFilter filter = null, PurchaseInvOrderLinesFilter purchaseInvOrderLinesFilter = null)
        {
            List<PurchaseInvoiceOrderLineContract> data = _sharedTestMemory.PurchaseInvoiceOrderLines;

            if (purchaseInvOrderLinesFilter != null)
            {
                if (purchaseInvOrderLinesFilter.PurchaseInvType == PurchaseInvType.Credit)
                {
                    data = _sharedTestMemory.CreditInvoiceOrderLines;
                }

                // Lines are gathered per header id in the order of HeaderIds, so the result is
                // grouped by header rather than in stored order, and a header id listed twice adds
                // its lines twice. Example: HeaderIds [B, A] yield all B lines first, then all A
                // lines.
                if (purchaseInvOrderLinesFilter.HeaderIds != null && purchaseInvOrderLinesFilter.HeaderIds.Count > 0)
                {
                    List<PurchaseInvoiceOrderLineContract> tempData = new List<PurchaseInvoiceOrderLineContract>();
                    foreach (string headerId in purchaseInvOrderLinesFilter.HeaderIds)
                    {
                        tempData.AddRange(data.Where(x => x.HeaderId == headerId).ToList());
                    }

                    data = tempData;
                }
            }

            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<PurchaseInvoiceOrderLineContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Both date bounds compare whole days on each side, so each is inclusive of its own day.
        /// Vendor and culture are exact matches.
        /// </summary>
        public ErpFetchDataResult<List<PricePerDayAndCultureContract>> GetPricesPerDayAndCulture(BisonListFilter filter = null, PricesPerDayAndCultureFilter methodFilter = null)
        {

            List<PricePerDayAndCultureContract> data = _sharedTestMemory.PricePerDayAndCultures;
            if (methodFilter != null)
            {
                if (methodFilter.FromDate != null)
                {
                    data = data.Where(x => x.ExpectedReceiptDate.Date >= methodFilter.FromDate.Value.Date).ToList();
                }

                if (methodFilter.ToDate != null)
                {
                    data = data.Where(x => x.ExpectedReceiptDate.Date <= methodFilter.ToDate.Value.Date).ToList();
                }

                if (!string.IsNullOrEmpty(methodFilter.VendorId))
                {
                    data = data.Where(x => x.VendorId == methodFilter.VendorId).ToList();
                }

                if (!string.IsNullOrEmpty(methodFilter.CultureId))
                {
                    data = data.Where(x =>
                    {
                        // Culture comes from the article whose Id equals the row's ItemId. First
                        // throws InvalidOperationException when no stored article has that Id, so
                        // articles must be present before filtering by culture.
                        ArticleContract article = _sharedTestMemory.Articles.First(y => y.Id == x.ItemId);
                        return article.CultureId == methodFilter.CultureId;
                    }).ToList();
                }
            }

            // ToList copies data before paging, so the returned list is never the stored one, even
            // with no filters.
            data = GetFilteredList(filter, data.ToList());
            return new ErpFetchDataResult<List<PricePerDayAndCultureContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Keeps deliveries whose RequestedReceiptDate falls between FromDate and ToDate by whole
        /// day, both bounds inclusive and each optional. Paging runs last.
        /// </summary>
        public ErpFetchDataResult<List<CurrentDeliveryContract>> GetCurrentDeliveries(BisonListFilter filter = null, CurrentDeliveriesFilter methodFilter = null)
        {
            List<CurrentDeliveryContract> data = _sharedTestMemory.CurrentDeliveries;
            if (methodFilter != null)
            {
                if (methodFilter.FromDate != null)
                {
                    data = data.Where(x => x.RequestedReceiptDate.Date >= methodFilter.FromDate.Value.Date).ToList();
                }

                if (methodFilter.ToDate != null)
                {
                    data = data.Where(x => x.RequestedReceiptDate.Date <= methodFilter.ToDate.Value.Date).ToList();
                }
            }

            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<CurrentDeliveryContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Same whole-day, inclusive date bounds as the other date getters, applied to
        /// DeliveryDate.
        /// </summary>
        public ErpFetchDataResult<List<DeliveryStatisticContract>> GetDeliveryStatistics(BisonListFilter filter = null, DeliveryStatisticsFilter methodFilter = null)
        {
            List<DeliveryStatisticContract> data = _sharedTestMemory.DeliveryStatistics;
            if (methodFilter != null)
            {
                if (methodFilter.FromDate != null)
                {
                    data = data.Where(x => x.DeliveryDate.Date >= methodFilter.FromDate.Value.Date).ToList();
                }

                if (methodFilter.ToDate != null)
                {
                    data = data.Where(x => x.DeliveryDate.Date <= methodFilter.ToDate.Value.Date).ToList();
                }
            }

            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<DeliveryStatisticContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Returns the stored order history, paged by filter.
        /// </summary>
        public ErpFetchDataResult<List<OrderHistoryContract>> GetOrdersHistory(BisonListFilter filter = null, OrderHistoryFilter methodFilter = null)
        {
            List<OrderHistoryContract> data = _sharedTestMemory.OrderHistories;
            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<OrderHistoryContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Matches on DocumentNumber and OrderLineNumber together and returns the first stored
        /// match. A miss gives COUNT 0.
        /// </summary>
        public ErpFetchDataResult<OrderHistoryContract> GetOrderHistory(string vendorId, string documentNo, int lineNo)
        {
            OrderHistoryContract data = _sharedTestMemory.OrderHistories.FirstOrDefault(x => x.DocumentNumber == documentNo && x.OrderLineNumber == lineNo);
            return new ErpFetchDataResult<OrderHistoryContract>
            {
                COUNT = data != null ? 1 : 0,
                data = data,
                NbrOfRows = data != null ? 1 : 0
            };
        }

        /// <summary>
        /// Returns the stored ongoing orders, paged by filter.
        /// </summary>
        public ErpFetchDataResult<List<OrderOngoingContract>> GetOrdersOngoing(BisonListFilter filter = null, OrderOnGoingFilter methodFilter = null)
        {
            List<OrderOngoingContract> data = _sharedTestMemory.OrderOngoings;
            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<OrderOngoingContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Finds the first ongoing order with EntryId equal to entryNo, and a miss gives null data
        /// with COUNT 0.
        /// </summary>
        public ErpFetchDataResult<OrderOngoingContract> GetOrderOngoing(int entryNo)
        {
            OrderOngoingContract data = _sharedTestMemory.OrderOngoings.FirstOrDefault(x => x.EntryId == entryNo);
            return new ErpFetchDataResult<OrderOngoingContract>
            {
                COUNT = data != null ? 1 : 0,
                data = data,
                NbrOfRows = data != null ? 1 : 0
            };
        }

        /// <summary>
        /// Date bounds compare RequestedDeliveryDate by whole day, inclusive. CultureCode goes
        /// through the article whose Id equals the shipment's No, and First throws when no such
        /// article is stored.
        /// </summary>
        public ErpFetchDataResult<List<ReturnShipmentContract>> GetReturnShipments(BisonListFilter filter = null, ReturnShipmentFilter methodFilter = null)
        {
            List<ReturnShipmentContract> data = _sharedTestMemory.ReturnShipments;
            if (methodFilter != null)
            {
                if (methodFilter.FromDate.HasValue == true)
                {
                    data = data.Where(x => x.RequestedDeliveryDate.Date >= methodFilter.FromDate.Value.Date).ToList();
                }

                if (methodFilter.ToDate.HasValue == true)
                {
                    data = data.Where(x => x.RequestedDeliveryDate.Date <= methodFilter.ToDate.Value.Date).ToList();
                }

                if (!string.IsNullOrEmpty(methodFilter.CultureCode))
                {
                    data = data.Where(x =>
                    {
                        ArticleContract article = _sharedTestMemory.Articles.First(y => y.Id == x.No);
                        return article.CultureId == methodFilter.CultureCode;
                    }).ToList();
                }
            }

            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<ReturnShipmentContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Returns the stored return reasons, paged by filter. No Add method of this class writes
        /// to that list.
        /// </summary>
        public ErpFetchDataResult<List<ReturnReasonContract>> GetReturnReasons(BisonListFilter filter = null)
        {
            List<ReturnReasonContract> data = _sharedTestMemory.ReturnReasons;
            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<ReturnReasonContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Returns the stored freight documents, paged by filter.
        /// </summary>
        public ErpFetchDataResult<List<FreightDocumentContract>> GetFreightDocuments(BisonListFilter filter = null, FreightDocumentFilter methodFilter = null)
        {
            List<FreightDocumentContract> data = _sharedTestMemory.FreightDocuments;
            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<FreightDocumentContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Finds the first freight document whose FreightDocumentNumber equals freightNumber
        /// exactly.
        /// </summary>
        public ErpFetchDataResult<FreightDocumentContract> GetFreightDocument(string freightNumber)
        {
            FreightDocumentContract data = _sharedTestMemory.FreightDocuments.FirstOrDefault(x => x.FreightDocumentNumber == freightNumber);
            return new ErpFetchDataResult<FreightDocumentContract>
            {
                COUNT = data != null ? 1 : 0,
                data = data,
                NbrOfRows = data != null ? 1 : 0
            };
        }

        /// <summary>
        /// Keeps lines whose No equals the filter's FreightDocumentNumber when that is set, then
        /// pages. A null methodFilter or an empty number keeps every line.
        /// </summary>
        public ErpFetchDataResult<List<FreightDocumentLineContract>> GetFreightDocumentLines(BisonListFilter filter = null, FreightDocumentLineFilter methodFilter = null)
        {
            List<FreightDocumentLineContract> data = _sharedTestMemory.FreightDocumentLines;
            if(methodFilter != null && !string.IsNullOrEmpty(methodFilter.FreightDocumentNumber))
            {
                data = data.Where(x => x.No == methodFilter.FreightDocumentNumber).ToList();
            }

            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<FreightDocumentLineContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Returns the whole stored out-list, as the stored list itself, for any date and
        /// dispatcher.
        /// </summary>
        public ErpFetchDataResult<List<TransportPlaningOutContract>> GetTransportPlaningOutList(DateTime date, string dispatcherId)
        {
            List<TransportPlaningOutContract> data = _sharedTestMemory.TransportPlaningOutList;
            return new ErpFetchDataResult<List<TransportPlaningOutContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Returns the whole stored in-list, as the stored list itself, for any date and
        /// dispatcher.
        /// </summary>
        public ErpFetchDataResult<List<TransportPlaningInContract>> GetTransportPlaningInList(DateTime date, string dispatcherId)
        {
            List<TransportPlaningInContract> data = _sharedTestMemory.TransportPlaningInList;
            return new ErpFetchDataResult<List<TransportPlaningInContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        public ErpFetchDataResult<List<ForecastContract>> GetForecastList(string vendorId, int week, string cultureId, string subCultureId, BisonListFilter filter = null)
        {
            return new ErpFetchDataResult<List<ForecastContract>>();
        }

        public ErpFetchDataResult<List<DirectDeliveryCCInformationContract>> GetDirectDeliveryCCInformation(string ccId)
        {
            return new ErpFetchDataResult<List<DirectDeliveryCCInformationContract>>();
        }

        /// <summary>
        /// Returns the stored freight PDF dates, paged by filter.
        /// </summary>
        public ErpFetchDataResult<List<FreightPdfDocumentDateContract>> GetFreightPdfDocumentDates(BisonListFilter filter = null, FreightPdfDocumentDateFilter methodFilter = null)
        {
            List<FreightPdfDocumentDateContract> data = _sharedTestMemory.FreightPdfDocumentDates;
            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<FreightPdfDocumentDateContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Returns the stored freight PDF documents, paged by filter.
        /// </summary>
        public ErpFetchDataResult<List<FreightPdfDocumentContract>> GetFreightPdfDocuments(BisonListFilter filter = null, FreightPdfDocumentFilter methodFilter = null)
        {
            List<FreightPdfDocumentContract> data = _sharedTestMemory.FreightPdfDocuments;
            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<FreightPdfDocumentContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Returns a FileContract with a new array of 4 zero bytes for any vendor and freight
        /// number. COUNT and NbrOfRows are 1, and the store is not read.
        /// </summary>
        public ErpFetchDataResult<FileContract> GetFreightPdfBytes(string vendorId, string freightNumber)
        {
            return new ErpFetchDataResult<FileContract>
            {
                COUNT = 1,
                data = new FileContract { Bytes = new byte[4] },
                NbrOfRows = 1
            };
        }

        /// <summary>
        /// Returns the stored quality PDF dates, paged by filter.
        /// </summary>
        public ErpFetchDataResult<List<QualityPdfDocumentDateContract>> GetQualityPdfDocumentDates(BisonListFilter filter = null, QualityPdfDocumentDateFilter methodFilter = null)
        {
            List<QualityPdfDocumentDateContract> data = _sharedTestMemory.QualityPdfDocumentDates;
            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<QualityPdfDocumentDateContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Returns the stored quality PDF documents, paged by filter.
        /// </summary>
        public ErpFetchDataResult<List<QualityPdfDocumentContract>> GetQualityPdfDocuments(BisonListFilter filter = null, QualityPdfDocumentFilter methodFilter = null)
        {
            List<QualityPdfDocumentContract> data = _sharedTestMemory.QualityPdfDocuments;
            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<QualityPdfDocumentContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = data.Count
            };
        }

        /// <summary>
        /// Appends the default data sets for label orders, purchase and credit invoices, freight,
        /// transport planning, deliveries, returns, orders and pallets. The non-sync lists have no
        /// duplicate check, so calling this twice on one store doubles those records. The six sync
        /// calls at the end skip keys already stored, including those seeded by the constructor.
        /// </summary>
        public void AddDefaultTestSuites()
        {
            AddLabelOrders(TestLabelOrders.GetTestSuiteLabelOrders());
            AddLabelOrdersMinimal(TestLabelOrders.GetTestSuiteLabelOrdersMinimal());
            AddPurchaseOrders(TestPurchaseOrders.GetTestSuitePurchaseOrders());
            AddPurchaseInvOrderHeaders(TestPurchaseInvOrders.GetTestSuitePurchaseInvOrderHeaders());
            AddPurchaseInvOrderLines(TestPurchaseInvOrders.GetTestSuitePurchaseInvOrderLines());
            AddFreightDocuments(TestFreightDocuments.GetAll());
            AddFreightDocumentLines(TestFreightDocumentLines.GetAll());
            AddFreightPdfDocuments(TestFreightPdfDocuments.GetAll());
            AddFreightPdfDocumentDates(TestFreightPdfDocumentDates.GetAll());
            AddTransportPlaningInList(TestTransportPlaningInList.GetAll());
            AddTransportPlaningOutList(TestTransportPlaningOutList.GetAll());
            AddQualityPdfDocuments(TestQualityPdfDocuments.GetAll());
            AddQualityPdfDocumentDates(TestQualityPdfDocumentDates.GetAll());
            AddCurrentDeliveries(TestCurrentDeliveries.GetTestSuitableCurrentDeliveries());
            AddDeliveryStatistics(TestDeliveryStatistics.GetTestSuitable());
            AddPricePerDayAndCultureItems(TestPricePerDayAndCultureItems.GetAll());
            AddReturnShipments(TestReturnShipments.GetAll());
            AddOrdersOngoing(TestOrdersOngoing.GetAll());
            AddOrdersHistory(TestOrdersHistory.GetAll());
            AddPalletInformations(TestPalletInformations.GetAll());
            AddArrangeFreightDocumentLines(TestArrangeFreightDocumentLines.GetAll());
            AddArrangePalletSsccItems(TestArrangePalletSsccItems.GetAll());
            AddProducePallets(TestProducePallets.GetAll());
            AddDeleteProducedPalletsReasons(TestDeleteProducedPalletsReasons.GetAll());
            AddCreditInvOrderHeaders(TestPurchaseInvOrders.GetTestSuiteCreditInvOrderHeaders());
            AddCreditInvOrderLines(TestPurchaseInvOrders.GetTestSuiteCreditInvOrderLines());
            AddSyncVendors(TestSyncVendors.GetAll());
            AddSyncArticles(TestSyncArticles.GetAll());
            AddSyncCultures(TestSyncCultures.GetAll());
            AddSyncSubCultures(TestSyncSubCultures.GetAll());
            AddSyncArticleVendorConnection(TestSyncArticleVendorConnections.GetAll());
            AddSyncCustomers(TestSyncCustomers.GetAll());
        }

        /// <summary>
        /// Applies only paging. A null list or a null filter returns the input unchanged, and when
        /// a filter is present Skip and Take each apply only if set. Negative values follow LINQ:
        /// Skip of a negative count keeps every row, and Take of a negative count keeps none.
        /// </summary>
        private List<T> GetFilteredList<T>(BisonListFilter filter, List<T> list)
        {
            if (list != null && filter != null)
            {
                // Skip runs before Take, so Take counts from the first row kept. Example: with 10
                // rows, Skip 2 and Take 3 return rows 3 to 5, while Skip 8 and Take 5 return only
                // rows 9 and 10.
                if (filter.Skip != null)
                {
                    list = list.Skip(filter.Skip.Value).ToList();
                }

                if (filter.Take != null)
                {
                    list = list.Take(filter.Take.Value).ToList();
                }
            }

            // When neither Skip nor Take is set, this is the caller's own list object, not a copy.
            return list;
        }

        public ErpFetchDataResult<List<DirectDeliveryPickingListItemContract>> GetDeliveryPickingListItems(string vendorId, string customerId, DeliveryType deliveryType, DateTime date, BisonListFilter filter = null, string deliveryId = null)
        {
            return new ErpFetchDataResult<List<DirectDeliveryPickingListItemContract>>();
        }

        public ErpFetchDataResult<DirectDeliveryPickingListItemContract> GetDeliveryPickingListItem(string batchNumber, string vendorId)
        {
            return new ErpFetchDataResult<DirectDeliveryPickingListItemContract>();
        }

        public ErpFetchDataResult<List<DeliveryTransportCustomerContract>> GetTransportCustomers(DateTime date, DeliveryType deliveryType, string vendorId)
        {
            return new ErpFetchDataResult<List<DeliveryTransportCustomerContract>>();
        }

        /// <summary>
        /// Sorts by ModifiedDate ascending, then keeps rows between the optional bounds, both
        /// inclusive and compared with the time of day. NbrOfRows is the match count before paging
        /// and COUNT is the page size, so a caller can page through the results. Example: 10
        /// matches with Skip 4 and Take 3 give COUNT 3 and NbrOfRows 10.
        /// </summary>
        public ErpFetchDataResult<List<SyncVendorContract>> GetSyncVendors(DateTime? fromModifiedDate = null, DateTime? toModifiedDate = null, BisonListFilter filter = null)
        {
            // OrderBy is stable, so rows with equal ModifiedDate keep their insertion order. Pages
            // therefore come out the same on repeated calls.
            List<SyncVendorContract> data = _sharedTestMemory.SyncVendors.OrderBy(x => x.ModifiedDate).ToList();
            if (fromModifiedDate.HasValue)
            {
                data = data.Where(x => x.ModifiedDate >= fromModifiedDate).ToList();
            }

            if (toModifiedDate.HasValue)
            {
                data = data.Where(x => x.ModifiedDate <= toModifiedDate).ToList();
            }

            // Counted before GetFilteredList, so NbrOfRows reports all matches rather than the
            // page. The other sync getters follow the same order.
            int totalRecordCount = data.Count();
            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<SyncVendorContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = totalRecordCount
            };
        }

        /// <summary>
        /// Adds only vendors whose Id is not stored yet. The first record for an Id wins, and later
        /// ones are dropped without notice, including repeats within the same input. Each check
        /// scans the whole list.
        /// </summary>
        public void AddSyncVendors(IEnumerable<SyncVendorContract> syncVendorContracts)
        {
            foreach (SyncVendorContract syncVendorContract in syncVendorContracts)
            {
                if (!_sharedTestMemory.SyncVendors.Any(x => x.Id == syncVendorContract.Id))
                {
                    _sharedTestMemory.SyncVendors.Add(syncVendorContract);
                }
            }
        }

        /// <summary>
        /// Same ordering, inclusive bounds and total-versus-page counts as GetSyncVendors, over the
        /// sync articles.
        /// </summary>
        public ErpFetchDataResult<List<SyncArticleContract>> GetSyncArticles(DateTime? fromModifiedDate = null, DateTime? toModifiedDate = null, BisonListFilter filter = null)
        {
            List<SyncArticleContract> data = _sharedTestMemory.SyncArticles.OrderBy(x => x.ModifiedDate).ToList();
            if (fromModifiedDate.HasValue)
            {
                data = data.Where(x => x.ModifiedDate >= fromModifiedDate).ToList();
            }

            if (toModifiedDate.HasValue)
            {
                data = data.Where(x => x.ModifiedDate <= toModifiedDate).ToList();
            }

            int totalRecordCount = data.Count();
            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<SyncArticleContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = totalRecordCount
            };
        }

        /// <summary>
        /// Keyed on Id, and the first stored article for an Id wins.
        /// </summary>
        public void AddSyncArticles(IEnumerable<SyncArticleContract> syncArticleContracts)
        {
            foreach (SyncArticleContract syncArticleContract in syncArticleContracts)
            {
                if (!_sharedTestMemory.SyncArticles.Any(x => x.Id == syncArticleContract.Id))
                {
                    _sharedTestMemory.SyncArticles.Add(syncArticleContract);
                }
            }
        }

        /// <summary>
        /// Same ordering, bounds and counts as the other sync getters, over the sync cultures.
        /// </summary>
        public ErpFetchDataResult<List<SyncCultureContract>> GetSyncCultures(DateTime? fromModifiedDate = null, DateTime? toModifiedDate = null, BisonListFilter filter = null)
        {
            List<SyncCultureContract> data = _sharedTestMemory.SyncCultures.OrderBy(x => x.ModifiedDate).ToList();
            if (fromModifiedDate.HasValue)
            {
                data = data.Where(x => x.ModifiedDate >= fromModifiedDate).ToList();
            }

            if (toModifiedDate.HasValue)
            {
                data = data.Where(x => x.ModifiedDate <= toModifiedDate).ToList();
            }

            int totalRecordCount = data.Count();
            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<SyncCultureContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = totalRecordCount
            };
        }

        /// <summary>
        /// Keyed on CultureId rather than Id, so a second culture with the same CultureId is
        /// dropped.
        /// </summary>
        public void AddSyncCultures(IEnumerable<SyncCultureContract> syncCultureContracts)
        {
            foreach (SyncCultureContract syncCultureContract in syncCultureContracts)
            {
                if (!_sharedTestMemory.SyncCultures.Any(x => x.CultureId == syncCultureContract.CultureId))
                {
                    _sharedTestMemory.SyncCultures.Add(syncCultureContract);
                }
            }
        }

        /// <summary>
        /// Same ordering, bounds and counts as the other sync getters, over the sync sub-cultures.
        /// </summary>
        public ErpFetchDataResult<List<SyncSubCultureContract>> GetSyncSubCultures(DateTime? fromModifiedDate = null, DateTime? toModifiedDate = null, BisonListFilter filter = null)
        {
            List<SyncSubCultureContract> data = _sharedTestMemory.SyncSubCultures.OrderBy(x => x.ModifiedDate).ToList();
            if (fromModifiedDate.HasValue)
            {
                data = data.Where(x => x.ModifiedDate >= fromModifiedDate).ToList();
            }

            if (toModifiedDate.HasValue)
            {
                data = data.Where(x => x.ModifiedDate <= toModifiedDate).ToList();
            }

            int totalRecordCount = data.Count();
            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<SyncSubCultureContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = totalRecordCount
            };
        }

        /// <summary>
        /// Keyed on SubCultureId, and the first record for each value wins.
        /// </summary>
        public void AddSyncSubCultures(IEnumerable<SyncSubCultureContract> syncSubCultureContracts)
        {
            foreach (SyncSubCultureContract syncSubCultureContract in syncSubCultureContracts)
            {
                if (!_sharedTestMemory.SyncSubCultures.Any(x => x.SubCultureId == syncSubCultureContract.SubCultureId))
                {
                    _sharedTestMemory.SyncSubCultures.Add(syncSubCultureContract);
                }
            }
        }

        /// <summary>
        /// Same ordering, bounds and counts as the other sync getters, over the article-vendor
        /// connections.
        /// </summary>
        public ErpFetchDataResult<List<SyncArticleVendorConnectionContract>> GetSyncArticleVendorConnections(DateTime? fromModifiedDate = null, DateTime? toModifiedDate = null, BisonListFilter filter = null)
        {
            List<SyncArticleVendorConnectionContract> data = _sharedTestMemory.SyncArticleVendorConnections.OrderBy(x => x.ModifiedDate).ToList();
            if (fromModifiedDate.HasValue)
            {
                data = data.Where(x => x.ModifiedDate >= fromModifiedDate).ToList();
            }

            if (toModifiedDate.HasValue)
            {
                data = data.Where(x => x.ModifiedDate <= toModifiedDate).ToList();
            }

            int totalRecordCount = data.Count();
            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<SyncArticleVendorConnectionContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = totalRecordCount
            };
        }

        public ErpFetchDataResult<List<ArticleInfoWithConnectedVendorsContract>> GetArticleInfoWithConnectedVendors(List<string> articleIds, string customerId, ArticleFilterType articleFilter, DateTime? dateFilter = null, BisonListFilter filter = null)
        {
            return new ErpFetchDataResult<List<ArticleInfoWithConnectedVendorsContract>>();
        }

        public ErpFetchDataResult<List<SrsFreightDocumentContract>> GetSrsFreightDocuments(BisonListFilter filter = null, SrsFreightDocumentFilter methodFilter = null)
        {
            return new ErpFetchDataResult<List<SrsFreightDocumentContract>>();
        }

        public ErpFetchDataResult<List<CustomerOrderWithLinesContract>> GetParkedEdiCustomerOrdersWithLinesByCustomerId(DateTime from, string customerId = "", string chain = "", BisonListFilter filter = null)
        {
            return new ErpFetchDataResult<List<CustomerOrderWithLinesContract>>();
        }

        public ErpFetchDataResult<CustomerOrderWithLinesContract> GetParkedEdiCustomerOrderWithLinesByCustomerId(int orderId, BisonListFilter filter = null)
        {
            return new ErpFetchDataResult<CustomerOrderWithLinesContract>();
        }

        /// <summary>
        /// Finds the first stored article whose Id equals articleId exactly. A miss gives null data
        /// with COUNT 0.
        /// </summary>
        public ErpFetchDataResult<ArticleContract> GetArticle(string articleId, string vendorId = null)
        {
            ArticleContract data = _sharedTestMemory.Articles.FirstOrDefault(x => x.Id == articleId);
            return new ErpFetchDataResult<ArticleContract>
            {
                COUNT = data != null ? 1 : 0,
                data = data,
                NbrOfRows = data != null ? 1 : 0
            };
        }

        public ErpFetchDataResult<PriceCalculationNumbersContract> GetPriceCalculationNumbers(string articleId, string customerId, string vendorId)
        {
            return new ErpFetchDataResult<PriceCalculationNumbersContract>();
        }

        public ErpFetchDataResult<List<ProductionLineContract>> GetProductionLines(string vendorId, DateTime date)
        {
            return new ErpFetchDataResult<List<ProductionLineContract>>();
        }

        public ErpFetchDataResult<ProductionLineContract> GetProductionLine(string orderId, int line)
        {
            return new ErpFetchDataResult<ProductionLineContract>();
        }

        public ErpFetchDataResult<List<SyncSalesRowsContract>> GetSalesRowsSync(int syncDate, int syncTime, int limit)
        {
            return new ErpFetchDataResult<List<SyncSalesRowsContract>>();
        }

        public ErpFetchDataResult<List<TranslatedArticleNamesContract>> GetTranslatedArticleList(string articleId, List<string> languages, BisonListFilter filter = null)
        {
            return new ErpFetchDataResult<List<TranslatedArticleNamesContract>>();
        }

        public ErpFetchDataResult<List<TranslatedTextContract>> GetTranslatedCountryNames(List<string> countryCodes, BisonListFilter filter = null)
        {
            return new ErpFetchDataResult<List<TranslatedTextContract>>();
        }

        public ErpFetchDataResult<List<TranslatedTextContract>> GetTranslatedOriginText(List<string> countryCodes, BisonListFilter filter = null)
        {
            return new ErpFetchDataResult<List<TranslatedTextContract>>();
        }

        public ErpFetchDataResult<List<SplittedOrderContract>> GetSplittedOrders(List<SplittedOrdersFilter> orders, string vendorId, BisonListFilter filter = null)
        {
            return new ErpFetchDataResult<List<SplittedOrderContract>>();
        }

        public ErpFetchDataResult<List<DirectDeliveryWarehousePickingListItemContract>> GetToWarehouseDeliveryPickingListItems(string vendorId, string warehouseId, DateTime date, BisonListFilter filter = null)
        {
            return new ErpFetchDataResult<List<DirectDeliveryWarehousePickingListItemContract>>();
        }

        /// <summary>
        /// Keyed on the VendorId and ArticleId pair, so one article may be linked to several
        /// vendors but each pair is stored once. Example: (V1, A1) and then (V2, A1) are both kept,
        /// while a second (V1, A1) is dropped.
        /// </summary>
        public void AddSyncArticleVendorConnection(IEnumerable<SyncArticleVendorConnectionContract> syncArticleVendorConnections)
        {
            foreach (SyncArticleVendorConnectionContract syncArticleVendorConnection in syncArticleVendorConnections)
            {
                if (!_sharedTestMemory.SyncArticleVendorConnections.Any(x => x.VendorId == syncArticleVendorConnection.VendorId && x.ArticleId == syncArticleVendorConnection.ArticleId))
                {
                    _sharedTestMemory.SyncArticleVendorConnections.Add(syncArticleVendorConnection);
                }
            }
        }

        /// <summary>
        /// Same ordering, bounds and counts as the other sync getters, over the sync customers.
        /// </summary>
        public ErpFetchDataResult<List<SyncCustomerContract>> GetSyncCustomers(DateTime? fromModifiedDate = null, DateTime? toModifiedDate = null, BisonListFilter filter = null)
        {
            List<SyncCustomerContract> data = _sharedTestMemory.SyncCustomers.OrderBy(x => x.ModifiedDate).ToList();
            if (fromModifiedDate.HasValue)
            {
                data = data.Where(x => x.ModifiedDate >= fromModifiedDate).ToList();
            }

            if (toModifiedDate.HasValue)
            {
                data = data.Where(x => x.ModifiedDate <= toModifiedDate).ToList();
            }

            int totalRecordCount = data.Count();
            data = GetFilteredList(filter, data);
            return new ErpFetchDataResult<List<SyncCustomerContract>>
            {
                COUNT = data.Count,
                data = data,
                NbrOfRows = totalRecordCount
            };
        }

        /// <summary>
        /// Keyed on Id, and the first stored customer for an Id wins while later ones are dropped.
        /// </summary>
        public void AddSyncCustomers(IEnumerable<SyncCustomerContract> syncCustomerContracts)
        {
            foreach (SyncCustomerContract syncCustomerContract in syncCustomerContracts)
            {
                if (!_sharedTestMemory.SyncCustomers.Any(x => x.Id == syncCustomerContract.Id))
                {
                    _sharedTestMemory.SyncCustomers.Add(syncCustomerContract);
                }
            }
        }
    }
}
