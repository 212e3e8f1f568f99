/*
 * Translates requests for label orders, pallets, freight documents, ship addresses and transport
 * orders into Bison contracts and posts them through one injected send service. Every method
 * follows the same path: it builds a Bison contract, or a list of them, from its inputs,
 * serializes that to an XML string with XmlHelper, posts it with a resource name and an action
 * string, and maps the reply onto a ResponseData. The calls are independent of one another, and
 * the only shared state is the send service passed to the constructor. Label, pallet, transport
 * and delivery calls go through PostBodyDataJson on bare resource names, while freight-document
 * and address calls use PostData with "WS/"-prefixed names.
 */
using System.Collections.Generic;
using System.Linq;
using QualaTec.Erp.Service.BisonContracts.Post.FreightDocument;
using QualaTec.Erp.Service.BisonContracts.Post.LabelOrder;
using QualaTec.Erp.Service.Helpers;
using DeleteFreightDocumentLineContract = QualaTec.Erp.Service.BisonContracts.Post.FreightDocument.DeleteFreightDocumentLineContract;

namespace QualaTec.Erp.Service.PostServices
{
    /// <summary>
    /// Implements IPostService and holds no per-call state, so each method's result depends only on
    /// its arguments and on the send service's reply.
    /// </summary>
    public class BisonPostService : IPostService
    {

        /// <summary>
        /// Every request in the class goes through this one service. It is set once in the
        /// constructor and never replaced.
        /// </summary>
        private readonly ISendDataService _bisonSendDataService;

        private readonly int _maxNumOfRows = 5;

        /// <summary>
        /// The service is stored as given and is not checked for null here, so a missing service
        /// only shows up when a method first posts.
        /// </summary>
        public BisonPostService(ISendDataService bisonSendDataService)
        {
            _bisonSendDataService = bisonSendDataService;
        }

        public ResponseData LabelOrderCreate(string vendorId, string articleId, int labelTypeVendor, int quantityOfPallets)
        {
            var labelOrderBisonContract = new BisonContracts.Post.LabelOrder.LabelOrderCreateBisonContract()
            {
                LNR = vendorId,
                AID = articleId,
                ETY = labelTypeVendor,
                ANTP = quantityOfPallets,
            };
            // The contract is serialized as a single object, not a list, and posted to WEB3300
            // with the "create" action. The other label-order methods reuse WEB3300 with different
            // actions.
            var response = _bisonSendDataService.PostBodyDataJson("WEB3300", "create", XmlHelper.ConvertObjectToXmlString(labelOrderBisonContract));

            // The reply can carry its success flag as "Success" or as "success". The capitalized
            // value is used whenever it is not null, and otherwise the lowercase one is returned.
            // The same fallback appears in every PostBodyDataJson method below.
            if (response.Success == null)
            {
                return new ResponseData()
                {
                    Success = response.success,
                };
            }
            else
            {
                return new ResponseData()
                {
                    Success = response.Success,
                };
            }
        }

        public ResponseData DeleteFreightDocumentLine(DeleteFreightDocumentLineContract deleteContract)
        {
            // The incoming contract is converted by the Bison contract's constructor, so the field
            // mapping lives there and not in this method.
            var freightDeleteBisonContract = new DeleteFreightDocumentLineBisonContract(deleteContract);
            
            // This uses PostData rather than PostBodyDataJson, and only the lowercase success flag
            // is read from the reply. WS/WEB3710 is shared with UpdateQuantityFreightDocumentLine,
            // which differs only by the "update" action.
            var response = _bisonSendDataService.PostData("WS/WEB3710", "delete", XmlHelper.ConvertObjectToXmlString(freightDeleteBisonContract));

            var responseData = new ResponseData()
            {
                Success = response.success
            };
            
            return responseData;
        }

        public ResponseData UpdateQuantityFreightDocument(UpdateQuantityFreightDocumentContract updateContract)
        {
            var freightUpdateBisonContract = new UpdateQuantityFreightDocumentBisonContract(updateContract);
            
            // Document-level quantity updates go to WS/WEB3700, whereas line-level updates go to
            // WS/WEB3710.
            var response = _bisonSendDataService.PostData("WS/WEB3700", "update", XmlHelper.ConvertObjectToXmlString(freightUpdateBisonContract));

            var responseData = new ResponseData()
            {
                Success = response.success
            };

            return responseData;
        }

        public ResponseData UpdateQuantityFreightDocumentLine(UpdateQuantityFreightDocumentLineContract updateContract)
        {
            var freightUpdateBisonContract = new UpdateQuantityFreightDocumentLineBisonContract(updateContract);

            var response = _bisonSendDataService.PostData("WS/WEB3710", "update", XmlHelper.ConvertObjectToXmlString(freightUpdateBisonContract));

            var responseData = new ResponseData()
            {
                Success = response.success
            };

            return responseData;
        }

        /// <summary>
        /// This service is used for updating order "Kund" order addresses "Best" orders addresses do not get updated
        /// </summary>
        public ResponseData UpdateShipAddress(BisonContracts.Post.Address.UpdateShipAddressContract updateContract)
        {

            var bisonUpdateContract  = new BisonContracts.Post.Address.UpdateShipAddressBisonContract(updateContract);
            
            // The customer and address ids are appended to the action as extra query parameters.
            // For CustomerId 42 and Id 7 the action becomes "update&SLT_KNR=42&SLT_ADID=7".
            var response = _bisonSendDataService.PostData("WS/WEB8850", "update&SLT_KNR=" + updateContract.CustomerId + "&SLT_ADID=" + updateContract.Id, XmlHelper.ConvertObjectToXmlString(bisonUpdateContract));

            var responseData = new ResponseData()
            {
                Success = response.success
            };

            return responseData;

        }

        public ResponseData InsertShipAddress(BisonContracts.Post.Address.InsertShipAddressContract insertContract)
        {
            
            var bisonInsertContract = new BisonContracts.Post.Address.InsertShipAddressBisonContract(insertContract);

            // Creation posts to the same resource as the update but passes only the customer id.
            // The address id comes back in the reply instead.
            var response = _bisonSendDataService.PostData("WS/WEB8850", "create&SLT_KNR=" + insertContract.CustomerId, XmlHelper.ConvertObjectToXmlString(bisonInsertContract));

            // Id is taken from ADID in the returned data, which gives the caller the identifier of
            // the created address.
            var responseData = new ResponseData()
            {
                Success = response.success,
                Id = response.data.ADID
            };

            return responseData;
        }

        public ResponseData InsertTransportOrder(BisonContracts.Post.Transport.TransportOrderContract insertContract)
        {
            var bisonInsertContract = new BisonContracts.Post.Transport.TransportOrderBisonContract(insertContract);

            var response = _bisonSendDataService.PostBodyDataJson("WEB8800", "fromweb", XmlHelper.ConvertObjectToXmlString(bisonInsertContract));

            // The new order's id is the ANR of the first entry in the returned data, and any later
            // entries are not read.
            var responseData = new ResponseData()
            {
                Success = response.success,
                Id = response.data[0].ANR
            };
            
            return responseData;
        }

        public ResponseData PalletInformationUpdate(BisonContracts.Post.Label.PalletInformationUpdateContract updateContract)
        {
            var bisonUpdateContract = new BisonContracts.Post.Label.PalletInformationUpdateBisonContract(updateContract);

            var response = _bisonSendDataService.PostBodyDataJson("WEB3310", "updbar", XmlHelper.ConvertObjectToXmlString(bisonUpdateContract));

            // Both the SSCC and the whole returned data object are passed back, so callers can
            // read further fields of the reply from Data.
            var responseData = new ResponseData()
            {
                Success = response.success,
                Id = response.data.SSCC,
                Data = response.data
            };
            
            return responseData;
            
        }

        /// <summary>
        /// Use to call labels ordered to the printer most frequent
        /// </summary>
        public ResponseData LabelOrderSetFetched(IList<int> labelOrderIds)
        {
            // Each id becomes one contract with only EID set. Duplicate ids produce duplicate
            // entries, and an empty list is still posted because nothing here checks its length.
            IList<LabelOrderSetFetchedBisonContract> labels = labelOrderIds.Select(x => new LabelOrderSetFetchedBisonContract()
            {
                EID = x
            }).ToList();
            
            var xml = XmlHelper.ConvertListfObjectsToXmlString(labels);

            // This posts to the same resource as LabelOrderCreate, with the action "fetched1".
            // LabelOrderSetPrinterFetched differs only in its contract type and in the "fetched2"
            // action.
            var result = _bisonSendDataService.PostBodyDataJson("WEB3300", "fetched1", xml);

            if (result.Success == null)
            {
                return new ResponseData()
                {
                    Success = result.success,
                };
            }
            else
            {
                return new ResponseData()
                {
                    Success = result.Success
                };
            }
        }

        /// <summary>
        /// Used to set labels that have been sent to desired printer
        /// </summary>
        public ResponseData LabelOrderSetPrinterFetched(IList<int> labelOrderIds)
        {
            // Each id is mapped one-to-one into a contract carrying only EID, keeping the input
            // order.
            IList<LabelOrderSetPrinterFetchedBisonContract> labels = labelOrderIds.Select(x => new LabelOrderSetPrinterFetchedBisonContract()
            {
                EID = x
            }).ToList();

            var xml = XmlHelper.ConvertListfObjectsToXmlString(labels);

            var result = _bisonSendDataService.PostBodyDataJson("WEB3300", "fetched2", xml);

            if (result.Success == null)
            {
                return new ResponseData()
                {
                    Success = result.success
                };
            }
            else
            {
                return new ResponseData()
                {
                    Success = result.Success
                };
            }
        }

        /// <summary>
        /// Used for confirming that a label is printed
        /// </summary>
        public ResponseData LabelOrderSetPrinted(IList<LabelOrderSetPrintedContract> labelOrderSetPrintedContracts)
        {
            // Each printed contract is converted one-to-one by the Bison contract's constructor,
            // and the input order is kept in the list.
            IList<LabelOrderSetPrintedBisonContract> labels = labelOrderSetPrintedContracts.Select(x => new LabelOrderSetPrintedBisonContract(x)).ToList();

            var xml = XmlHelper.ConvertListfObjectsToXmlString(labels);

            var result = _bisonSendDataService.PostBodyDataJson("WEB3300", "printed", xml);
            
            if (result.Success == null)
            {
                return new ResponseData()
                {
                    Success = result.success,
                };
            }
            else
            {
                return new ResponseData()
                {
                    Success = result.Success,
                };
            }
        }

        public ResponseData ArrangePalletsUpdate(IList<BisonContracts.Post.Label.ArrangePalletUpdateContract> ssccItems)
        {
            // One Bison contract is built per SSCC item, and the whole batch goes out as a single
            // post to WEB3320 with the "updatrows" action.
            var bisonSsccItems = ssccItems.Select(x => new BisonContracts.Post.Label.ArrangePalletUpdateBisonContract(x)).ToList();


            var xmlString = XmlHelper.ConvertListfObjectsToXmlString(bisonSsccItems);

            var response = _bisonSendDataService.PostBodyDataJson("WEB3320", "updatrows", xmlString);

            if (response.Success == null)
            {
                return new ResponseData()
                {
                    Success = response.success
                };
            }
            else
            {
                return new ResponseData()
                {
                    Success = response.Success
                };
            }

        }

        /// <summary>
        /// For single label update EID (Entry ID)
        /// </summary>
        public ResponseData UpdateLabelOrder(int labelOrderId, bool labelOrderHasBeenFetched, bool labelOrderBeenSentToPrinter)
        {
            
            // GET1 and GET2 carry the fetched and sent-to-printer flags, so one call can set or
            // clear both at once. For example, (5, true, false) sends EID 5 with GET1 true and
            // GET2 false.
            var labelOrder = new LabelOrderUpdateBisonContract()
            {
                EID = labelOrderId,
                GET1 = labelOrderHasBeenFetched,
                GET2 = labelOrderBeenSentToPrinter
            };

            // The single order is wrapped in a one-element list so it goes through the list
            // serializer, the same shape the other WEB3300 list calls send.
            var labelOrders = new List<LabelOrderUpdateBisonContract>() {labelOrder};

            var xml = XmlHelper.ConvertListfObjectsToXmlString(labelOrders);
            
            var response = _bisonSendDataService.PostBodyDataJson("WEB3300", "update", xml);

            if (response.Success == null)
            {
                return new ResponseData()
                {
                    Success = response.success,
                };
            }
            else
            {
                return new ResponseData()
                {
                    Success = response.Success,
                };
            }
        }

        public ResponseData DeliverFreightDocument(DeliverFreightDocumentContract contract)
        {
            var deliverBisonContract = new DeliverFreightBisonDocumentContract(contract);

            // The delivery is posted to WEB7100 with the "scan" action as a single serialized
            // object, not a list.
            var response = _bisonSendDataService.PostBodyDataJson("WEB7100", "scan", XmlHelper.ConvertObjectToXmlString(deliverBisonContract));

            if (response.Success == null)
            {
                return new ResponseData()
                {
                    Success = response.success
                };
            }
            else
            {
                return new ResponseData()
                {
                    Success = response.Success
                };
            }
        }

        public ResponseData DeleteProducedPallet(BisonContracts.Post.Label.ProducePalletDeleteContract contract)
        {
            var deleteBisonContract = new BisonContracts.Post.Label.ProducePalletDeleteBisonContract(contract);

            // Deletion of a produced pallet goes to WEB3311 with the "bort" action. The result
            // carries only the success flag, with no id or data.
            var response = _bisonSendDataService.PostBodyDataJson("WEB3311", "bort", XmlHelper.ConvertObjectToXmlString(deleteBisonContract));

            if (response.Success == null)
            {
                return new ResponseData()
                {
                    Success = response.success
                };
            }
            else
            {
                return new ResponseData()
                {
                    Success = response.Success
                };
            }
        }
    }
}
