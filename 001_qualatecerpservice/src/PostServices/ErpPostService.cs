/*
 * Turns each outgoing ERP request into its Bison contract, serializes it to XML with the shared
 * XML helper, and sends it through the send-data service under a program code plus an action text.
 * Most calls go through PostBodyDataJson with a bare code such as WEB3300. A few freight-document
 * and ship-address calls use PostData with a "WS/" path instead. Some methods hand back the
 * ErpResponseData as received. Others parse DataAsString with ErpPostHelper, either to copy a
 * created key into ErpResponseData.Id or to return a typed response instead. Calls share only the
 * three injected dependencies and can be made in any order.
 */
using System.Collections.Generic;
using System.Linq;
using QualaTec.Auth.Contract.Models;
using QualaTec.Auth.Contract.SharedInterfaces;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.BisonContracts.Post;
using QualaTec.Erp.Service.BisonContracts.Post.Address;
using QualaTec.Erp.Service.BisonContracts.Post.FreightDocument;
using QualaTec.Erp.Service.BisonContracts.Post.Label;
using QualaTec.Erp.Service.BisonContracts.Post.LabelOrder;
using QualaTec.Erp.Service.BisonContracts.Post.Transport;

namespace QualaTec.Erp.Service.PostServices
{
    /// <summary>
    /// Implements IErpPostService. Each method is a single synchronous round trip with no retries
    /// and no caching, so every call reaches the ERP again.
    /// </summary>
    public class ErpPostService : IErpPostService
    {
        /// <summary>
        /// Transport for all posts; the choice between PostData and PostBodyDataJson is made per
        /// method and must match the endpoint form used there.
        /// </summary>
        private readonly ISharedErpSendDataService _sendDataService;
        /// <summary>
        /// Serializer used for every payload; it is assigned only in the constructor even though it
        /// is not readonly.
        /// </summary>
        private ISharedXmlHelper _xmlHelper;
        /// <summary>
        /// Parses response bodies for the methods that need a key or a typed result; like the XML
        /// helper, it is set only in the constructor.
        /// </summary>
        private ErpPostHelper _erpPostHelper;

        public ErpPostService(ISharedErpSendDataService sendDataService, ISharedXmlHelper xmlHelper, ErpPostHelper erpPostHelper)
        {
            _sendDataService = sendDataService;
            _xmlHelper = xmlHelper;
            _erpPostHelper = erpPostHelper;
        }

        /// <summary>
        /// Unlike most methods, this builds its Bison contract from plain arguments. The vendor
        /// goes to LNR, the article to AID, the vendor label type to ETY and the pallet count to
        /// ANTP. The raw response is returned without parsing.
        /// </summary>
        public ErpResponseData LabelOrderCreate(string vendorId, string articleId, int labelTypeVendor, int quantityOfPallets)
        {
            var createBisonContract = new LabelOrderCreateBisonContract
            {
                LNR = vendorId,
                AID = articleId,
                ETY = labelTypeVendor,
                ANTP = quantityOfPallets
            };
            // WEB3300 is shared by all label-order calls in this class, which differ only by
            // action: create, fetched1, fetched2, printed, book, prtpallet and update.
            var sendResult = _sendDataService.PostBodyDataJson("WEB3300", "create",
                _xmlHelper.ConvertObjectToXmlString<LabelOrderCreateBisonContract>(createBisonContract, true, true));
            return sendResult;
        }

        public ErpResponseData DeleteFreightDocumentLine(DeleteFreightDocumentLineContract deleteContract)
        {
            var deleteBisonContract = new DeleteFreightDocumentLineBisonContract(deleteContract);
            // Uses the PostData path form "WS/WEB3710", which UpdateQuantityFreightDocumentLine
            // also uses; only the action text "delete" versus "update" tells the two requests
            // apart.
            var sendResult = _sendDataService.PostData("WS/WEB3710", "delete",
                _xmlHelper.ConvertObjectToXmlString<DeleteFreightDocumentLineBisonContract>(deleteBisonContract, true, true));
            return sendResult;
        }

        public ErpResponseData UpdateQuantityFreightDocument(UpdateQuantityFreightDocumentContract updateContract)
        {
            var updateBisonContract = new UpdateQuantityFreightDocumentBisonContract(updateContract);
            // Header-level quantity update goes to WS/WEB3700, while the line-level variant below
            // goes to WS/WEB3710.
            var sendResult = _sendDataService.PostData("WS/WEB3700", "update",
                _xmlHelper.ConvertObjectToXmlString<UpdateQuantityFreightDocumentBisonContract>(updateBisonContract, true, true));
            return sendResult;
        }

        public ErpResponseData UpdateQuantityFreightDocumentLine(UpdateQuantityFreightDocumentLineContract updateContract)
        {
            var updateBisonContract = new UpdateQuantityFreightDocumentLineBisonContract(updateContract);
            var sendResult = _sendDataService.PostData("WS/WEB3710", "update",
                _xmlHelper.ConvertObjectToXmlString<UpdateQuantityFreightDocumentLineBisonContract>(updateBisonContract, true, true));
            return sendResult;
        }

        public ErpResponseData UpdateShipAddress(UpdateShipAddressContract updateContract)
        {
            var updateBisonContract = new UpdateShipAddressBisonContract(updateContract);
            // The customer and address keys ride in the action text, not the XML. For example,
            // CustomerId 42 and Id 7 give "update&SLT_KNR=42&SLT_ADID=7".
            var sendResult = _sendDataService.PostData("WS/WEB8850", "update&SLT_KNR=" + updateContract.CustomerId + "&SLT_ADID=" + updateContract.Id,
                _xmlHelper.ConvertObjectToXmlString<UpdateShipAddressBisonContract>(updateBisonContract, true, true));
            return sendResult;
        }

        public ErpResponseData InsertShipAddress(InsertShipAddressContract insertContract)
        {
            var insertBisonContract = new InsertShipAddressBisonContract(insertContract);
            // Only SLT_KNR is appended because the address has no ADID yet; the ERP assigns it and
            // returns it in the response body.
            var sendResult = _sendDataService.PostData("WS/WEB8850", "create&SLT_KNR=" + insertContract.CustomerId,
                _xmlHelper.ConvertObjectToXmlString<InsertShipAddressBisonContract>(insertBisonContract, true, true));
            // The body is parsed so the new address key can be read back. Without this step,
            // callers would get no Id for the address they just created.
            var result = _erpPostHelper.ConvertToShipAddressResponseData(sendResult.DataAsString);
            // Copies the ERP-assigned ADID onto the response, so callers get both the transport
            // result and the new key in one object.
            sendResult.Id = result.data.ADID;
            return sendResult;
        }

        public ErpResponseData InsertTransportOrder(TransportOrderContract insertContract)
        {
            var insertBisonContract = new TransportOrderBisonContract(insertContract);
            // Posts to WEB8800 with the action "fromweb", then reads the created order number from
            // the reply.
            var sendResult = _sendDataService.PostBodyDataJson("WEB8800", "fromweb",
                _xmlHelper.ConvertObjectToXmlString<TransportOrderBisonContract>(insertBisonContract, true, true));
            var result = _erpPostHelper.ConvertToTransportOrderResponseData(sendResult.DataAsString);
            // Only the first returned record's ANR is kept as the Id; any further records in data
            // are ignored.
            sendResult.Id = result.data[0].ANR;
            return sendResult;
        }

        public ErpResponseData PalletInformationUpdate(PalletInformationUpdateContract updateContract)
        {
            var updateBisonContract = new PalletInformationUpdateBisonContract(updateContract);
            var sendResult = _sendDataService.PostBodyDataJson("WEB3310", "updbar",
                _xmlHelper.ConvertObjectToXmlString<PalletInformationUpdateBisonContract>(updateBisonContract, true, true));
            var result = _erpPostHelper.ConvertToPalletInformationResponseData(sendResult.DataAsString);
            // The pallet's SSCC from the reply becomes the response Id.
            sendResult.Id = result.data.SSCC;
            return sendResult;
        }

        /// <summary>
        /// Each id becomes its own contract carrying only EID, and all of them go in one post. For
        /// example, ids [5, 9] produce two records with EID 5 and EID 9. An empty list is still
        /// sent, as an empty list payload.
        /// </summary>
        public ErpResponseData LabelOrderSetFetched(IList<int> labelOrderIds) 
        {
            IList<LabelOrderSetFetchedBisonContract> labelOrders = labelOrderIds
                .Select(x => new LabelOrderSetFetchedBisonContract
                {
                    EID = x
                })
                .ToList();
            var sendResult = _sendDataService.PostBodyDataJson("WEB3300", "fetched1", 
                _xmlHelper.ConvertListfObjectsToXmlString(labelOrders));
            return sendResult;
        }

        public ErpResponseData LabelOrderSetPrinterFetched(IList<int> labelOrderIds)
        {
            IList<LabelOrderSetPrinterFetchedBisonContract> labelOrders = labelOrderIds
                .Select(x => new LabelOrderSetPrinterFetchedBisonContract
                {
                    EID = x
                })
                .ToList();
            // Same mapping as LabelOrderSetFetched; only the action "fetched2" instead of
            // "fetched1" differs.
            var sendResult = _sendDataService.PostBodyDataJson("WEB3300", "fetched2", _xmlHelper.ConvertListfObjectsToXmlString(labelOrders));
            return sendResult;
        }

        /// <summary>
        /// Sends the printed list with the action "printed". The LabelOrderPrinted overload below
        /// builds the same contracts from the same input type but posts them as "book".
        /// </summary>
        public ErpResponseData LabelOrderSetPrinted(IList<LabelOrderSetPrintedContract> labelOrderSetPrintedContracts)
        {
            IList<LabelOrderSetPrintedBisonContract> labelOrders = labelOrderSetPrintedContracts
                .Select(x => new LabelOrderSetPrintedBisonContract(x))
                .ToList();
            var sendResult = _sendDataService.PostBodyDataJson("WEB3300", "printed", _xmlHelper.ConvertListfObjectsToXmlString(labelOrders));
            return sendResult;
        }

        public ErpResponseData LabelOrderPrinted(IList<LabelOrderSetPrintedContract> labelOrderSetPrintedContracts)
        {
            IList<LabelOrderSetPrintedBisonContract> labelOrders = labelOrderSetPrintedContracts
                .Select(x => new LabelOrderSetPrintedBisonContract(x))
                .ToList();
            // Same payload as LabelOrderSetPrinted, sent with the action "book".
            var sendResult = _sendDataService.PostBodyDataJson("WEB3300", "book", 
                _xmlHelper.ConvertListfObjectsToXmlString(labelOrders));
            return sendResult;
        }

        /// <summary>
        /// Single-item overload of the "book" action. It serializes one
        /// LabelOrderPrintedBisonContract directly rather than a list.
        /// </summary>
        public ErpResponseData LabelOrderPrinted(LabelOrderPrintedContract printed)
        {
            var bisonPrinted = new LabelOrderPrintedBisonContract(printed);
            var sendResult = _sendDataService.PostBodyDataJson("WEB3300", "book", 
                _xmlHelper.ConvertObjectToXmlString<LabelOrderPrintedBisonContract>(bisonPrinted, true, true));
            return sendResult;
        }

        /// <summary>
        /// Converts every pallet print request and sends them together as one list to the
        /// "prtpallet" action.
        /// </summary>
        public ErpResponseData LabelOrderPrintPallets(IList<LabelOrderPrintPalletContract> labelOrderPrintPalletContracts)
        {
            IList<LabelOrderPrintPalletBisonContract> labelOrders = labelOrderPrintPalletContracts
                .Select(x => new LabelOrderPrintPalletBisonContract(x))
                .ToList();
            var sendResult = _sendDataService.PostBodyDataJson("WEB3300", "prtpallet",
                _xmlHelper.ConvertListfObjectsToXmlString(labelOrders));
            return sendResult;
        }
        
        public ErpResponseData ArrangePalletsUpdate(IList<ArrangePalletUpdateContract> ssccItems)
        {
            // Each SSCC item is wrapped in its Bison form, and the whole set goes to WEB3320
            // "updatrows" as a single list payload.
            IList<ArrangePalletUpdateBisonContract> ssccBisonItems = ssccItems.Select(x => new ArrangePalletUpdateBisonContract(x)).ToList();
            var sendResult = _sendDataService.PostBodyDataJson("WEB3320", "updatrows",
                _xmlHelper.ConvertListfObjectsToXmlString(ssccBisonItems));
            return sendResult;
        }

        /// <summary>
        /// GET1 carries the fetched flag and GET2 the sent-to-printer flag for the one label order
        /// identified by EID.
        /// </summary>
        public ErpResponseData UpdateLabelOrder(int labelOrderId, bool labelOrderHasBeenFetched, bool labelOrderBeenSentToPrinter)
        {
            var updateContract = new LabelOrderUpdateBisonContract
            {
                EID = labelOrderId,
                GET1 = labelOrderHasBeenFetched,
                GET2 = labelOrderBeenSentToPrinter
            };
            // The single contract is wrapped in a one-element list so the payload has the same
            // list shape as the other WEB3300 list actions.
            var labelOrders = new List<LabelOrderUpdateBisonContract> { updateContract };
            var sendResult = _sendDataService.PostBodyDataJson("WEB3300", "update",
                _xmlHelper.ConvertListfObjectsToXmlString<LabelOrderUpdateBisonContract>(labelOrders));
            return sendResult;
        }

        public ErpResponseData DeliverFreightDocument(DeliverFreightDocumentContract contract)
        {
            var bisonContract = new DeliverFreightBisonDocumentContract(contract);
            // Posts the freight-document delivery to WEB7100 with the action "scan" and returns
            // the raw response.
            var sendResult = _sendDataService.PostBodyDataJson("WEB7100", "scan",
                _xmlHelper.ConvertObjectToXmlString<DeliverFreightBisonDocumentContract>(bisonContract, true, true));
            return sendResult;
        }

        public ErpResponseData DeleteProducedPallet(ProducePalletDeleteContract contract)
        {
            var bisonContract = new ProducePalletDeleteBisonContract(contract);
            // Posts the produced-pallet delete to WEB3311 with the action "bort".
            var sendResult = _sendDataService.PostBodyDataJson("WEB3311", "bort", 
                _xmlHelper.ConvertObjectToXmlString<ProducePalletDeleteBisonContract>(bisonContract, true, true));
            return sendResult;
        }

        /// <summary>
        /// Returns only the parsed ForecastPostResponseContract; the ErpResponseData from the send
        /// is not passed back to the caller.
        /// </summary>
        public ForecastPostResponseContract PostForecast(ForecastPostContract contract)
        {
            var bisonContract = new ForecastPostBisonContract(contract);
            var sendResult = _sendDataService.PostBodyDataJson("WEB3510", "update",
                _xmlHelper.ConvertObjectToXmlString<ForecastPostBisonContract>(bisonContract, true, true));

            var result = _erpPostHelper.ConvertToForecastResponseData(sendResult.DataAsString);
            return result;
        }

        public ErpResponseData PostExportForecast(ForecastExportPostContract contract)
        {
            var bisonContract = new ForecastExportPostBisonContract(contract);
            // Same program as PostForecast (WEB3510), but with the action "export"; the response
            // is returned unparsed.
            var sendResult = _sendDataService.PostBodyDataJson("WEB3510", "export", 
                _xmlHelper.ConvertObjectToXmlString<ForecastExportPostBisonContract>(bisonContract, true, true));
            return sendResult;
        }

        public DirectDeliveryCreateCCPostResponseContract PostCreateCC(DirectDeliveryCreateCCPostContract contract)
        {
            var bisonContract = new DirectDeliveryCreateCCPostBisonContract(contract);
            // Create and update on WEB4100 pass false as the last serializer flag, while delete,
            // book and partbook on the same program pass true.
            var sendResult = _sendDataService.PostBodyDataJson("WEB4100", "create", 
                _xmlHelper.ConvertObjectToXmlString<DirectDeliveryCreateCCPostBisonContract>(bisonContract, true, false));
            // The caller receives the typed create response parsed from the body rather than the
            // raw ErpResponseData.
            var result = _erpPostHelper.ConvertToDirectDeliveryCreateCCResponseData(sendResult.DataAsString);
            return result;
        }
        
        public ErpFetchDataResult<List<SplittedOrderContract>> PostSplittedOrders(SplittedOrdersPostContract contract)
        {
            // An empty or absent request returns an empty result without contacting the ERP. In
            // that case data stays at its default and COUNT and NbrOfRows are not set.
            if (contract == null || !contract.Lines.Any())
            {
                return new ErpFetchDataResult<List<SplittedOrderContract>>();
            }
            var bisonContract = new SplittedOrdersPostBisonContract(contract);
            var xmlString = _xmlHelper.ConvertObjectToXmlString<SplittedOrdersPostBisonContract>(bisonContract, true, false);
            // Removes one leading "<Record>" (8 characters) when the serialized text starts with a
            // nested Record or with Record directly followed by SLT_LNR. For example,
            // "<Record><Record>…" becomes "<Record>…".
            xmlString = xmlString.StartsWith("<Record><Record>") || xmlString.StartsWith("<Record><SLT_LNR>") ? xmlString.Substring(("<Record>").Length) : xmlString;
            // Independently removes one trailing "</Record>" (9 characters) under the matching end
            // conditions. For example, "…</SLT_LNR></Record>" becomes "…</SLT_LNR>". Start and end
            // are checked separately, so a mismatched pair is trimmed on one side only.
            xmlString = xmlString.EndsWith("</Record></Record>") || xmlString.EndsWith("</SLT_LNR></Record>") ? xmlString.Substring(0, xmlString.Length-("</Record>").Length) : xmlString;

            // The trimmed XML goes to WEB2510 with the action "list".
            var sendResult = _sendDataService.PostBodyDataJson("WEB2510", "list", xmlString);

            SplittedOrderListContract result;
            try
            {
                // First tries to read the reply as a list of split orders.
                result = _erpPostHelper.ConvertToSplittedOrdersResponseData(sendResult.DataAsString);
            }
            catch (System.Exception)
            {
                // If list parsing throws for any reason, the body is read as a single split order;
                // both parsers yield a SplittedOrderListContract. An exception from this second
                // parse is not caught and reaches the caller.
                result = _erpPostHelper.ConvertToSplittedOrderResponseData(sendResult.DataAsString);
            }

            // COUNT and NbrOfRows both equal the number of parsed orders. For example, three
            // orders in the reply give data with three entries, COUNT 3 and NbrOfRows 3.
            return new ErpFetchDataResult<List<SplittedOrderContract>>
            {
                data = result.List,
                COUNT = result.List.Count,
                NbrOfRows = result.List.Count
            };
        }

        public DirectDeliveryUpdateCCPostResponseContract PostUpdateCC(DirectDeliveryUpdateCCPostContract contract)
        {
            var bisonContract = new DirectDeliveryUpdateCCPostBisonContract(contract);
            // Mirrors PostCreateCC with the action "update", and returns the parsed update
            // response.
            var sendResult = _sendDataService.PostBodyDataJson("WEB4100", "update", 
                _xmlHelper.ConvertObjectToXmlString<DirectDeliveryUpdateCCPostBisonContract>(bisonContract, true, false));
            var result = _erpPostHelper.ConvertToDirectDeliveryUpdateCCResponseData(sendResult.DataAsString);
            return result;
        }

        public TransportBookingPostResponseContract PostNewTransportOrder(TransportBookingCreateContract contract)
        {
            var bisonContract = new TransportBookingCreateBisonContract(contract);
            // Only transport-booking create parses its reply; update and delete on WEB8900 below
            // return the raw response.
            var sendResult = _sendDataService.PostBodyDataJson("WEB8900", "create",
                _xmlHelper.ConvertObjectToXmlString<TransportBookingCreateBisonContract>(bisonContract, true, false));
            return this._erpPostHelper.ConvertToTransportBookingCreateResponseData(sendResult.DataAsString);
        }

        public ErpResponseData PostUpdateTransportOrder(TransportBookingUpdateContract contract)
        {
            var bisonContract = new TransportBookingUpdateBisonContract(contract);
            // Sends the booking update to WEB8900 "update" and returns the raw response unparsed.
            var sendResult = _sendDataService.PostBodyDataJson("WEB8900", "update",
                _xmlHelper.ConvertObjectToXmlString<TransportBookingUpdateBisonContract>(bisonContract, true, true));
            return sendResult;
        }

        public ErpResponseData PostDeleteTransportOrder(TransportBookingDeleteContract contract)
        {
            var bisonContract = new TransportBookingDeleteBisonContract(contract);
            // Sends the booking delete to WEB8900 "delete" and returns the raw response unparsed.
            var sendResult = _sendDataService.PostBodyDataJson("WEB8900", "delete",
                _xmlHelper.ConvertObjectToXmlString<TransportBookingDeleteBisonContract>(bisonContract, true, true));
            return sendResult;
        }

        public ErpResponseData PostDeleteCC(DirectDeliveryDeleteCCPostContract contract)
        {
            var bisonContract = new DirectDeliveryDeleteCCPostBisonContract(contract);
            // Sends the delete to WEB4100 "delete"; no key or typed result is read back.
            var sendResult = _sendDataService.PostBodyDataJson("WEB4100", "delete",
                _xmlHelper.ConvertObjectToXmlString<DirectDeliveryDeleteCCPostBisonContract>(bisonContract, true, true));
            return sendResult;
        }

        public ErpResponseData PostBookCC(DirectDeliveryBookCCPostContract contract)
        {
            var bisonContract = new DirectDeliveryBookCCPostBisonContract(contract);
            // PostBookCC and PostPartiallyBookCC build the identical contract from the same input
            // type. Only the action, "book" versus "partbook", decides full or partial booking.
            var sendResult = _sendDataService.PostBodyDataJson("WEB4100", "book",
                _xmlHelper.ConvertObjectToXmlString<DirectDeliveryBookCCPostBisonContract>(bisonContract, true, true));
            return sendResult;
        }

        public ErpResponseData PostPartiallyBookCC(DirectDeliveryBookCCPostContract contract)
        {
            var bisonContract = new DirectDeliveryBookCCPostBisonContract(contract);
            // Posts the same booking contract as PostBookCC, but with the action "partbook".
            var sendResult = _sendDataService.PostBodyDataJson("WEB4100", "partbook",
                _xmlHelper.ConvertObjectToXmlString<DirectDeliveryBookCCPostBisonContract>(bisonContract, true, true));
            return sendResult;
        }

        /// <summary>
        /// The header and the pallet list are serialized separately and joined as sibling
        /// fragments. The header comes first and the pallets follow, rather than the pallets being
        /// nested inside the header.
        /// </summary>
        public ErpResponseData PostProductionPallets(IList<ProductionPalletPostContract> pallets, ProductionHeaderPostContract head)
        {
            IList<ProductionPalletPostBisonContract> palletBison = 
                pallets.Select(x => new ProductionPalletPostBisonContract(x)).ToList();
            ProductionHeaderPostBisonContract headBison = new ProductionHeaderPostBisonContract(head);
            var xml = this._xmlHelper.ConvertObjectToXmlString<ProductionHeaderPostBisonContract>(headBison, true, false);
            var palletsXml = this._xmlHelper.ConvertListfObjectsToXmlString(palletBison);
            // Plain string concatenation: the request body is the header XML immediately followed
            // by the pallet list XML.
            xml = xml + palletsXml;
            var sendResult = this._sendDataService.PostBodyDataJson("WEB2500", "create", xml);
            return sendResult;
        }

        /// <summary>
        /// Same header-then-pallets layout as PostProductionPallets, posted to WEB2502 instead of
        /// WEB2500.
        /// </summary>
        public ErpResponseData PostPreProduceProductionPallets(IList<PreProduceProductionPalletPostContract> pallets, PreProduceProductionHeaderPostContract head)
        {
            IList<PreProduceProductionPalletPostBisonContract> palletBison =
                pallets.Select(x => new PreProduceProductionPalletPostBisonContract(x)).ToList();
            PreProduceProductionHeaderPostBisonContract headBison = new PreProduceProductionHeaderPostBisonContract(head);
            var xml = this._xmlHelper.ConvertObjectToXmlString<PreProduceProductionHeaderPostBisonContract>(headBison, true, false);
            var palletsXml = this._xmlHelper.ConvertListfObjectsToXmlString(palletBison);
            xml = xml + palletsXml;
            var sendResult = this._sendDataService.PostBodyDataJson("WEB2502", "create", xml);
            return sendResult;
        }

        /// <summary>
        /// Sends all dispatcher rows to WEB8050 "update" in one list payload.
        /// </summary>
        public ErpResponseData PostDispatcherManagementList(IList<DispatcherManagementPostContract> contracts)
        {
            IList<DispatcherManagementPostBisonContract> bisonContracts =
                contracts.Select(x => new DispatcherManagementPostBisonContract(x)).ToList();
            var xml = this._xmlHelper.ConvertListfObjectsToXmlString(bisonContracts);
            var sendResult = this._sendDataService.PostBodyDataJson("WEB8050", "update", xml);
            return sendResult;
        }

        /// <summary>
        /// Vendor-side counterpart of PostDispatcherManagementList; it builds the same list payload
        /// and posts it to WEB8060.
        /// </summary>
        public ErpResponseData PostVendorDispatcherManagementList(IList<VendorDispatcherManagementPostContract> contracts)
        {
            IList<VendorDispatcherManagementPostBisonContract> bisonContracts =
                contracts.Select(x => new VendorDispatcherManagementPostBisonContract(x)).ToList();
            var xml = this._xmlHelper.ConvertListfObjectsToXmlString(bisonContracts);
            var sendResult = this._sendDataService.PostBodyDataJson("WEB8060", "update", xml);
            return sendResult;
        }

        public ErpResponseData PostProductionOrderLineLock(ProductionOrderLineLockContract contract)
        {
            var bisonContract = new ProductionOrderLineLockBisonContract(contract);
            // Shares WEB2500 with PostProductionPallets but uses the action "lock", and sends only
            // the lock contract.
            var sendResult = _sendDataService.PostBodyDataJson("WEB2500", "lock", 
                _xmlHelper.ConvertObjectToXmlString<ProductionOrderLineLockBisonContract>(bisonContract, true, false));
            return sendResult;
        }

        public ErpResponseData PostGalnorenCustomerOrderWithLines(GalnorenCustomerOrderWithLinesPostContract contract)
        {
            var bisonContract = new GalnorenCustomerOrderWithLinesPostBisonContract(contract);
            // Uses WEB8010 but the same response parser as PostCustomerOrderWithLines. The created
            // order number ANR from the reply becomes the Id.
            var sendResult = _sendDataService.PostBodyDataJson("WEB8010", "create",
                _xmlHelper.ConvertObjectToXmlString<GalnorenCustomerOrderWithLinesPostBisonContract>(bisonContract, true, false));
            var result = _erpPostHelper.ConvertToPostCustomerOrdersWithLinesResponseData(sendResult.DataAsString);
            sendResult.Id = result.data.ANR;
            return sendResult;
        }
        
        public ErpResponseData PostCustomerOrderWithLines(CustomerOrderWithLinesPostContract contract)
        {
            var bisonContract = new CustomerOrderWithLinesPostBisonContract(contract);
            // Creates the customer order on WEB8000 and reads its ANR back into the response Id.
            var sendResult = _sendDataService.PostBodyDataJson("WEB8000", "create",
                _xmlHelper.ConvertObjectToXmlString<CustomerOrderWithLinesPostBisonContract>(bisonContract, true, false));
            var result = _erpPostHelper.ConvertToPostCustomerOrdersWithLinesResponseData(sendResult.DataAsString);
            sendResult.Id = result.data.ANR;
            return sendResult;
        }

        public ErpResponseData PostUpdateCustomerOrderWithLines(UpdateCustomerOrderWithLinesPostContract contract)
        {
            var bisonContract = new UpdateCustomerOrderWithLinesPostBisonContract(contract);
            // The update on WEB8030 reads nothing back; callers already hold the order key.
            var sendResult = _sendDataService.PostBodyDataJson("WEB8030", "update",
                _xmlHelper.ConvertObjectToXmlString<UpdateCustomerOrderWithLinesPostBisonContract>(bisonContract, true, false));
            return sendResult;
        }

        public ErpResponseData PostPurchaseLinesForCustomerOrder(PurchaseOrdersToCustomerOrderPostContract contract)
        {
            var bisonContract = new PurchaseOrdersToCustomerOrderPostBisonContract(contract);
            // Posts purchase lines for a customer order to WEB8020 "create" and returns the raw
            // response without reading a key.
            var sendResult = _sendDataService.PostBodyDataJson("WEB8020", "create",
                _xmlHelper.ConvertObjectToXmlString<PurchaseOrdersToCustomerOrderPostBisonContract>(bisonContract, true, false));
            return sendResult;
        }
    }
}
