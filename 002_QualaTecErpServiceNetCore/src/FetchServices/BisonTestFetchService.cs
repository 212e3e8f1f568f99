/*
 * Serves the Bison fetch interface from in-memory lists held by a SharedTestMemory rather than
 * from a remote service. The constructor and the Add methods append contract objects to those
 * lists. The Get methods read the lists back when called, apply the criteria they check, and for
 * most list results page them through GetFilteredList. Each result is wrapped in a FetchData whose
 * COUNT and NbrOfRows give the number of items returned. Because reads happen at call time against
 * the shared lists, data added later is seen by later calls, whether it comes through this
 * instance or any other holder of the same SharedTestMemory. Single-item lookups report a miss
 * with zero counts and null data, while the two Arrange methods throw BisonException when nothing
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QualaTec.Erp.Service.BisonContracts;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.BisonContracts.Fetch.Address;
using QualaTec.Erp.Service.BisonContracts.Fetch.Documents;
using QualaTec.Erp.Service.BisonContracts.Fetch.Freight;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.BisonContracts.Fetch.TransportPortal;
using QualaTec.Erp.Service.BisonContracts.Types;
using QualaTec.Erp.Service.Data;
using QualaTec.Erp.Service.FetchServices.Filters;
using QualaTec.Erp.Service.TestData;
using QualaTec.Erp.Service.TestData.BaseRegister;

namespace QualaTec.Erp.Service.FetchServices
{
    /// <summary>
    /// Implements IBisonFetchService so code written against that interface can run on seeded test
    /// data; its only state is the reference to the shared store.
    /// </summary>
    public class BisonTestFetchService : IBisonFetchService
    {
        /// <summary>
        /// Every Add method writes to this store and every Get method reads from it. It is passed
        /// in rather than created here, so several services or fixtures can share one set of lists,
        /// and anything they add is also seen here.
        /// </summary>
        private readonly SharedTestMemory _sharedTestMemory;

        /// <param name="useBaseRegisterData">true: Load the base register test data</param>
        public BisonTestFetchService(SharedTestMemory sharedTestMemory, bool useBaseRegisterData = true)
        {
            // Assigned before seeding because each Add call below writes through this reference.
            _sharedTestMemory = sharedTestMemory;

            // When false, the store starts with whatever the passed SharedTestMemory already
            // holds, and a test can seed only the lists it needs through the Add methods. When
            // true, the base register lists are appended, not replaced, so two services built over
            // the same store with the default argument leave every base register item in it twice.
            if (useBaseRegisterData)
            {
                // The seeding order does not change results. Each Add call only appends, and
                // cross-list lookups such as articles by culture are resolved when a Get method
                // runs, not here.
                AddCountries(TestCountries.GetAll());
                AddPotatoSorts(TestPotatoSorts.GetAll());
                AddPotatoSizes(TestPotatoSizes.GetAll());
                AddCultures(TestCultures.GetAll());
                AddVendors(TestVendors.GetAll());
                AddVendorCultureConnections(TestVendorCultures.GetAll());
                AddArticles(TestArticles.GetAll());
                AddCustomers(TestCustomers.GetAll());
                AddShipAddresses(TestShipAddresses.GetAll());
                // Vendor-to-vendor connections come from the vendor test data and are what
                // GetVendorToVendorConnections later selects from.
                AddVendorToVendorConnections(TestVendors.GetAllVendorToVendorConnections());
                AddAppleSizes(TestAppleSizes.GetAll());
            }
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="countries"></param>
        public void AddCountries(IEnumerable<CountryContract> countries)
        {
            // AddRange appends in enumeration order and keeps duplicates; nothing checks Id, so if
            // the same Id is added twice, GetCountry returns the one added first.
            _sharedTestMemory.Countries.AddRange(countries);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="potatoSorts"></param>
        public void AddPotatoSorts(IEnumerable<PotatoSortContract> potatoSorts)
        {
            // Sorts added here come back from GetPotatoSorts in insertion order, narrowed only by
            // the paging in the BisonListFilter.
            _sharedTestMemory.PotatoSorts.AddRange(potatoSorts);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="potatoSizes"></param>
        public void AddPotatoSizes(IEnumerable<PotatoSizeContract> potatoSizes)
        {
            _sharedTestMemory.PotatoSizes.AddRange(potatoSizes);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="cultures"></param>
        public void AddCultures(IEnumerable<CultureContract> cultures)
        {
            _sharedTestMemory.Cultures.AddRange(cultures);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="vendors"></param>
        public void AddVendors(IEnumerable<VendorContract> vendors)
        {
            // GetVendor resolves by Id with FirstOrDefault, so the earliest added vendor wins when
            // an Id is added more than once.
            _sharedTestMemory.Vendors.AddRange(vendors);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="vendorCultureConnections"></param>
        public void AddVendorCultureConnections(IEnumerable<VendorCultureConnectionContract> vendorCultureConnections)
        {
            // These connections drive both GetVendorCultureConnections and the culture/vendor
            // branch of the first GetArticles overload, which maps each connection's CultureId to
            // articles.
            _sharedTestMemory.VendorsCultureConnections.AddRange(vendorCultureConnections);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="articles"></param>
        public void AddArticles(IEnumerable<ArticleContract> articles)
        {
            // Articles are also read by the culture filters of GetPricesPerDayAndCulture and
            // GetReturnShipments. Those filters look each entry's article up with First, so an
            // entry whose item has no article stored here makes them throw.
            _sharedTestMemory.Articles.AddRange(articles);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="customers"></param>
        public void AddCustomers(IEnumerable<CustomerContract> customers)
        {
            // GetCustomer matches on Id only; ship addresses refer to customers through their own
            // CustomerNo, and nothing here checks that the customer exists.
            _sharedTestMemory.Customers.AddRange(customers);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="addresses"></param>
        public void AddShipAddresses(IEnumerable<ShipAddressContract> addresses)
        {
            // GetShipAddress needs both CustomerNo and Id to match, while GetShipAddresses filters
            // on CustomerNo alone.
            _sharedTestMemory.ShipAddresses.AddRange(addresses);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="pdfDates"></param>
        public void AddQualityPdfDocumentDates(List<QualityPdfDocumentDateContract> pdfDates)
        {
            _sharedTestMemory.QualityPdfDocumentDates.AddRange(pdfDates);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="qualityPdfDocs"></param>
        public void AddQualityPdfDocuments(List<QualityPdfDocumentContract> qualityPdfDocs)
        {
            _sharedTestMemory.QualityPdfDocuments.AddRange(qualityPdfDocs);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="pdfDates"></param>
        public void AddFreightPdfDocumentDates(List<FreightPdfDocumentDateContract> pdfDates)
        {
            _sharedTestMemory.FreightPdfDocumentDates.AddRange(pdfDates);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="pdfList"></param>
        public void AddFreightPdfDocuments(List<FreightPdfDocumentContract> pdfList)
        {
            _sharedTestMemory.FreightPdfDocuments.AddRange(pdfList);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="freightDocuments"></param>
        public void AddFreightDocuments(List<FreightDocumentContract> freightDocuments)
        {
            // Four getters read this list. GetFreightDocuments, GetFreightDocumentsForVendor and
            // GetFreightDocumentsBelongingDocNumber return it paged, and GetFreightDocument picks
            // one entry by FreightDocumentNumber.
            _sharedTestMemory.FreightDocuments.AddRange(freightDocuments);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="list"></param>
        public void AddTransportPlaningOutList(List<TransportPlaningOutContract> list)
        {
            // GetTransportPlaningOutList returns this whole stored list object, unpaged, so
            // whatever is added here comes back from it as is.
            _sharedTestMemory.TransportPlaningOutList.AddRange(list);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="list"></param>
        public void AddTransportPlaningInList(List<TransportPlaningInContract> list)
        {
            // GetTransportPlaningInList returns this stored list object itself, so items added
            // after a call also show up in that earlier result's data.
            _sharedTestMemory.TransportPlaningInList.AddRange(list);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="freightDocumentLines"></param>
        public void AddFreightDocumentLines(List<FreightDocumentLineContract> freightDocumentLines)
        {
            // GetFreightDocumentLines matches its document number filter against each line's No
            // property.
            _sharedTestMemory.FreightDocumentLines.AddRange(freightDocumentLines);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="reasons"></param>
        public void AddDeleteProducedPalletsReasons(List<DeleteProducedPalletsReasonContract> reasons)
        {
            // GetProducedPalletsDeleteReasons returns this list object itself, so reasons added
            // later also appear in a result obtained earlier.
            _sharedTestMemory.DeleteProducedPalletsReasons.AddRange(reasons);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="vendorToVendorConnection"></param>
        public void AddVendorToVendorConnections(List<VendorToVendorConnectionContract> vendorToVendorConnection)
        {
            // GetVendorToVendorConnections selects by SourceVendorId; a vendor with no entry here
            // still gets one synthesised connection back.
            _sharedTestMemory.VendorToVendorConnections.AddRange(vendorToVendorConnection);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="appleSizes"></param>
        public void AddAppleSizes(List<AppleSizeContract> appleSizes)
        {
            // GetAppleSizes hands out this same list object, unpaged, so its data and this store
            // stay the same list.
            _sharedTestMemory.AppleSizes.AddRange(appleSizes);
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="countryRegionCode"></param>
        /// <returns></returns>
        public FetchData<CountryContract> GetCountry(string countryRegionCode)
        {
            // Exact, case-sensitive string equality on Id; a null countryRegionCode only matches a
            // stored country whose Id is also null.
            var countryContract = _sharedTestMemory.Countries.FirstOrDefault(x => x.Id == countryRegionCode);

            // COUNT and NbrOfRows are both 1 on a hit and 0 on a miss, and data stays null on a
            // miss, so callers can test either count instead of checking data for null.
            return new FetchData<CountryContract>
                   {
                       COUNT = countryContract == null ? 0 : 1,
                       data = countryContract,
                       NbrOfRows = countryContract == null ? 0 : 1
                   };
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public FetchData<List<CountryContract>> GetCountries(BisonListFilter filter)
        {
            // With a null filter, or one with neither Skip nor Take set, the shared Countries list
            // itself is returned, not a copy. A caller that adds to or removes from data then
            // changes what later calls see. With Skip or Take set, a new list is returned.
            var countryContracts = GetFilteredList(filter, _sharedTestMemory.Countries);

            // Both counts describe the page returned, not the size of the stored list: with 12
            // countries and Take 5 they are both 5.
            return new FetchData<List<CountryContract>>
                   {
                       COUNT = countryContracts.Count,
                       data = countryContracts,
                       NbrOfRows = countryContracts.Count
                   };
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <returns></returns>
        public FetchData<List<PotatoSortContract>> GetPotatoSorts(BisonListFilter filter = null)
        {
            // The filter defaults to null here, which returns every stored sort as the store's own
            // list.
            var potatoSortsContracts = GetFilteredList(filter, _sharedTestMemory.PotatoSorts);

            return new FetchData<List<PotatoSortContract>>
                   {
                       COUNT = potatoSortsContracts.Count,
                       data = potatoSortsContracts,
                       NbrOfRows = potatoSortsContracts.Count
                   };
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public FetchData<List<PotatoSizeContract>> GetPotatoSizes(BisonListFilter filter)
        {
            // Paging is the only step between the stored sizes and the result, so a filter with
            // Skip 2 on 6 sizes returns the last 4.
            var potatoSizeContracts = GetFilteredList(filter, _sharedTestMemory.PotatoSizes);

            return new FetchData<List<PotatoSizeContract>>
                   {
                       COUNT = potatoSizeContracts.Count,
                       data = potatoSizeContracts,
                       NbrOfRows = potatoSizeContracts.Count
                   };
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public FetchData<List<CultureContract>> GetCultures(bool onlyPublic = false, BisonListFilter filter = null)
        {
            // Cultures come back in the order they were added, then paged.
            var cultureContracts = GetFilteredList(filter, _sharedTestMemory.Cultures);

            return new FetchData<List<CultureContract>>
                   {
                       COUNT = cultureContracts.Count,
                       data = cultureContracts,
                       NbrOfRows = cultureContracts.Count
                   };
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="vendorId"></param>
        /// <returns></returns>
        public FetchData<VendorContract> GetVendor(string vendorId)
        {
            // Looks the vendor up by exact Id; a miss gives zero counts and null data, as in
            // GetCountry.
            var vendorContract = _sharedTestMemory.Vendors.FirstOrDefault(x => x.Id == vendorId);

            return new FetchData<VendorContract>
                   {
                       COUNT = vendorContract == null ? 0 : 1,
                       data = vendorContract,
                       NbrOfRows = vendorContract == null ? 0 : 1
                   };
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public FetchData<List<VendorContract>> GetVendors(string cultureId = null, bool onlyPublic = false, BisonListFilter filter = null)
        {
            // The result is the stored vendor list in insertion order after paging.
            var vendorContracts = GetFilteredList(filter, _sharedTestMemory.Vendors);

            return new FetchData<List<VendorContract>>
                   {
                       COUNT = vendorContracts.Count,
                       data = vendorContracts,
                       NbrOfRows = vendorContracts.Count
                   };
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="cultureIdFilter"></param>
        /// <param name="vendorIdFilter"></param>
        /// <param name="member"></param>
        /// <param name="onlyPublic"></param>
        /// <returns></returns>
        public FetchData<List<VendorCultureConnectionContract>> GetVendorCultureConnections(BisonListFilter filter,
                                                                                            string cultureIdFilter = null, string vendorIdFilter = null,
                                                                                            bool? member = null, bool onlyPublic = false)
        {
            // Starts from the shared list. Each Where(...).ToList() below replaces the local
            // variable with a new list, so filtering never alters the store. When neither id
            // filter is set and filter is null, the store's own list is returned.
            var vendorCultureConnectionsContracts = _sharedTestMemory.VendorsCultureConnections;

            // An empty or null cultureIdFilter skips this step. The two id filters combine as AND,
            // so with culture C1 and vendor V2 only connections having both come through.
            if (!string.IsNullOrEmpty(cultureIdFilter))
            {
                vendorCultureConnectionsContracts = vendorCultureConnectionsContracts.Where(x => x.CultureId == cultureIdFilter).ToList();
            }

            if (!string.IsNullOrEmpty(vendorIdFilter))
            {
                vendorCultureConnectionsContracts = vendorCultureConnectionsContracts.Where(x => x.VendorId == vendorIdFilter).ToList();
            }

            // Paging runs after the id filters, so Skip and Take count only matching connections:
            // of 7 matches, Skip 5 leaves 2.
            vendorCultureConnectionsContracts = GetFilteredList(filter, vendorCultureConnectionsContracts);

            return new FetchData<List<VendorCultureConnectionContract>>
                   {
                       COUNT = vendorCultureConnectionsContracts.Count,
                       data = vendorCultureConnectionsContracts,
                       NbrOfRows = vendorCultureConnectionsContracts.Count
                   };
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public FetchData<List<ArticleContract>> GetArticles(BisonListFilter filter = null, string cultureIdFilter = null, string vendorIdFilter = null, string customerIdFilter = null, bool? transportArticles = null)
        {
            // Starts with the whole stored article list; later branches replace it with new lists
            // rather than filtering the store.
            var articleContracts = _sharedTestMemory.Articles;

            // Either id filter switches to a culture-based selection. An article is kept when its
            // CultureId equals the CultureId of at least one vendor-culture connection that passed
            // both filters, so a vendor filter alone yields the articles of every culture that
            // vendor is connected to.
            if (!string.IsNullOrEmpty(cultureIdFilter) || !string.IsNullOrEmpty(vendorIdFilter))
            {
                articleContracts = new List<ArticleContract>();

                // Passes a null BisonListFilter so the connections are not paged before being
                // mapped to articles; the caller's paging is applied once, at the end.
                var vendorCultureConnections = GetVendorCultureConnections(null, cultureIdFilter, vendorIdFilter).data;

                foreach (var vendorCultureConnection in vendorCultureConnections)
                {
                    // Two connections that share a culture, for example two vendors both linked to
                    // culture C1, add C1's articles twice; that is what the Distinct below
                    // removes.
                    articleContracts.AddRange(_sharedTestMemory.Articles.Where(x => x.CultureId == vendorCultureConnection.CultureId).ToList());
                }
                // Distinct uses ArticleContract's default equality comparer; the repeats are the
                // same stored objects, so they collapse to one each.
                articleContracts = articleContracts.Distinct().ToList();
            }

            // Only a non-empty customerIdFilter together with transportArticles set to true
            // reaches this branch. It discards any culture/vendor selection made above and
            // restarts from all stored articles.
            if (!string.IsNullOrEmpty(customerIdFilter) && transportArticles.HasValue && transportArticles.Value)
            {
                articleContracts = new List<ArticleContract>();
                // Contains matches "TR" anywhere in the Id, case-sensitively, so an Id like "ATR1"
                // qualifies here, whereas the other GetArticles overload requires the Id to start
                // with "TR".
                articleContracts.AddRange(_sharedTestMemory.Articles.Where(x => x.Id.Contains("TR")).ToList());
            }

            // Paging applies to whichever list the branches above left in place.
            articleContracts = GetFilteredList(filter, articleContracts);

            return new FetchData<List<ArticleContract>>
                       {
                           COUNT = articleContracts.Count,
                           data = articleContracts,
                           NbrOfRows = articleContracts.Count
                       };
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public FetchData<CustomerContract> GetCustomer(string customerId)
        {
            // Exact Id match; the first stored customer with that Id is returned, and a miss
            // yields zero counts with null data.
            var customerContract = _sharedTestMemory.Customers.FirstOrDefault(x => x.Id == customerId);

            return new FetchData<CustomerContract>
                   {
                       COUNT = customerContract == null ? 0 : 1,
                       data = customerContract,
                       NbrOfRows = customerContract == null ? 0 : 1
                   };
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public FetchData<List<CustomerContract>> GetCustomers(BisonListFilter filter = null)
        {
            // The default null filter returns the stored customer list object itself.
            var customerContracts = GetFilteredList(filter, _sharedTestMemory.Customers);

            return new FetchData<List<CustomerContract>>
                   {
                       COUNT = customerContracts.Count,
                       data = customerContracts,
                       NbrOfRows = customerContracts.Count
                   };
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="vendorId"></param>
        /// <param name="qualityId"></param>
        /// <returns></returns>
        public FetchData<FileContract> GetQualityPdfBytes(string vendorId, string qualityId)
        {
            // Builds its result without reading the store: a new zero-filled array of ten bytes,
            // with both counts set to 1, so this call never reports a miss.
            var fetchData = new FetchData<FileContract>();
            fetchData.data = new FileContract { Bytes = new byte[10] };
            fetchData.COUNT = 1;
            fetchData.NbrOfRows = 1;
            return fetchData;
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public FetchData<ShipAddressContract> GetShipAddress(ShipAddressFilter filter)
        {
            var shipAddresses = _sharedTestMemory.ShipAddresses;

            // A null filter, or one missing either CustomerId or Code, falls through to the empty
            // result at the end rather than throwing.
            if (filter != null)
            {
                if (!string.IsNullOrEmpty(filter.CustomerId) && !string.IsNullOrEmpty(filter.Code))
                {
                    // Both keys must match, CustomerId against CustomerNo and Code against Id, so
                    // the same Code stored under two customers is still told apart.
                    var shipAddress = shipAddresses.FirstOrDefault(x => x.CustomerNo == filter.CustomerId && x.Id == filter.Code);

                    return new FetchData<ShipAddressContract>
                           {
                               COUNT = shipAddress == null ? 0 : 1,
                               data = shipAddress,
                               NbrOfRows = shipAddress == null ? 0 : 1
                           };
                }
            }

            // Empty result with null data and zero counts, the same shape as a lookup miss above.
            return new FetchData<ShipAddressContract>
                   {
                       COUNT = 0,
                       data = null,
                       NbrOfRows = 0
                   };
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <returns></returns>
        public FetchData<List<ShipAddressContract>> GetShipAddresses(string customerNo)
        {
            var shipAddresses = _sharedTestMemory.ShipAddresses;

            // A null or empty customerNo returns every stored address, and that is the store's own
            // list object, not a copy.
            if (!string.IsNullOrEmpty(customerNo))
            {
                // ToList builds a new list holding the same address objects, so later changes to
                // this list do not reach the store.
                shipAddresses = shipAddresses.Where(x => x.CustomerNo == customerNo).ToList();
            }

            return new FetchData<List<ShipAddressContract>>
                   {
                       COUNT = shipAddresses.Count,
                       data = shipAddresses,
                       NbrOfRows = shipAddresses.Count
                   };
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public FetchData<List<FreightDocumentContract>> GetFreightDocumentsBelongingDocNumber(BisonListFilter filter = null,
                                                                                               FreightDocumentBelongingDocNumberFilter methodFilter = null)
        {
            var freightDocuments = _sharedTestMemory.FreightDocuments;

            // Returns the stored freight documents, paged through the BisonListFilter.
            freightDocuments = GetFilteredList(filter, freightDocuments);

            return new FetchData<List<FreightDocumentContract>>
                   {
                       COUNT = freightDocuments.Count,
                       data = freightDocuments,
                       NbrOfRows = freightDocuments.Count
                   };
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="palletBarcode"></param>
        /// <returns></returns>
        public FetchData<PalletInformationContract> GetPalletInformation(string palletBarcode)
        {
            // The barcode is matched by building "01" + Gtin + "10" + BatchNumber for each pallet
            // and comparing the whole string exactly. For a Gtin of "123" and a BatchNumber of
            // "B7", the barcode must be "0112310B7". No parsing is done, so a barcode with extra
            // characters or a different segment order finds nothing.
            var palletInformation = _sharedTestMemory.PalletInformations.FirstOrDefault(x => ("01" + x.Gtin + "10" + x.BatchNumber) == palletBarcode);

            // Counts are 1 on a match and 0 otherwise, with null data on a miss.
            return new FetchData<PalletInformationContract>
                   {
                       COUNT = palletInformation != null ? 1 : 0,
                       data = palletInformation,
                       NbrOfRows = palletInformation != null ? 1 : 0,
                   };
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="freightDocumentNumber"></param>
        /// <param name="vendorId"></param>
        /// <returns></returns>
        public FetchData<List<ArrangeFreightDocumentContract>> GetArrangeFreightDocumentLines(string freightDocumentNumber, string vendorId)
        {
            // Collects every arrange line whose FreightDocumentNumber equals the requested number,
            // in store order.
            var freightDocumentLines = _sharedTestMemory.ArrangeFreightDocumentLines
                                                        .Where(x => x.FreightDocumentNumber == freightDocumentNumber)
                                                        .ToList();

            // Here a miss is treated as an error: BisonException is thrown with the number in its
            // message instead of an empty list being returned, so callers and tests must expect
            // the exception.
            if (freightDocumentLines.Any())
            {
                return new FetchData<List<ArrangeFreightDocumentContract>>
                       {
                           data = freightDocumentLines,
                           COUNT = freightDocumentLines.Count,
                           NbrOfRows = freightDocumentLines.Count
                       };
            }
            else
            {
                throw new BisonException("Could not find any freight document with no: " + freightDocumentNumber);
            }
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="sscc"></param>
        /// <param name="vendorId"></param>
        /// <returns></returns>
        public FetchData<ArrangePalletSsccContract> GetArrangePalletSsccItem(string sscc, string vendorId)
        {
            // Contains makes this a substring match on Sscc, so a partial code such as the
            // trailing digits selects the first stored item whose Sscc includes it. A null sscc
            // makes string.Contains throw ArgumentNullException.
            ArrangePalletSsccContract palletSsccContract = _sharedTestMemory.ArrangePalletSsccItems
                                                                            .FirstOrDefault(x => x.Sscc.Contains(sscc));

            // A miss throws BisonException rather than returning zero counts, matching
            // GetArrangeFreightDocumentLines.
            if (palletSsccContract != null)
            {
                return new FetchData<ArrangePalletSsccContract>
                       {
                           data = palletSsccContract, COUNT = 1, NbrOfRows = 1
                       };
            }
            else throw new BisonException("Could not find data for sscc: " + sscc);
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="vendorId"></param>
        /// <param name="filter"></param>
        /// <param name="producePalletFilter"></param>
        /// <returns></returns>
        public FetchData<List<ProducePalletContract>> GetProducedPallets(string vendorId, BisonListFilter filter = null,
                                                                         ProducePalletFilter producePalletFilter = null)
        {
            // AsQueryable over the in-memory list lets the optional conditions below be stacked as
            // deferred Where calls. None of them runs until ToList, so they are all evaluated
            // together against the store at that point.
            var data = _sharedTestMemory.ProducePallets.AsQueryable();

            // A null producePalletFilter returns every stored pallet.
            if (producePalletFilter != null)
            {
                if (!string.IsNullOrEmpty(producePalletFilter.FreightDocumentNr))
                {
                    data = data.Where(x => x.FreightDocumentNr == producePalletFilter.FreightDocumentNr);
                }

                // FromDate's time of day is dropped, so the lower bound is midnight of that day
                // and inclusive: FromDate at 14:30 on day D still keeps pallets produced at 08:00
                // on D.
                if (producePalletFilter.FromDate != null)
                {
                    data = data.Where(x => x.ProductionDate >= producePalletFilter.FromDate.Value.Date);
                }

                // ToDate is also cut to midnight, but ProductionDate keeps its time. With ToDate
                // on day D, a pallet produced at 08:00 on D is excluded, while one stamped exactly
                // 00:00 on D is kept.
                if (producePalletFilter.ToDate != null)
                {
                    data = data.Where(x => x.ProductionDate <= producePalletFilter.ToDate.Value.Date);
                }

                // Only the three listed filter statuses narrow the result, each to the
                // ProducePalletStatus member of the same name; any other value leaves pallets of
                // every status in.
                switch (producePalletFilter.Status)
                {
                    case ProducePalletFilterStatus.Storage:
                        data = data.Where(x => x.Status == ProducePalletStatus.Storage);
                        break;
                    case ProducePalletFilterStatus.Delivered:
                        data = data.Where(x => x.Status == ProducePalletStatus.Delivered);
                        break;
                    case ProducePalletFilterStatus.Removed:
                        data = data.Where(x => x.Status == ProducePalletStatus.Removed);
                        break;
                }

                // CultivationRound, SSCC, Batch and Culture are exact equality tests. Each is
                // skipped when null or empty, and all the conditions that apply combine as AND.
                if (!string.IsNullOrEmpty(producePalletFilter.CultivationRound))
                {
                    data = data.Where(x => x.CultivationRound == producePalletFilter.CultivationRound);
                }

                if (!string.IsNullOrEmpty(producePalletFilter.SSCC))
                {
                    data = data.Where(x => x.SSCC == producePalletFilter.SSCC);
                }

                if (!string.IsNullOrEmpty(producePalletFilter.Batch))
                {
                    data = data.Where(x => x.Batch == producePalletFilter.Batch);
                }

                if (!string.IsNullOrEmpty(producePalletFilter.Culture))
                {
                    data = data.Where(x => x.Culture == producePalletFilter.Culture);
                }

                // An empty Articles collection is treated like null and excludes nothing;
                // otherwise a pallet is kept when its ArticleId is in the collection.
                if (producePalletFilter.Articles != null && producePalletFilter.Articles.Any())
                {
                    data = data.Where(x => producePalletFilter.Articles.Contains(x.ArticleId));
                }
            }

            // Materialises the query; the Count() calls below count this list, not the query, so
            // the filters are not run again.
            var list = data.ToList();

            return new FetchData<List<ProducePalletContract>>
                   {
                       data = list, COUNT = list.Count(), NbrOfRows = list.Count()
                   };
        }

        public FetchData<List<DeleteProducedPalletsReasonContract>> GetProducedPalletsDeleteReasons(string vendorId, BisonListFilter filter = null)
        {
            // Returns the stored reasons list itself, unpaged, with both counts taken from it.
            return new FetchData<List<DeleteProducedPalletsReasonContract>>
                   {
                       data = _sharedTestMemory.DeleteProducedPalletsReasons,
                       NbrOfRows = _sharedTestMemory.DeleteProducedPalletsReasons.Count,
                       COUNT = _sharedTestMemory.DeleteProducedPalletsReasons.Count
                   };
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="vendorId"></param>
        /// <param name="isPrinted"></param>
        /// <param name="originType"></param>
        /// <param name="fromDate"></param>
        /// <param name="limit"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public FetchData<List<LabelOrderContract>> GetLabelOrders(string vendorId, bool isPrinted, OrderOriginType originType,
                                                                  DateTime fromDate, int limit = 1000, BisonListFilter filter = null)
        {
            // Conditions are stacked on a queryable and run when ToList is called below.
            var data = _sharedTestMemory.LabelOrders.AsQueryable();

            // An empty or null vendorId keeps label orders from every vendor.
            if (!string.IsNullOrEmpty(vendorId))
            {
                data = data.Where(x => x.VendorId == vendorId);
            }

            // Casting to int lets a negative OrderOriginType value mean no origin filter; any
            // value of 0 or above must match exactly, so (OrderOriginType)(-1) returns every
            // origin.
            if ((int) originType >= 0)
            {
                data = data.Where(x => x.OrderOriginType == originType);
            }

            var list = data.ToList();

            // Paging is applied after vendor and origin filtering, on the materialised list.
            list = GetFilteredList(filter, list);

            return new FetchData<List<LabelOrderContract>>
                   {
                       COUNT = list.Count,
                       data = list,
                       NbrOfRows = list.Count
                   };
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="vendorId"></param>
        /// <returns></returns>
        public FetchData<List<VendorToVendorConnectionContract>> GetVendorToVendorConnections(string vendorId)
        {
            // ToList gives a new list, so the synthesised entry below is returned to the caller
            // but never stored.
            var list = _sharedTestMemory.VendorToVendorConnections.Where(x => x.SourceVendorId == vendorId).ToList();

            // When the vendor is the source of no stored connection, a single connection from the
            // vendor to itself with an empty name is returned, so callers always receive at least
            // one entry. For vendor V1 with no entries, the result is one item whose
            // SourceVendorId and VendorId are both V1.
            if (!list.Any())
            {
                list.Add(new VendorToVendorConnectionContract(true)
                         {
                             SourceVendorId = vendorId,
                             VendorId = vendorId,
                             VendorName = string.Empty
                         });
            }

            return new FetchData<List<VendorToVendorConnectionContract>>
                   {
                       data = list,
                       COUNT = list.Count,
                       NbrOfRows = list.Count
                   };
        }

        public FetchData<List<AppleSizeContract>> GetAppleSizes()
        {
            // The stored list itself is returned, unpaged, with both counts taken from it.
            var list = _sharedTestMemory.AppleSizes;
            return new FetchData<List<AppleSizeContract>>
                   {
                       data = list,
                       COUNT = list.Count,
                       NbrOfRows = list.Count,
                   };
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="vendorId"></param>
        /// <param name="methodFilter"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public FetchData<List<FreightDocumentContract>> GetFreightDocumentsForVendor(string vendorId, FreightDocumentFilter methodFilter,
                                                                                     BisonListFilter filter = null)
        {
            var freightDocuments = _sharedTestMemory.FreightDocuments;

            // Returns every stored freight document after paging, the same result
            // GetFreightDocuments gives for the same BisonListFilter.
            freightDocuments = GetFilteredList(filter, freightDocuments);

            return new FetchData<List<FreightDocumentContract>>
                   {
                       COUNT = freightDocuments.Count,
                       data = freightDocuments,
                       NbrOfRows = freightDocuments.Count
                   };
        }

        public FetchData<List<VendorSubCultureConnectionContract>> GetVendorSubCultureConnections(BisonListFilter filter = null,
                                                                                                  string cultureIdFilter = null, string vendorIdFilter = null)
        {
            return new FetchData<List<VendorSubCultureConnectionContract>>();
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="date"></param>
        /// <param name="dispatcherId"></param>
        /// <returns></returns>
        public FetchData<List<TransportPlaningOutContract>> GetTransportPlaningOutList(DateTime date, string dispatcherId)
        {
            // The stored list object is returned unpaged.
            var list = _sharedTestMemory.TransportPlaningOutList;

            return new FetchData<List<TransportPlaningOutContract>>
                   {
                       COUNT = list.Count,
                       data = list,
                       NbrOfRows = list.Count
                   };
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="date"></param>
        /// <param name="dispatcherId"></param>
        /// <returns></returns>
        public FetchData<List<TransportPlaningInContract>> GetTransportPlaningInList(DateTime date, string dispatcherId)
        {
            // As with the outbound list, the stored object is handed out directly, unpaged.
            var list = _sharedTestMemory.TransportPlaningInList;

            return new FetchData<List<TransportPlaningInContract>>
                   {
                       COUNT = list.Count,
                       data = list,
                       NbrOfRows = list.Count
                   };
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="palletInformations"></param>
        public void AddPalletInformations(IEnumerable<PalletInformationContract> palletInformations)
        {
            // GetPalletInformation searches these by rebuilding a barcode from each item's Gtin
            // and BatchNumber.
            _sharedTestMemory.PalletInformations.AddRange(palletInformations);
        }

        public void AddArrangeFreightDocumentLines(IEnumerable<ArrangeFreightDocumentContract> documents)
        {
            // Read by GetArrangeFreightDocumentLines, which throws when none of these carry the
            // requested number.
            _sharedTestMemory.ArrangeFreightDocumentLines.AddRange(documents);
        }

        public void AddArrangePalletSsccItems(IEnumerable<ArrangePalletSsccContract> documents)
        {
            // Read by GetArrangePalletSsccItem through a substring match on Sscc.
            _sharedTestMemory.ArrangePalletSsccItems.AddRange(documents);
        }

        public void AddProducePallets(IEnumerable<ProducePalletContract> documents)
        {
            // Read by GetProducedPallets; nothing here checks dates or statuses, so that method's
            // filters apply to exactly what is stored.
            _sharedTestMemory.ProducePallets.AddRange(documents);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="labelOrders"></param>
        public void AddLabelOrders(IEnumerable<LabelOrderContract> labelOrders)
        {
            // Both GetLabelOrders overloads read this one list, each with its own criteria.
            _sharedTestMemory.LabelOrders.AddRange(labelOrders);
        }

        /// <summary>
        /// Add this to 'Test-database' instead baseregister data
        /// </summary>
        /// <param name="currentDeliveries"></param>
        public void AddCurrentDeliveries(IEnumerable<CurrentDeliveryContract> currentDeliveries)
        {
            // GetCurrentDeliveries narrows these by whole-day comparison on RequestedReceiptDate.
            _sharedTestMemory.CurrentDeliveries.AddRange(currentDeliveries);
        }

        public void AddPricePerDayAndCultureItems(IEnumerable<PricePerDayAndCultureContract> contracts)
        {
            // GetPricesPerDayAndCulture's culture filter resolves each item's ItemId against the
            // stored articles, and First throws if one has no match.
            _sharedTestMemory.PricePerDayAndCultures.AddRange(contracts);
        }

        public void AddReturnShipments(IEnumerable<ReturnShipmentContract> contracts)
        {
            // GetReturnShipments' culture filter resolves each shipment's No against the stored
            // articles the same way.
            _sharedTestMemory.ReturnShipments.AddRange(contracts);
        }

        public void AddOrdersOngoing(IEnumerable<OrderOngoingContract> contracts)
        {
            // GetOrderOngoing picks one of these by EntryId; GetOrdersOngoing returns them paged.
            _sharedTestMemory.OrderOngoings.AddRange(contracts);
        }

        public void AddOrdersHistory(IEnumerable<OrderHistoryContract> contracts)
        {
            // GetOrderHistory picks one of these by DocumentNumber and OrderLineNumber;
            // GetOrdersHistory returns them paged.
            _sharedTestMemory.OrderHistories.AddRange(contracts);
        }

        public FetchData<List<LabelOrderContract>> GetLabelOrders(BisonListFilter filter, LabelOrderFilter labelOrderFilter = null)
        {
            var list = _sharedTestMemory.LabelOrders;

            // Without labelOrderFilter, only paging is applied.
            if (labelOrderFilter != null)
            {
                // The two fetched flags have no skip setting here: whatever values the filter
                // carries must both match exactly, and a new list replaces the local variable.
                list = list.Where(x => x.IsFetched == labelOrderFilter.IsFetched
                                       && x.IsFetched2 == labelOrderFilter.IsFetched2).ToList();

                // As with the origin type, a negative LabelOrderType value skips this condition.
                if ((int) labelOrderFilter.LabelOrderType >= 0)
                {
                    list = list.Where(x => x.LabelOrderType == labelOrderFilter.LabelOrderType).ToList();
                }

                if ((int) labelOrderFilter.OrderOriginType >= 0)
                {
                    list = list.Where(x => x.OrderOriginType == labelOrderFilter.OrderOriginType).ToList();
                }
            }

            // Paging comes last, after all label order conditions.
            list = GetFilteredList(filter, list);

            return new FetchData<List<LabelOrderContract>>
                   {
                       COUNT = list.Count,
                       data = list,
                       NbrOfRows = list.Count
                   };
        }

        /// <summary>
        /// Differs from the overload above in two ways. The culture filter compares each article's
        /// own CultureId instead of going through vendor-culture connections, and the transport
        /// flag requires Ids starting with "TR". A fourth positional argument of type string
        /// selects the first overload, and one of type bool selects this one.
        /// </summary>
        public FetchData<List<ArticleContract>> GetArticles(BisonListFilter filter = null, string cultureIdFilter = null, string vendorIdFilter = null, bool? transportArticles = null)
        {
            // A queryable over the stored articles, so the conditions below stay deferred until
            // the list is built.
            var list = _sharedTestMemory.Articles.AsQueryable();
            if (!string.IsNullOrEmpty(cultureIdFilter))
            {
                list = list.Where(x => x.CultureId == cultureIdFilter);
            }

            if (transportArticles.HasValue && transportArticles.Value)
            {
                list = list.Where(x => x.Id.StartsWith("TR"));
            }

            // ToList and each Count() run the query again over the same unchanged store, so both
            // counts equal the number of items in data.
            return new FetchData<List<ArticleContract>>
                   {
                       data = list.ToList(),
                       COUNT = list.Count(),
                       NbrOfRows = list.Count()
                   };
        }

        public void AddPurchaseOrders(IEnumerable<PurchaseOrderContract> purchaseOrders)
        {
            // Orders appended here are returned by GetPurchaseOrders in insertion order.
            _sharedTestMemory.PurchaseOrders.AddRange(purchaseOrders);
        }

        public FetchData<List<PurchaseOrderContract>> GetPurchaseOrders(BisonListFilter filter = null, PurchaseOrderFilter purchaseOrderFilter = null)
        {
            var purchaseOrders = _sharedTestMemory.PurchaseOrders;

            if (purchaseOrderFilter != null)
            {
            }

            // Paging through the BisonListFilter is the only step applied before the result is
            // built.
            purchaseOrders = GetFilteredList(filter, purchaseOrders);

            return new FetchData<List<PurchaseOrderContract>>
                   {
                       COUNT = purchaseOrders.Count,
                       data = purchaseOrders,
                       NbrOfRows = purchaseOrders.Count
                   };
        }

        public void AddPurchaseInvOrderHeaders(IEnumerable<PurchaseInvoiceOrderHeaderContract> purchaseInvOrderHeaders)
        {
            // Purchase invoice headers go to their own list, separate from credit headers.
            _sharedTestMemory.PurchaseInvoiceOrderHeaders.AddRange(purchaseInvOrderHeaders);
        }

        public void AddCreditInvOrderHeaders(IEnumerable<PurchaseInvoiceOrderHeaderContract> creditInvOrderHeaders)
        {
            // Credit headers are kept apart; GetPurchaseInvOrderHeaders reads them only when its
            // filter asks for PurchaseInvType.Credit.
            _sharedTestMemory.CreditInvoiceOrderHeaders.AddRange(creditInvOrderHeaders);
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="purchaseInvOrderHeadersFilter"></param>
        /// <returns></returns>
        public FetchData<List<PurchaseInvoiceOrderHeaderContract>> GetPurchaseInvOrderHeaders(BisonListFilter filter = null,
                                                                                              PurchaseInvOrderHeadersFilter
                                                                                                  purchaseInvOrderHeadersFilter
                                                                                                  = null)
        {
            // The null-conditional makes a null filter compare as null, which is not Credit, so
            // without a filter the purchase invoice headers are used; only an explicit Credit type
            // selects the credit list.
            var purchaseInvOrderHeaders = purchaseInvOrderHeadersFilter?.PurchaseInvType == PurchaseInvType.Credit
                                              ? _sharedTestMemory.CreditInvoiceOrderHeaders
                                              : _sharedTestMemory.PurchaseInvoiceOrderHeaders;

            if (purchaseInvOrderHeadersFilter != null)
            {
                if (!string.IsNullOrEmpty(purchaseInvOrderHeadersFilter.VendorId))
                {
                    // The filter's VendorId is compared against each header's VendorInvoiceId, and
                    // a new list is built, so the store is not changed.
                    purchaseInvOrderHeaders = purchaseInvOrderHeaders.Where(x => x.VendorInvoiceId == purchaseInvOrderHeadersFilter.VendorId).ToList();
                }
            }

            // Paging happens after the vendor selection.
            purchaseInvOrderHeaders = GetFilteredList(filter, purchaseInvOrderHeaders);

            return new FetchData<List<PurchaseInvoiceOrderHeaderContract>>
                   {
                       COUNT = purchaseInvOrderHeaders.Count,
                       data = purchaseInvOrderHeaders,
                       NbrOfRows = purchaseInvOrderHeaders.Count
                   };
        }

        public void AddPurchaseInvOrderLines(IEnumerable<PurchaseInvoiceOrderLineContract> purchaseInvOrderLines)
        {
            // Lines are matched to headers later through their HeaderId.
            _sharedTestMemory.PurchaseInvoiceOrderLines.AddRange(purchaseInvOrderLines);
        }

        public void AddCreditInvOrderLines(IEnumerable<PurchaseInvoiceOrderLineContract> CreditInvOrderLines)
        {
            // Credit lines are stored apart and are only read when GetPurchaseInvOrderLines is
            // asked for PurchaseInvType.Credit.
            _sharedTestMemory.CreditInvoiceOrderLines.AddRange(CreditInvOrderLines);
        }

        /// <summary>
        /// Method exist in BisonService
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="purchaseInvOrderLinesFilter"></param>
        /// <returns></returns>
        public FetchData<List<PurchaseInvoiceOrderLineContract>> GetPurchaseInvOrderLines(BisonListFilter filter = null,
                                                                                           PurchaseInvOrderLinesFilter
                                                                                               purchaseInvOrderLinesFilter = null)
        {
            // Defaults to purchase invoice lines, also when the filter is null.
            var purchaseInvOrderLines = _sharedTestMemory.PurchaseInvoiceOrderLines;

            if (purchaseInvOrderLinesFilter != null)
            {
                // Credit swaps the source before the header selection, so HeaderIds are looked up
                // among credit lines.
                if (purchaseInvOrderLinesFilter.PurchaseInvType == PurchaseInvType.Credit)
                {
                    purchaseInvOrderLines = _sharedTestMemory.CreditInvoiceOrderLines;
                }

                // An empty HeaderIds list is treated like null and keeps all lines of the chosen
                // kind.
                if (purchaseInvOrderLinesFilter.HeaderIds != null && purchaseInvOrderLinesFilter.HeaderIds.Count > 0)
                {
                    var lines = new List<PurchaseInvoiceOrderLineContract>();

                    // Lines are gathered header by header in the order of HeaderIds, so the output
                    // follows that order rather than store order, and a header id listed twice, as
                    // in [5, 5], adds header 5's lines twice.
                    foreach (var headerId in purchaseInvOrderLinesFilter.HeaderIds)
                    {
                        lines.AddRange(purchaseInvOrderLines.Where(x => x.HeaderId == headerId).ToList());
                    }

                    purchaseInvOrderLines = lines;
                }
            }

            // Paging applies to the gathered lines, so Skip and Take count across all requested
            // headers together.
            purchaseInvOrderLines = GetFilteredList(filter, purchaseInvOrderLines);

            return new FetchData<List<PurchaseInvoiceOrderLineContract>>
                   {
                       COUNT = purchaseInvOrderLines.Count,
                       data = purchaseInvOrderLines,
                       NbrOfRows = purchaseInvOrderLines.Count
                   };
        }

        public FetchData<List<PricePerDayAndCultureContract>> GetPricesPerDayAndCulture(BisonListFilter filter = null,
                                                                                        PricesPerDayAndCultureFilter methodFilter = null)
        {
            // A queryable over the stored items so the optional conditions stay deferred until
            // ToList below.
            var pricePerDayAndCulture = _sharedTestMemory.PricePerDayAndCultures.AsQueryable();
            if (methodFilter != null)
            {
                if (methodFilter.FromDate.HasValue)
                {
                    // Both sides are cut to their date, so the range covers whole days
                    // inclusively: FromDate at 18:00 on day D and ToDate at 06:00 on day D+2 keep
                    // every item whose ExpectedReceiptDate falls on D, D+1 or D+2, whatever its
                    // time.
                    pricePerDayAndCulture = pricePerDayAndCulture.Where(x => x.ExpectedReceiptDate.Date >= methodFilter.FromDate.Value.Date);
                }

                if (methodFilter.ToDate.HasValue)
                {
                    pricePerDayAndCulture = pricePerDayAndCulture.Where(x => x.ExpectedReceiptDate.Date <= methodFilter.ToDate.Value.Date);
                }

                if (!string.IsNullOrEmpty(methodFilter.VendorId))
                {
                    // Exact match on VendorId; a null or empty filter value keeps every vendor.
                    pricePerDayAndCulture = pricePerDayAndCulture.Where(x => x.VendorId == methodFilter.VendorId);
                }

                if (!string.IsNullOrEmpty(methodFilter.CultureId))
                {
                    // Each entry's ItemId is looked up among the stored articles, and the entry is
                    // kept when that article's CultureId matches. First throws
                    // InvalidOperationException once ToList reaches an entry whose ItemId has no
                    // article, and the article list is scanned again for every entry.
                    pricePerDayAndCulture = pricePerDayAndCulture.Where(x => _sharedTestMemory.Articles.First(y => y.Id == x.ItemId).CultureId == methodFilter.CultureId);
                }
            }

            // The deferred query runs here, and the result is then paged.
            var results = GetFilteredList(filter, pricePerDayAndCulture.ToList());

            return new FetchData<List<PricePerDayAndCultureContract>>
                   {
                       COUNT = results.Count,
                       data = results,
                       NbrOfRows = results.Count
                   };
        }

        public FetchData<List<CurrentDeliveryContract>> GetCurrentDeliveries(BisonListFilter filter = null,
                                                                             CurrentDeliveriesFilter methodFilter = null)
        {
            var currentDeliveries = _sharedTestMemory.CurrentDeliveries.AsQueryable();
            if (methodFilter != null)
            {
                if (methodFilter.FromDate.HasValue)
                {
                    // RequestedReceiptDate is compared by whole days at both ends, inclusive, as
                    // in GetPricesPerDayAndCulture.
                    currentDeliveries = currentDeliveries.Where(x => x.RequestedReceiptDate.Date >= methodFilter.FromDate.Value.Date);
                }

                if (methodFilter.ToDate.HasValue)
                {
                    currentDeliveries = currentDeliveries.Where(x => x.RequestedReceiptDate.Date <= methodFilter.ToDate.Value.Date);
                }

                if (!string.IsNullOrEmpty(methodFilter.VendorId))
                {
                }
            }

            // The query runs here before paging.
            var results = GetFilteredList(filter, currentDeliveries.ToList());

            return new FetchData<List<CurrentDeliveryContract>>
                   {
                       COUNT = results.Count,
                       data = results,
                       NbrOfRows = results.Count
                   };
        }

        public FetchData<List<OrderHistoryContract>> GetOrdersHistory(BisonListFilter filter = null, OrderHistoryFilter methodFilter = null)
        {
            var list = _sharedTestMemory.OrderHistories;

            // Order history is returned paged, in insertion order.
            list = GetFilteredList(filter, list);

            return new FetchData<List<OrderHistoryContract>>
                   {
                       COUNT = list.Count,
                       data = list,
                       NbrOfRows = list.Count
                   };
        }

        public FetchData<OrderHistoryContract> GetOrderHistory(string vendorId, string documentNo, int lineNo)
        {
            var list = _sharedTestMemory.OrderHistories;
            // Both DocumentNumber and OrderLineNumber must match, and the first stored entry wins
            // when several share them.
            var orderHistoryContract = list.FirstOrDefault(x => x.DocumentNumber == documentNo && x.OrderLineNumber == lineNo);

            return new FetchData<OrderHistoryContract>
                   {
                       COUNT = orderHistoryContract == null ? 0 : 1,
                       data = orderHistoryContract,
                       NbrOfRows = orderHistoryContract == null ? 0 : 1
                   };
        }

        public FetchData<List<OrderOngoingContract>> GetOrdersOngoing(BisonListFilter filter = null, OrderOnGoingFilter methodFilter = null)
        {
            var list = _sharedTestMemory.OrderOngoings;

            // Ongoing orders are returned paged, in insertion order.
            list = GetFilteredList(filter, list);

            return new FetchData<List<OrderOngoingContract>>
                   {
                       COUNT = list.Count,
                       data = list,
                       NbrOfRows = list.Count
                   };
        }

        public FetchData<OrderOngoingContract> GetOrderOngoing(int entryNo)
        {
            var list = _sharedTestMemory.OrderOngoings;
            // Matched by EntryId; a miss gives zero counts and null data.
            var orderOngoingContract = list.FirstOrDefault(x => x.EntryId == entryNo);

            return new FetchData<OrderOngoingContract>
                   {
                       COUNT = orderOngoingContract == null ? 0 : 1,
                       data = orderOngoingContract,
                       NbrOfRows = orderOngoingContract == null ? 0 : 1
                   };
        }

        public FetchData<List<ReturnShipmentContract>> GetReturnShipments(BisonListFilter filter = null, ReturnShipmentFilter methodFilter = null)
        {
            var returnShipments = _sharedTestMemory.ReturnShipments.AsQueryable();
            if (methodFilter != null)
            {
                if (methodFilter.FromDate.HasValue)
                {
                    // RequestedDeliveryDate is compared by whole days at both ends, inclusive.
                    returnShipments = returnShipments.Where(x => x.RequestedDeliveryDate.Date >= methodFilter.FromDate.Value.Date);
                }

                if (methodFilter.ToDate.HasValue)
                {
                    returnShipments = returnShipments.Where(x => x.RequestedDeliveryDate.Date <= methodFilter.ToDate.Value.Date);
                }

                if (!string.IsNullOrEmpty(methodFilter.CultureCode))
                {
                    // The culture is found through the article whose Id equals the shipment's No;
                    // as in GetPricesPerDayAndCulture, First throws if a shipment's No has no
                    // stored article.
                    returnShipments = returnShipments.Where(x => _sharedTestMemory.Articles.First(y => y.Id == x.No).CultureId == methodFilter.CultureCode);
                }
            }

            var results = GetFilteredList(filter, returnShipments.ToList());

            return new FetchData<List<ReturnShipmentContract>>
                   {
                       COUNT = results.Count,
                       data = results,
                       NbrOfRows = results.Count
                   };
        }

        public FetchData<List<ReturnReasonContract>> GetReturnReasons(BisonListFilter filter = null)
        {
            // None of the Add methods in this class fill ReturnReasons, so the result holds
            // whatever the SharedTestMemory itself provides.
            var returnReasons = _sharedTestMemory.ReturnReasons;
            returnReasons = GetFilteredList(filter, returnReasons);

            return new FetchData<List<ReturnReasonContract>>
                   {
                       COUNT = returnReasons.Count,
                       data = returnReasons,
                       NbrOfRows = returnReasons.Count
                   };
        }

        public FetchData<List<FreightDocumentContract>> GetFreightDocuments(BisonListFilter filter = null, FreightDocumentFilter methodFilter = null)
        {
            var freightDocuments = _sharedTestMemory.FreightDocuments;

            // Returns the stored freight documents after paging.
            freightDocuments = GetFilteredList(filter, freightDocuments);

            return new FetchData<List<FreightDocumentContract>>
                   {
                       COUNT = freightDocuments.Count,
                       data = freightDocuments,
                       NbrOfRows = freightDocuments.Count
                   };
        }

        public FetchData<FreightDocumentContract> GetFreightDocument(string freightNumber)
        {
            var freightDocuments = _sharedTestMemory.FreightDocuments;

            // FirstOrDefault on FreightDocumentNumber; a miss gives zero counts and null data.
            var freightDocumentContract = freightDocuments.FirstOrDefault(x => x.FreightDocumentNumber == freightNumber);

            return new FetchData<FreightDocumentContract>
                   {
                       COUNT = freightDocumentContract == null ? 0 : 1,
                       data = freightDocumentContract,
                       NbrOfRows = freightDocumentContract == null ? 0 : 1
                   };
        }

        public FetchData<List<FreightDocumentLineContract>> GetFreightDocumentLines(BisonListFilter filter = null,
                                                                                    FreightDocumentLineFilter methodFilter = null)
        {
            var freightDocumentLines = _sharedTestMemory.FreightDocumentLines.AsQueryable();

            if (methodFilter != null)
            {
                if (!string.IsNullOrEmpty(methodFilter.FreightDocumentNumber))
                {
                    // Lines belong to a document through their No property, compared exactly; a
                    // null or empty number returns all lines.
                    freightDocumentLines = freightDocumentLines.Where(x => x.No == methodFilter.FreightDocumentNumber);
                }
            }

            var results = GetFilteredList(filter, freightDocumentLines.ToList());

            return new FetchData<List<FreightDocumentLineContract>>
                   {
                       COUNT = results.Count,
                       data = results,
                       NbrOfRows = results.Count
                   };
        }

        public FetchData<List<FreightPdfDocumentDateContract>> GetFreightPdfDocumentDates(BisonListFilter filter = null,
                                                                                          FreightPdfDocumentDateFilter methodFilter = null)
        {
            var pdfDates = _sharedTestMemory.FreightPdfDocumentDates;

            // The stored dates are returned paged, in insertion order.
            pdfDates = GetFilteredList(filter, pdfDates);

            return new FetchData<List<FreightPdfDocumentDateContract>>
                   {
                       COUNT = pdfDates.Count,
                       data = pdfDates,
                       NbrOfRows = pdfDates.Count
                   };
        }

        public FetchData<List<FreightPdfDocumentContract>> GetFreightPdfDocuments(BisonListFilter filter = null, FreightPdfDocumentFilter methodFilter = null)
        {
            var pdfDocuments = _sharedTestMemory.FreightPdfDocuments;

            // The stored PDF documents are returned paged, in insertion order.
            pdfDocuments = GetFilteredList(filter, pdfDocuments);

            return new FetchData<List<FreightPdfDocumentContract>>
                   {
                       COUNT = pdfDocuments.Count,
                       data = pdfDocuments,
                       NbrOfRows = pdfDocuments.Count
                   };
        }

        public FetchData<FileContract> GetFreightPdfBytes(string vendorId, string freightNumber)
        {
            // Builds its result without reading the store: a new zero-filled array of four bytes,
            // with both counts set to 1.
            return new FetchData<FileContract>
                   {
                       COUNT = 1,
                       data = new FileContract
                              {
                                  Bytes = new byte[4]
                              },
                       NbrOfRows = 1
                   };
        }

        public FetchData<List<QualityPdfDocumentDateContract>> GetQualityPdfDocumentDates(BisonListFilter filter = null,
                                                                                          QualityPdfDocumentDateFilter methodFilter = null)
        {
            var pdfDates = _sharedTestMemory.QualityPdfDocumentDates;

            // The stored quality PDF dates are returned paged, in insertion order.
            pdfDates = GetFilteredList(filter, pdfDates);

            return new FetchData<List<QualityPdfDocumentDateContract>>
                   {
                       COUNT = pdfDates.Count,
                       data = pdfDates,
                       NbrOfRows = pdfDates.Count
                   };
        }

        public FetchData<List<QualityPdfDocumentContract>> GetQualityPdfDocuments(BisonListFilter filter = null, QualityPdfDocumentFilter methodFilter = null)
        {
            var qualityPdfList = _sharedTestMemory.QualityPdfDocuments;

            // The stored quality PDF documents are returned paged, in insertion order.
            qualityPdfList = GetFilteredList(filter, qualityPdfList);

            return new FetchData<List<QualityPdfDocumentContract>>
                   {
                       COUNT = qualityPdfList.Count,
                       data = qualityPdfList,
                       NbrOfRows = qualityPdfList.Count
                   };
        }

        /// <summary>
        /// Appends a full set of transactional test data on top of whatever is already stored. The
        /// constructor does not call it, so tests that need it call it after construction, and
        /// calling it twice stores every item twice. It does not seed the base register, so culture
        /// filters that resolve articles depend on the constructor's data or on AddArticles.
        /// </summary>
        public void AddDefaultTestSuites()
        {
            AddLabelOrders(TestLabelOrders.GetTestSuiteLabelOrders());
            AddPurchaseOrders(TestPurchaseOrders.GetTestSuitePurchaseOrders());
            AddPurchaseInvOrderHeaders(TestPurchaseInvOrders.GetTestSuitePurchaseInvOrderHeaders());
            AddPurchaseInvOrderLines(TestPurchaseInvOrders.GetTestSuitePurchaseInvOrderLines());
            AddFreightDocuments(TestFreightDocuments.GetAll());
            AddTransportPlaningOutList(TestTransportPlaningOutList.GetAll());
            AddTransportPlaningInList(TestTransportPlaningInList.GetAll());
            AddFreightDocumentLines(TestFreightDocumentLines.GetAll());
            AddFreightPdfDocuments(TestFreightPdfDocuments.GetAll());
            AddFreightPdfDocumentDates(TestFreightPdfDocumentDates.GetAll());
            AddQualityPdfDocuments(TestQualityPdfDocuments.GetAll());
            AddQualityPdfDocumentDates(TestQualityPdfDocumentDates.GetAll());
            AddCurrentDeliveries(TestCurrentDeliveries.GetTestSuitableCurrentDeliveries());
            AddPricePerDayAndCultureItems(TestPricePerDayAndCultureItems.GetAll());
            AddReturnShipments(TestReturnShipments.GetAll());
            AddOrdersOngoing(TestOrdersOngoing.GetAll());
            AddOrdersHistory(TestOrdersHistory.GetAll());
            AddPalletInformations(TestPalletInformations.GetAll());
            AddArrangeFreightDocumentLines(TestArrangeFreightDocumentLines.GetAll());
            AddArrangePalletSsccItems(TestArrangePalletSsccItems.GetAll());
            AddProducePallets(TestProducePallets.GetAll());
            AddDeleteProducedPalletsReasons(TestDeleteProducedPalletsReasons.GetAll());
            // Credit headers and lines come from the same test data class as the purchase ones but
            // go to the separate credit lists.
            AddCreditInvOrderHeaders(TestPurchaseInvOrders.GetTestSuiteCreditInvOrderHeaders());
            AddCreditInvOrderLines(TestPurchaseInvOrders.GetTestSuiteCreditInvOrderLines());
        }

        /// <summary>
        /// Shared paging step: Skip runs before Take, so Skip 10 and Take 5 on 30 items yield items
        /// 10 through 14, counted from zero. A null list or a null filter returns the list argument
        /// as is, the same object the caller passed, which for most getters is the store's own
        /// list.
        /// </summary>
        private List<T> GetFilteredList<T>(BisonListFilter filter, List<T> list)
        {
            if (list != null && filter != null)
            {
                if (filter.Skip != null)
                {
                    // LINQ Skip with a value larger than the list gives an empty list, and a
                    // negative value skips nothing.
                    list = list.Skip(filter.Skip.Value).ToList();
                }

                if (filter.Take != null)
                {
                    // Take with zero or a negative value gives an empty list; a value above the
                    // remaining count returns all that remain.
                    list = list.Take(filter.Take.Value).ToList();
                }
            }

            return list;
        }
    }
}
