/*
 * Implements the post service against in-memory lists held by a SharedTestMemory passed to the
 * constructor, so any other component given the same instance sees every write. Each method finds
 * records by id, line number, batch or SSCC, then updates them, appends new records or only logs
 * the request, and reports the outcome through ResponseData. Missing records are handled in three
 * ways: the label-order methods throw, most update methods return Success false, and
 * PalletInformationUpdate still succeeds. Records created by one call feed later ones; for
 * example, ship addresses inserted here are what InsertTransportOrder looks up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.BisonContracts.Fetch.Address;
using QualaTec.Erp.Service.BisonContracts.Fetch.Freight;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.BisonContracts.Fetch.TransportPortal;
using QualaTec.Erp.Service.BisonContracts.Post.Address;
using QualaTec.Erp.Service.BisonContracts.Post.FreightDocument;
using QualaTec.Erp.Service.BisonContracts.Post.Label;
using QualaTec.Erp.Service.BisonContracts.Post.LabelOrder;
using QualaTec.Erp.Service.BisonContracts.Post.Transport;
using QualaTec.Erp.Service.TestData;
using QualaTec.Erp.Service.TestData.BaseRegister;
using QualaTec.Erp.Service.TestData.Internal;

namespace QualaTec.Erp.Service.PostServices
{
    public class TestPostService : IPostService
    {
        /// <summary>
        /// This is the only state the service uses. It is never replaced, and every list is read
        /// and changed in place.
        /// </summary>
        private readonly SharedTestMemory _sharedTestMemory;

        public TestPostService(SharedTestMemory sharedTestMemory)
        {
            _sharedTestMemory = sharedTestMemory;
        }

        /// <summary>
        /// Only logs the request in InternalLabelOrdersCreated and adds no LabelOrderContract. The
        /// Id is the log's count after the add, so on an empty log the first call returns "1" and
        /// the next returns "2".
        /// </summary>
        public ResponseData LabelOrderCreate(string vendorId, string articleId, int labelTypeVendor, int quantityOfPallets)
        {
            _sharedTestMemory.InternalLabelOrdersCreated.Add(new TestInternalLabelOrderCreated
                                                                 {
                                                                     ArticleId = articleId, VendorId = vendorId, LabelTypeVendor = labelTypeVendor,
                                                                     QuantityOfPallets = quantityOfPallets
                                                                 });

            return new ResponseData { Id = _sharedTestMemory.InternalLabelOrdersCreated.Count.ToString(), Success = true };
        }

        public ResponseData LabelOrderSetFetched(IList<int> labelIds)
        {
            // Orders are updated one by one, so when an unknown id throws, orders earlier in the
            // list keep the flag already set. An empty list changes nothing and succeeds.
            foreach (int labelId in labelIds)
            {
                // Each id is found by a first-match search over LabelOrders, so a repeated id in
                // the input just sets the same flag again.
                LabelOrderContract labelOrder = _sharedTestMemory.LabelOrders.FirstOrDefault(x => x.Id == labelId);
                if (labelOrder != null)
                {
                    labelOrder.IsFetched = true;
                }
                else
                {
                    throw new Exception("Failed to set fetched flag since Label Order not exists!");
                }
            }
            return new ResponseData { Id = string.Empty, Success = true };
        }

        public ResponseData LabelOrderSetPrinterFetched(IList<int> labelIds)
        {
            // This is the same walk as LabelOrderSetFetched but sets IsFetched2, with the same
            // partial update when an id is unknown.
            foreach (int labelId in labelIds)
            {
                LabelOrderContract labelOrder = _sharedTestMemory.LabelOrders.FirstOrDefault(x => x.Id == labelId);
                if (labelOrder != null)
                {
                    labelOrder.IsFetched2 = true;
                }
                else
                {
                    throw new Exception("Failed to set printed flag since Label Order not exists!");
                }
            }

            return new ResponseData { Id = string.Empty, Success = true };
        }

        public ResponseData LabelOrderSetPrinted(IList<LabelOrderSetPrintedContract> labelOrderSetPrintedContracts)
        {
            // Appends one log entry per contract without checking that a label order with that Id
            // exists, so repeated calls add duplicates.
            foreach (var labelOrderSetPrintedContract in labelOrderSetPrintedContracts)
            {
                _sharedTestMemory.InternalLabelOrdersPrinted.Add(new TestInternalLabelOrderPrinted
                                                                     {
                                                                         Id = labelOrderSetPrintedContract.Id, BatchNumber = labelOrderSetPrintedContract.BatchNumber, 
                                                                         NumberLabels = labelOrderSetPrintedContract.NumberLabels,
                                                                         CountryOfOrigin = labelOrderSetPrintedContract.CountryOfOrigin, 
                                                                         PrintedDate = labelOrderSetPrintedContract.PrintedDate, 
                                                                         PackedDate = labelOrderSetPrintedContract.PackedDate, 
                                                                         BestBeforeDate = labelOrderSetPrintedContract.BestBeforeDate, 
                                                                         PotatoSortCode = labelOrderSetPrintedContract.PotatoSortCode, 
                                                                         Barcode = labelOrderSetPrintedContract.Barcode, 
                                                                         GrowingNumber = labelOrderSetPrintedContract.GrowingNumber
                                                                     });
            }

            return new ResponseData { Id = string.Empty, Success = true };
        }

        /// <summary>
        /// Unlike the list methods, both flags are assigned straight from the arguments, so passing
        /// false clears a flag that was already set.
        /// </summary>
        public ResponseData UpdateLabelOrder(int labelId, bool labelOrderHasBeenFetched, bool labelOrderBeenSentToPrinter)
        {
            LabelOrderContract labelOrder = _sharedTestMemory.LabelOrders.FirstOrDefault(x => x.Id == labelId);
            if (labelOrder != null)
            {
                labelOrder.IsFetched = labelOrderHasBeenFetched;
                labelOrder.IsFetched2 = labelOrderBeenSentToPrinter;
            }
            else
            {
                throw new Exception("Failed to set fetched/printed flag since Label Order not exists!");
            }
            return new ResponseData { Id = string.Empty, Success = true };
        }

        /// <summary>
        /// Touches no memory and always reports success with no Id.
        /// </summary>
        public ResponseData DeliverFreightDocument(DeliverFreightDocumentContract contract)
        {
            return new ResponseData { Success = true };
        }

        public ResponseData DeleteFreightDocumentLine(DeleteFreightDocumentLineContract deleteContract)
        {
            // Matches on LineNo alone and removes only the first line with that number. Success
            // tells whether such a line was found.
            var freightDocLine = _sharedTestMemory.FreightDocumentLines.FirstOrDefault(x => x.LineNo == deleteContract.LineNumber);
            if (freightDocLine != null)
            {
                _sharedTestMemory.FreightDocumentLines.Remove(freightDocLine);
            }
            return new ResponseData { Success = freightDocLine != null };
        }

        public ResponseData UpdateQuantityFreightDocumentLine(UpdateQuantityFreightDocumentLineContract contract)
        {
            // Only OrderQuantity changes. An unknown line number gives Success false and alters
            // nothing.
            var freightDocLine = _sharedTestMemory.FreightDocumentLines.FirstOrDefault(x => x.LineNo == contract.LineNumber);
            if (freightDocLine != null)
            {
                freightDocLine.OrderQuantity = contract.LineQuantity;

                return new ResponseData { Success = true, Id = "" };
            }
            return new ResponseData { Success = false, Id = "" };
        }
        public ResponseData UpdateQuantityFreightDocument(UpdateQuantityFreightDocumentContract contract)
        {
            // The document is found by FreightDocumentNumber, and its three pallet counts are
            // overwritten together.
            var freightDoc = _sharedTestMemory.FreightDocuments.FirstOrDefault(x => x.FreightDocumentNumber == contract.DocumentNumber);
            if (freightDoc != null)
            {
                freightDoc.QtyEURPallets = contract.QtyEurPallets;
                freightDoc.QtyGreyPlasticPallets = contract.QtyGreyPlasticPallets;
                freightDoc.QtyPalletsOnTruck = contract.QtyPalletsOnTruck;

                return new ResponseData { Success = true, Id = "" };
            }
            return new ResponseData { Success = false, Id = "" };
        }

        public ResponseData UpdateShipAddress(UpdateShipAddressContract contract)
        {
            // Every address field is replaced from the contract, including with null or empty
            // values, and CustomerId is written to CustomerNo.
            var shippingAddress = _sharedTestMemory.ShipAddresses.FirstOrDefault(x => x.Id == contract.Id);
            if (shippingAddress != null)
            {
                shippingAddress.Name = contract.Name;
                shippingAddress.City = contract.City;
                shippingAddress.Address2 = contract.Address2;
                shippingAddress.PostCode = contract.PostCode;
                shippingAddress.Contact = contract.Contact;
                shippingAddress.Phone = contract.Phone;
                shippingAddress.Address = contract.Address;
                shippingAddress.CustomerNo = contract.CustomerId;
                // The echoed Id is the contract's own, so callers get back the id they sent.
                return new ResponseData { Success = true, Id = contract.Id };
            }

            return new ResponseData { Success = false };
        }

        public ResponseData InsertShipAddress(InsertShipAddressContract contract)
        {
            // A new Guid string becomes the address Id. It is returned so the caller can pass it
            // as FromAddressCode or ToAddressCode to InsertTransportOrder.
            var newId = Guid.NewGuid().ToString();
            _sharedTestMemory.ShipAddresses.Add(new ShipAddressContract(true)
                                                    {
                                                        Name = contract.Name, 
                                                        Id = newId, 
                                                        City = contract.City,
                                                        Address2 = contract.Address2, 
                                                        PostCode = contract.PostCode, 
                                                        Contact = contract.Contact, 
                                                        Phone = contract.Phone,
                                                        Address = contract.Address,
                                                        CustomerNo = contract.CustomerId
                                                    });
            return new ResponseData { Success = true, Id = newId };
        }

        public ResponseData InsertTransportOrder(TransportOrderContract insertContract)
        {
            var fromAddress = _sharedTestMemory.ShipAddresses.FirstOrDefault(x => x.Id == insertContract.FromAddressCode);
            var toAddress = _sharedTestMemory.ShipAddresses.FirstOrDefault(x => x.Id == insertContract.ToAddressCode);
            // Both codes must match ShipAddresses ids. If either is missing, nothing is stored and
            // the call fails with an empty Id.
            if (fromAddress == null || toAddress == null)
            {
                return new ResponseData { Success = false, Id = "" };
            }

            // The stored order combines request values and the two addresses with fixed test
            // values. The article and vendor come from the test data sets, and LineNo, EntryId,
            // OrderId and WebOrderId are constants, so several inserted orders share those values.
            _sharedTestMemory.OrderOngoings.Add(new OrderOngoingContract(true)
                                                    {
                                                        Quantity = insertContract.OrderQuantity,
                                                        Description = TestArticles.TestArticleContractRutaBaga.Name,
                                                        LineNo = 10000,
                                                        Article = TestArticles.TestArticleContractRutaBaga.Id,
                                                        OrderQuantity = insertContract.OrderQuantity,
                                                        DeliveryDate = insertContract.ToDate,
                                                        QuantityPallets = insertContract.QuantityPallets,
                                                        LineComment = "Test comment",
                                                        ToName = toAddress.Name,
                                                        DeliveryTime = insertContract.ToTime,
                                                        EntryId = 1,
                                                        FromAddress = fromAddress.Address,
                                                        FromAddress2 = fromAddress.Address2,
                                                        FromAddressId = fromAddress.Id,
                                                        FromCity = fromAddress.City,
                                                        FromName = fromAddress.Name,
                                                        FromPostCode = fromAddress.PostCode,
                                                        NewLine = 1,
                                                        OrderId = "1234",
                                                        OrderType = 0,
                                                        ReferenceId = insertContract.ExternalDocumentNo,
                                                        ShippingTime = insertContract.ToTime.ToString(),
                                                        SourceId = TestVendors.TestVendorSolrilia.Id,
                                                        SourceName = TestVendors.TestVendorSolrilia.Name,
                                                        SourceType = 0,
                                                        ToAddress = toAddress.Address,
                                                        ToAddress2 = toAddress.Address2,
                                                        ToAddressId = toAddress.Id,
                                                        ToCity = toAddress.City,
                                                        ToPostCode = toAddress.PostCode,
                                                        WebOrderId = "1234"
                                                    });

            // The returned Id is a fresh Guid with a prefix and is not saved on the stored order,
            // whose OrderId stays "1234".
            return new ResponseData { Success = true, Id = "CUSTOMTESTID_" + Guid.NewGuid().ToString() };
        }

        public ResponseData PalletInformationUpdate(PalletInformationUpdateContract updateContract)
        {
            // Only the first pallet information with the batch number is used. With no match, no
            // pallet is added, yet the call below still succeeds. With a match, First throws
            // InvalidOperationException when no article in memory has that ArticleId.
            var palletInfo = _sharedTestMemory.PalletInformations.FirstOrDefault(x => x.BatchNumber == updateContract.BatchNumber);

            if (palletInfo != null)
            {
                // Each matched call adds a pallet in Storage status with the same fixed SSCC, so
                // pallets from several calls cannot be told apart by SSCC. NetWeight takes the
                // gross weight, and AverageWeight divides it by Quantity, so 500 over 20 gives 25.
                _sharedTestMemory.ProducePallets.Add(new ProducePalletContract(true)
                                                         {
                                                             ArticleId = palletInfo.ArticleId, Quantity = updateContract.Quantity,
                                                             Status = ProducePalletStatus.Storage, 
                                                             ArticleDescription = palletInfo.ArticleDescription,
                                                             CultivationRound = updateContract.CultivationRound, ProductionDate = DateTime.Now,
                                                             NetWeight = updateContract.GrossWeight, SSCC = "001234567890123410123123",
                                                             FreightDocumentNr = "", RemovedCause = "", Batch = updateContract.BatchNumber, 
                                                             Culture = _sharedTestMemory.Articles.First(x => x.Id == palletInfo.ArticleId).CultureId,
                                                             DeliveryDate = null,
                                                             PalletType = "", IsReturnPallet = false, AverageWeight = updateContract.GrossWeight / updateContract.Quantity,
                                                         });
            }

            dynamic additionalFields = new System.Dynamic.ExpandoObject();
            // NTV is the gross weight less 10 for weight items and 0 otherwise, so 510 gives 500.
            // The Id returned is always the same fixed value.
            additionalFields.NTV = updateContract.IsWeightItem ? updateContract.GrossWeight - 10 : 0;
            return new ResponseData { Success = true, Id = "123456789012345678", Data = additionalFields };
        }

        public ResponseData ArrangePalletsUpdate(IList<ArrangePalletUpdateContract> ssccItems)
        {
            // The pallets are copied with ToList, and the pallet objects are changed in place.
            // Every pallet whose SSCC equals any item's Sscc becomes Delivered, and items with
            // unknown SSCCs are ignored. Since pallets from PalletInformationUpdate share one
            // SSCC, a single item marks all of them.
            var allPallets = _sharedTestMemory.ProducePallets.ToList();
            foreach (var item in allPallets)
            {
                if (ssccItems.Any(x => x.Sscc == item.SSCC))
                {
                    item.Status = ProducePalletStatus.Delivered;
                }
            }

            return new ResponseData { Success = true };
        }

        public ResponseData DeleteProducedPallet(ProducePalletDeleteContract contract)
        {
            // A non-empty SSCC selects single-pallet mode; otherwise the contract's date range is
            // used. Pallets are only marked Removed and stay in the list, and in single mode only
            // the first pallet with that SSCC is marked.
            if (!string.IsNullOrEmpty(contract.SSCC))
            {
                var palletToMarkWithStatus = _sharedTestMemory.ProducePallets.FirstOrDefault(x => x.SSCC == contract.SSCC);
                if (palletToMarkWithStatus != null)
                {
                    // The reason lookup runs before Status is set, so when First throws because no
                    // reason has ReasonId, the pallet is left unchanged.
                    palletToMarkWithStatus.RemovedCause = _sharedTestMemory.DeleteProducedPalletsReasons.First(x => x.Id == contract.ReasonId).Reason;
                    palletToMarkWithStatus.Status = ProducePalletStatus.Removed;
                    return new ResponseData { Success = true };
                }
                else
                {
                    return new ResponseData { Success = false };
                }
            }

            // The range is inclusive at both ends. The reason is looked up once per pallet, so an
            // unknown ReasonId throws only when at least one pallet is in range, and an empty
            // range still succeeds.
            var palletsInTimeSpan = _sharedTestMemory.ProducePallets.Where(x => x.ProductionDate >= contract.FromDate && x.ProductionDate <= contract.ToDate).ToList();
            foreach (var pallet in palletsInTimeSpan)
            {
                pallet.RemovedCause = _sharedTestMemory.DeleteProducedPalletsReasons.First(x => x.Id == contract.ReasonId).Reason;
                pallet.Status = ProducePalletStatus.Removed;
            }

            return new ResponseData { Success = true };
        }
    }
}
