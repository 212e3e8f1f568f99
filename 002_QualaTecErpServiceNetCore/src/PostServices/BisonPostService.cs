/*
 * Translates ERP operations on label orders, pallets, freight documents, ship addresses and
 * transport orders into requests to an external service reached through the injected
 * ISendDataService. Each method maps its input into a matching Bison contract, serializes it to an
 * XML string with XmlHelper, and sends it with a target code and an action name. The reply comes
 * back as a dynamic object, and its success flag, plus any returned identifier or data, is copied
 * into a ResponseData. The class keeps no state between calls apart from the injected sender, so
 * the methods can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using QualaTec.Erp.Service.BisonContracts.Post.Address;
using QualaTec.Erp.Service.BisonContracts.Post.FreightDocument;
using QualaTec.Erp.Service.BisonContracts.Post.Label;
using QualaTec.Erp.Service.BisonContracts.Post.LabelOrder;
using QualaTec.Erp.Service.BisonContracts.Post.Transport;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.PostServices
{
    /// <summary>
    /// Some targets are posted with PostData and a "WS/"-prefixed name, others with
    /// PostBodyDataJson and a bare name; each method keeps the sender, target and action pairing it
    /// uses, and changing one changes which remote operation runs.
    /// </summary>
    public class BisonPostService : IPostService
    {
        private readonly ISendDataService _bisonSendDataService;
        private readonly int _maxNumOfRows = 5;

        /// <summary>
        /// The sender is stored as given and is used by every method, so it must be non-null before
        /// any call.
        /// </summary>
        public BisonPostService(ISendDataService bisonSendDataService)
        {
            _bisonSendDataService = bisonSendDataService;
        }

        public ResponseData LabelOrderCreate(string vendorId, string articleId, int labelTypeVendor,
            int quantityOfPallets)
        {
            // The caller's arguments are copied one to one into the contract fields, which become
            // the elements of the serialized XML.
            var bisonContract = new LabelOrderCreateBisonContract()
            {
                LNR = vendorId,
                AID = articleId,
                ETY = labelTypeVendor,
                ANTP = quantityOfPallets
            };
            dynamic result = _bisonSendDataService.PostBodyDataJson("WEB3300", "create",
                XmlHelper.ConvertObjectToXmlString(bisonContract));
            // The reply may carry its flag as either Success or success; the capitalized member is
            // preferred when it is non-null, and the lower-case one is read otherwise.
            if (result.Success != null)
            {
                return new ResponseData()
                {
                    Success = result.Success
                };
            }

            else
            {
                return new ResponseData()
                {
                    Success = result.success
                };
            }
        }

        public ResponseData DeleteFreightDocumentLine(DeleteFreightDocumentLineContract deleteContract)
        {
            var bisonContract =
                new DeleteFreightDocumentLineBisonContract(deleteContract);
            // Line deletes and line quantity updates go to the same target, WS/WEB3710, and differ
            // only by the action name "delete" versus "update".
            dynamic result = _bisonSendDataService.PostData("WS/WEB3710", "delete",
                XmlHelper.ConvertObjectToXmlString(bisonContract));

            // Only the lower-case success member is read here, unlike the methods that first check
            // Success.
            return new ResponseData()
            {
                Success = result.success
            };
        }

        public ResponseData UpdateQuantityFreightDocument(UpdateQuantityFreightDocumentContract updateContract)
        {
            var bisonContract =
                new UpdateQuantityFreightDocumentBisonContract(updateContract);
            dynamic result = _bisonSendDataService.PostData("WS/WEB3700", "update",
                XmlHelper.ConvertObjectToXmlString(bisonContract));

            return new ResponseData()
            {
                Success = result.success
            };
        }

        public ResponseData UpdateQuantityFreightDocumentLine(UpdateQuantityFreightDocumentLineContract updateContract)
        {
            var bisonContract =
                new UpdateQuantityFreightDocumentLineBisonContract(updateContract);
            dynamic result = _bisonSendDataService.PostData("WS/WEB3710", "update",
                XmlHelper.ConvertObjectToXmlString(bisonContract));

            return new ResponseData()
            {
                Success = result.success
            };
        }

        public ResponseData UpdateShipAddress(UpdateShipAddressContract updateContract)
        {
            var bisonContract =
                new UpdateShipAddressBisonContract(updateContract);
            // The customer and address ids are appended to the action as extra query parameters,
            // so CustomerId 42 and Id 7 produce the action "update&SLT_KNR=42&SLT_ADID=7"
            // alongside the XML body.
            dynamic result = _bisonSendDataService.PostData("WS/WEB8850", "update&SLT_KNR=" + updateContract.CustomerId +
                                                                         "&SLT_ADID=" + updateContract.Id,
                XmlHelper.ConvertObjectToXmlString(bisonContract));

            return new ResponseData()
            {
                Success = result.success
            };
        }

        public ResponseData InsertShipAddress(InsertShipAddressContract insertContract)
        {
            var bisonContract =
                new InsertShipAddressBisonContract(insertContract);
            // Unlike the update, no address id is sent, because the remote side creates it; only
            // SLT_KNR identifies the customer, so CustomerId 42 gives "create&SLT_KNR=42".
            dynamic result = _bisonSendDataService.PostData("WS/WEB8850", "create&SLT_KNR=" + insertContract.CustomerId,
                XmlHelper.ConvertObjectToXmlString(bisonContract));

            // The new address id is read from data.ADID in the reply and cast to string, so a
            // reply without that member fails here instead of returning a ResponseData.
            return new ResponseData()
            {
                Success = result.success,
                Id = (string)result.data.ADID
            };
        }


        public ResponseData InsertTransportOrder(TransportOrderContract insertContract)
        {
            var bisonContract =
                new TransportOrderBisonContract(insertContract);
            dynamic result = _bisonSendDataService.PostBodyDataJson("WEB8800", "fromweb",
                XmlHelper.ConvertObjectToXmlString(bisonContract));


            // The order number is taken from the first element of the data array, so the reply
            // must hold at least one entry; any further entries are ignored.
            return new ResponseData()
            {
                Success = result.success,
                Id = (string)result.data[0].ANR
            };
        }


        public ResponseData PalletInformationUpdate(PalletInformationUpdateContract updateContract)
        {
            var bisonContract =
                new PalletInformationUpdateBisonContract(updateContract);
            dynamic result = _bisonSendDataService.PostBodyDataJson("WEB3310", "updbar",
                XmlHelper.ConvertObjectToXmlString(bisonContract));

            // Besides the flag, the SSCC from the reply becomes the Id and the whole data object
            // is passed through, so callers can read other returned pallet fields.
            return new ResponseData()
            {
                Success = result.success,
                Id = (string)result.data.SSCC,
                Data = result.data
            };
        }

        public ResponseData LabelOrderSetFetched(IList<int> labelOrderIds)
        {
            // Each id becomes its own contract with only EID set, and all are sent in one request;
            // ids [3, 8] yield two elements with EID 3 and EID 8. An empty list still produces a
            // request built from an empty list.
            IList<LabelOrderSetFetchedBisonContract> contracts = labelOrderIds
                .Select(x => new LabelOrderSetFetchedBisonContract
                    {
                        EID = x
                    }
                )
                .ToList();

            // The list serializer is used instead of the single-object one, so the body holds one
            // element per label order.
            var result =
                _bisonSendDataService.PostBodyDataJson("WEB3300", "fetched1",
                    XmlHelper.ConvertListfObjectsToXmlString(contracts));

            if (result.Success != null)
            {
                return new ResponseData()
                {
                    Success = result.Success
                };
            }

            else
            {
                return new ResponseData()
                {
                    Success = result.success
                };
            }
        }

        public ResponseData LabelOrderSetPrinterFetched(IList<int> labelOrderIds)
        {
            // The contracts are built just as in LabelOrderSetFetched; only the contract type and
            // the action, "fetched2" instead of "fetched1", differ.
            IList<LabelOrderSetPrinterFetchedBisonContract> contracts = labelOrderIds
                .Select(x => new LabelOrderSetPrinterFetchedBisonContract
                    {
                        EID = x
                    }
                )
                .ToList();

            var result =
                _bisonSendDataService.PostBodyDataJson("WEB3300", "fetched2",
                    XmlHelper.ConvertListfObjectsToXmlString(contracts));

            if (result.Success != null)
            {
                return new ResponseData()
                {
                    Success = result.Success
                };
            }

            else
            {
                return new ResponseData()
                {
                    Success = result.success
                };
            }
        }

        public ResponseData LabelOrderSetPrinted(
            IList<LabelOrderSetPrintedContract> labelOrderSetPrintedContracts)
        {
            // Each caller contract is wrapped one to one by the Bison contract's constructor,
            // which does the field mapping, so the output list keeps the input order and length.
            IList<LabelOrderSetPrintedBisonContract> contracts = labelOrderSetPrintedContracts
                .Select(x => new LabelOrderSetPrintedBisonContract(x)
                )
                .ToList();
            var result =
                _bisonSendDataService.PostBodyDataJson("WEB3300", "printed",
                    XmlHelper.ConvertListfObjectsToXmlString(contracts));

            if (result.Success != null)
            {
                return new ResponseData()
                {
                    Success = result.Success
                };
            }

            else
            {
                return new ResponseData()
                {
                    Success = result.success
                };
            }
        }

        public ResponseData ArrangePalletsUpdate(
            IList<ArrangePalletUpdateContract> ssccItems)
        {
            // Each SSCC item maps to one row contract, and all rows are sent together under the
            // "updatrows" action on WEB3320 in one request.
            IList<ArrangePalletUpdateBisonContract> contracts = ssccItems
                .Select(x => new ArrangePalletUpdateBisonContract(x)
                )
                .ToList();

            var result =
                _bisonSendDataService.PostBodyDataJson("WEB3320", "updatrows",
                    XmlHelper.ConvertListfObjectsToXmlString(contracts));

            if (result.Success != null)
            {
                return new ResponseData()
                {
                    Success = result.Success
                };
            }

            else
            {
                return new ResponseData()
                {
                    Success = result.success
                };
            }
        }

        public ResponseData UpdateLabelOrder(int labelOrderId, bool labelOrderHasBeenFetched,
            bool labelOrderBeenSentToPrinter)
        {
            // Both flags are always sent, so a call sets GET1 and GET2 to the given values rather
            // than changing only one of them.
            var contract = new LabelOrderUpdateBisonContract()
            {
                EID = labelOrderId,
                GET1 = labelOrderHasBeenFetched,
                GET2 = labelOrderBeenSentToPrinter
            };

            // The single contract is wrapped in a one-element list so it is serialized by the list
            // serializer, like the other WEB3300 actions that take several label orders.
            var contracts = new List<LabelOrderUpdateBisonContract>() {contract};

            var result =
                _bisonSendDataService.PostBodyDataJson("WEB3300", "update",
                    XmlHelper.ConvertListfObjectsToXmlString(contracts));

            if (result.Success != null)
            {
                return new ResponseData()
                {
                    Success = result.Success
                };
            }

            else
            {
                return new ResponseData()
                {
                    Success = result.success
                };
            }
        }

        public ResponseData DeliverFreightDocument(DeliverFreightDocumentContract contract)
        {
            var bisonContract =
                new DeliverFreightBisonDocumentContract(contract);
            // The delivery is sent as the "scan" action on WEB7100, and only the success flag is
            // taken from the reply.
            dynamic result = _bisonSendDataService.PostBodyDataJson("WEB7100", "scan",
                XmlHelper.ConvertObjectToXmlString(bisonContract));
            if (result.Success != null)
            {
                return new ResponseData()
                {
                    Success = result.Success
                };
            }

            else
            {
                return new ResponseData()
                {
                    Success = result.success
                };
            }
        }

        public ResponseData DeleteProducedPallet(ProducePalletDeleteContract contract)
        {
            var bisonContract =
                new ProducePalletDeleteBisonContract(contract);
            // The pallet deletion uses target WEB3311, separate from the WEB3310 used to update
            // pallet information, with the action "bort"; only the success flag is read back.
            dynamic result = _bisonSendDataService.PostBodyDataJson("WEB3311", "bort",
                XmlHelper.ConvertObjectToXmlString(bisonContract));

            if (result.Success != null)
            {
                return new ResponseData()
                {
                    Success = result.Success
                };
            }

            else
            {
                return new ResponseData()
                {
                    Success = result.success
                };
            }
        }
    }
}
