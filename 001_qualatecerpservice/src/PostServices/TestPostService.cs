/*
 * Stands in for the ERP post service by applying each call to the lists held in one
 * SharedTestMemory. Any other code reading that same instance therefore sees the change. Many
 * methods find their target with FirstOrDefault on a key from the contract. Where that lookup
 * misses, the label order methods throw, several others return Success = false, and
 * PalletInformationUpdate still succeeds. Returned Ids vary by method: a running count, new GUIDs,
 * echoed contract ids, fixed strings or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Dynamic;
using System.Runtime.CompilerServices;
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
        /// Mutated in place, so any other code holding the same instance sees each change.
        /// </summary>
        private readonly SharedTestMemory _sharedTestMemory;

        public TestPostService(SharedTestMemory sharedTestMemory)
        {
            _sharedTestMemory = sharedTestMemory;
        }
        /// <summary>
        /// The returned Id is the list's count after the add, so the first call on a fresh memory
        /// gives "1" and the second "2".
        /// </summary>
        public ResponseData LabelOrderCreate(string vendorId, string articleId, int labelTypeVendor,
            int quantityOfPallets)
        {
            _sharedTestMemory.InternalLabelOrdersCreated.Add(new TestInternalLabelOrderCreated
            {
                ArticleId = articleId,
                VendorId = vendorId,
                LabelTypeVendor = labelTypeVendor,
                QuantityOfPallets = quantityOfPallets
            });

            return new ResponseData {Id = _sharedTestMemory.InternalLabelOrdersCreated.Count.ToString(), Success = true};
        }

        /// <summary>
        /// Flags are set one by one without rollback: an unknown id throws, but ids earlier in the
        /// list stay marked as fetched; an empty list just succeeds.
        /// </summary>
        public ResponseData LabelOrderSetFetched(IList<int> labelIds)
        {
            foreach (var labelId in labelIds)
            {
                var labelOrder = _sharedTestMemory.LabelOrders.FirstOrDefault(x => x.Id == labelId);
                if (labelOrder != null)
                    labelOrder.IsFetched = true;
                else
                    throw new Exception("Failed to set fetched flag since Label Order not exists!");
            }

            return new ResponseData {Id = string.Empty, Success = true};
        }

        /// <summary>
        /// Sets IsFetched2 with the same per-id, no-rollback behaviour as LabelOrderSetFetched.
        /// </summary>
        public ResponseData LabelOrderSetPrinterFetched(IList<int> labelIds)
        {
            foreach (var labelId in labelIds)
            {
                var labelOrder = _sharedTestMemory.LabelOrders.FirstOrDefault(x => x.Id == labelId);
                if (labelOrder != null)
                    labelOrder.IsFetched2 = true;
                else
                    throw new Exception("Failed to set printed flag since Label Order not exists!");
            }

            return new ResponseData {Id = string.Empty, Success = true};
        }

        /// <summary>
        /// Only records each contract as a new printed entry; LabelOrders is neither checked nor
        /// changed, and repeating a call appends duplicates.
        /// </summary>
        public ResponseData LabelOrderSetPrinted(IList<LabelOrderSetPrintedContract> labelOrderSetPrintedContracts)
        {
            foreach (var labelOrderSetPrintedContract in labelOrderSetPrintedContracts)
            {
                _sharedTestMemory.InternalLabelOrdersPrinted.Add(new TestInternalLabelOrderPrinted
                {
                    Id = labelOrderSetPrintedContract.Id,
                    BatchNumber = labelOrderSetPrintedContract.BatchNumber,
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

            return new ResponseData {Id = string.Empty, Success = true};
        }

        /// <summary>
        /// Both flags are overwritten with the given values, so passing false clears a flag that
        /// was set earlier.
        /// </summary>
        public ResponseData UpdateLabelOrder(int labelId, bool labelOrderHasBeenFetched,
            bool labelOrderBeenSentToPrinter)
        {
            var labelOrder = _sharedTestMemory.LabelOrders.FirstOrDefault(x => x.Id == labelId);
            if (labelOrder != null)
            {
                labelOrder.IsFetched = labelOrderHasBeenFetched;
                labelOrder.IsFetched2 = labelOrderBeenSentToPrinter;
            }
            else
                throw new Exception("Failed to set fetched/printed flag since Label Order not exists!");

            return new ResponseData {Id = string.Empty, Success = true};
        }

        /// <summary>
        /// Touches no state and always reports success.
        /// </summary>
        public ResponseData DeliverFreightDocument(DeliverFreightDocumentContract contract)
        {
            return new ResponseData { Success = true };
        }

        /// <summary>
        /// Lines are matched on LineNo alone and only the first match is removed; Success tells
        /// whether one was found.
        /// </summary>
        public ResponseData DeleteFreightDocumentLine(DeleteFreightDocumentLineContract deleteContract)
        {
            var line = _sharedTestMemory.FreightDocumentLines.FirstOrDefault(x => x.LineNo == deleteContract.LineNumber);
            if (line != null)
                _sharedTestMemory.FreightDocumentLines.Remove(line);
            return new ResponseData { Success = line != null };
        }

        /// <summary>
        /// Sets OrderQuantity on the first line with that LineNo; a missing line gives Success =
        /// false with an empty Id.
        /// </summary>
        public ResponseData UpdateQuantityFreightDocumentLine(UpdateQuantityFreightDocumentLineContract contract)
        {
            var line = _sharedTestMemory.FreightDocumentLines.FirstOrDefault(x => x.LineNo == contract.LineNumber);
            if (line != null)
            {
                line.OrderQuantity = contract.LineQuantity;
                return new ResponseData { Success = true, Id = "" };
            }
            return new ResponseData { Success = false, Id = "" };
        }

        /// <summary>
        /// Documents are matched on FreightDocumentNumber, and all three pallet counts are replaced
        /// together.
        /// </summary>
        public ResponseData UpdateQuantityFreightDocument(UpdateQuantityFreightDocumentContract contract)
        {
            var document = _sharedTestMemory.FreightDocuments.FirstOrDefault(x => x.FreightDocumentNumber == contract.DocumentNumber);
            if (document != null)
            {
                document.QtyEURPallets = contract.QtyEurPallets;
                document.QtyGreyPlasticPallets = contract.QtyGreyPlasticPallets;
                document.QtyPalletsOnTruck = contract.QtyPalletsOnTruck;
                return new ResponseData { Success = true, Id="" };
            }
            return new ResponseData { Success = false, Id = "" };
        }

        /// <summary>
        /// Every address field is replaced, including setting to null any the contract leaves null;
        /// CustomerId is stored as CustomerNo, and the contract Id is echoed back.
        /// </summary>
        public ResponseData UpdateShipAddress(UpdateShipAddressContract contract)
        {
            var address = _sharedTestMemory.ShipAddresses.FirstOrDefault(x => x.Id == contract.Id);
            if (address != null)
            {
                address.Name = contract.Name;
                address.City = contract.City;
                address.Address2 = contract.Address2;
                address.PostCode = contract.PostCode;
                address.Contact = contract.Contact;
                address.Phone = contract.Phone;
                address.Address = contract.Address;
                address.CustomerNo = contract.CustomerId;
                return new ResponseData { Success = true, Id = contract.Id };
            }
            return new ResponseData { Success = false};
        }

        public ResponseData InsertShipAddress(InsertShipAddressContract contract)
        {
            // A fresh GUID string becomes the address Id, which InsertTransportOrder later matches
            // against its address codes.
            var id = Guid.NewGuid().ToString();
            _sharedTestMemory.ShipAddresses.Add(new BisonContracts.Fetch.Address.ShipAddressContract(true)
            {
                Name = contract.Name,
                Id = id,
                City = contract.City,
                Address2 = contract.Address2,
                PostCode = contract.PostCode,
                Contact = contract.Contact,
                Phone = contract.Phone,
                Address = contract.Address,
                CustomerNo = contract.CustomerId
            });
            return new ResponseData { Success = true, Id = id };
        }

        public ResponseData InsertTransportOrder(TransportOrderContract insertContract)
        {
            // Both address codes must match stored ship address Ids; if either is missing, nothing
            // is added.
            var fromAddress = _sharedTestMemory.ShipAddresses.FirstOrDefault(x => x.Id == insertContract.FromAddressCode);
            var toAddress = _sharedTestMemory.ShipAddresses.FirstOrDefault(x => x.Id == insertContract.ToAddressCode);
            if (fromAddress == null || toAddress == null)
            {
                return new ResponseData { Success = false, Id = "" };
            }

            // Article, vendor, line number 10000, entry and order ids are fixed test values; only
            // quantities, dates, times, the reference and the address details come from the call.
            _sharedTestMemory.OrderOngoings.Add(new BisonContracts.Fetch.TransportPortal.OrderOngoingContract(true)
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
                FromName = fromAddress.Name,
                EntryId = 1,
                FromAddress = fromAddress.Address,
                FromAddress2 = fromAddress.Address2,
                FromAddressId = fromAddress.Id,
                FromCity = fromAddress.City,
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

            // The returned Id is a new prefixed GUID and does not match the OrderId stored above.
            return new ResponseData { Success = true, Id = "CUSTOMTESTID_" + Guid.NewGuid() };
        }

        /// <summary>
        /// Always reports success with a fixed Id, whether or not a pallet was added. When the
        /// batch is known, one produced pallet is added in Storage status with the fixed SSCC, so
        /// every pallet created here shares that SSCC.
        /// </summary>
        public ResponseData PalletInformationUpdate(PalletInformationUpdateContract updateContract)
        {
            var palletInfo = _sharedTestMemory.PalletInformations.FirstOrDefault(x => x.BatchNumber == updateContract.BatchNumber);
            if (palletInfo != null)
            {
                // Culture comes from Articles via First, so an article id missing from Articles
                // throws here. NetWeight takes the gross weight, and AverageWeight divides it by
                // the quantity, e.g. 500 with quantity 20 gives 25.
                _sharedTestMemory.ProducePallets.Add(new BisonContracts.Fetch.Label.ProducePalletContract(true)
                {
                    ArticleId = palletInfo.ArticleId,
                    Quantity = updateContract.Quantity,
                    Status = BisonContracts.Fetch.Label.ProducePalletStatus.Storage,
                    ArticleDescription = palletInfo.ArticleDescription,
                    CultivationRound = updateContract.CultivationRound,
                    ProductionDate = DateTime.Now,
                    NetWeight = updateContract.GrossWeight,
                    SSCC = "001234567890123410123123",
                    FreightDocumentNr = "",
                    RemovedCause = "",
                    Batch = updateContract.BatchNumber,
                    Culture = _sharedTestMemory.Articles.First(x => x.Id == palletInfo.ArticleId).CultureId,
                    DeliveryDate = null,
                    PalletType = "",
                    IsReturnPallet = false,
                    AverageWeight = updateContract.GrossWeight / updateContract.Quantity
                });
            }

            dynamic newData = new ExpandoObject();
            // NTV is the gross weight minus 10 for weight items, e.g. 500 gives 490, and 0 for
            // other items; it travels back as an ExpandoObject in Data.
            newData.NTV = updateContract.IsWeightItem ? updateContract.GrossWeight - 10 : 0;
            return new ResponseData { Success = true, Id = "123456789012345678", Data = newData };
        }

        /// <summary>
        /// Every stored pallet whose SSCC appears in the input is marked Delivered, including
        /// several pallets sharing one SSCC; unmatched input SSCCs are ignored, and the call always
        /// succeeds.
        /// </summary>
        public ResponseData ArrangePalletsUpdate(IList<ArrangePalletUpdateContract> ssccItems)
        {
            foreach (var item in _sharedTestMemory.ProducePallets.ToList())
            {
                if(ssccItems.Any(x=>x.Sscc == item.SSCC))
                {
                    item.Status = BisonContracts.Fetch.Label.ProducePalletStatus.Delivered;
                }
            }

            return new ResponseData { Success = true };
        }

        public ResponseData DeleteProducedPallet(ProducePalletDeleteContract contract)
        {
            // With an SSCC given, only the first matching pallet is removed, and a missing pallet
            // gives Success = false.
            if (!string.IsNullOrEmpty(contract.SSCC))
            {
                var pallet = _sharedTestMemory.ProducePallets.FirstOrDefault(x => x.SSCC == contract.SSCC);
                if (pallet != null)
                {
                    // First throws when ReasonId matches no stored reason.
                    pallet.RemovedCause = _sharedTestMemory.DeleteProducedPalletsReasons
                        .First(x => x.Id == contract.ReasonId).Reason;
                    pallet.Status = BisonContracts.Fetch.Label.ProducePalletStatus.Removed;
                    return new ResponseData { Success = true };
                }

                return new ResponseData {Success = false};
            }

            // Without an SSCC, every pallet produced from FromDate to ToDate, both ends included,
            // is marked Removed. The reason is looked up per pallet, so an unknown ReasonId only
            // throws when at least one pallet falls in the range, and an empty range still
            // succeeds.
            foreach (var pallet in _sharedTestMemory.ProducePallets.Where(x => x.ProductionDate >= contract.FromDate && x.ProductionDate <= contract.ToDate).ToList())
            {
                pallet.RemovedCause = _sharedTestMemory.DeleteProducedPalletsReasons
                    .First(x => x.Id == contract.ReasonId).Reason;
                pallet.Status = BisonContracts.Fetch.Label.ProducePalletStatus.Removed;
            }


            return new ResponseData { Success = true };
        }
    }
}
