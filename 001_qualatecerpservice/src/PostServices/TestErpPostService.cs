/*
 * Implements IErpPostService entirely against the lists held in one injected SharedTestMemory, so
 * each call either records a new entry, changes an entry found by key, or simply reports success.
 * Ship addresses from InsertShipAddress are looked up again by InsertTransportOrder, and pallets
 * added by PalletInformationUpdate are later changed by ArrangePalletsUpdate and
 * DeleteProducedPallet. Lookups take the first match, so with duplicate keys only the first entry
 * is read or changed. Missing label orders throw, while most other misses come back as Success =
 * false or as an unchanged success.
 */
using QualaTec.Auth.Contract.Models;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.BisonContracts.Fetch.Address;
using QualaTec.Erp.Service.BisonContracts.Fetch.Freight;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using QualaTec.Erp.Service.BisonContracts.Fetch.TransportPortal;
using QualaTec.Erp.Service.BisonContracts.Post;
using QualaTec.Erp.Service.BisonContracts.Post.Address;
using QualaTec.Erp.Service.BisonContracts.Post.FreightDocument;
using QualaTec.Erp.Service.BisonContracts.Post.Label;
using QualaTec.Erp.Service.BisonContracts.Post.LabelOrder;
using QualaTec.Erp.Service.BisonContracts.Post.Transport;
using QualaTec.Erp.Service.TestData;
using QualaTec.Erp.Service.TestData.BaseRegister;
using QualaTec.Erp.Service.TestData.Internal;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QualaTec.Erp.Service.PostServices
{
    public class TestErpPostService : IErpPostService
    {
        /// <summary>
        /// The only state this class keeps; anything that reads the same SharedTestMemory instance
        /// sees every change made here.
        /// </summary>
        private readonly SharedTestMemory _sharedTestMemory;

        public TestErpPostService(
            SharedTestMemory sharedTestMemory)
        {
            _sharedTestMemory = sharedTestMemory;
        }

        /// <summary>
        /// The returned id is the list's count after the add, so in an empty memory the first call
        /// returns "1" and the second "2". The id is a position, not a stored key, and nothing
        /// links it back to the entry.
        /// </summary>
        public ErpResponseData LabelOrderCreate(string vendorId, string articleId, int labelTypeVendor, int quantityOfPallets)
        {
            _sharedTestMemory.InternalLabelOrdersCreated.Add(new TestInternalLabelOrderCreated { ArticleId = articleId, VendorId = vendorId, LabelTypeVendor = labelTypeVendor, QuantityOfPallets = quantityOfPallets });

            return new ErpResponseData
            {
                Id = _sharedTestMemory.InternalLabelOrdersCreated.Count.ToString(),
                Success = true,
            };
        }

        /// <summary>
        /// Matches each id against LabelOrders.Id and sets only IsFetched. There is no rollback:
        /// for ids [3, 9] where only 3 exists, order 3 stays fetched when the exception for 9 is
        /// thrown. An empty list changes nothing and still reports success.
        /// </summary>
        public ErpResponseData LabelOrderSetFetched(IList<int> labelIds)
        {
            foreach (var labelId in labelIds)
            {
                // With duplicate ids in LabelOrders, only the first matching order is flagged.
                var labelOrder = _sharedTestMemory.LabelOrders.FirstOrDefault(x => x.Id == labelId);
                if (labelOrder != null)
                {
                    labelOrder.IsFetched = true;
                }
                else
                {
                    throw new Exception("Failed to set fetched flag since Label Order not exists!");
                }
            }

            return new ErpResponseData
            {
                Id = string.Empty,
                Success = true
            };
        }

        /// <summary>
        /// Same flow as LabelOrderSetFetched, but it sets IsFetched2. Earlier ids in the list keep
        /// their flag if a later id is missing and the method throws.
        /// </summary>
        public ErpResponseData LabelOrderSetPrinterFetched(IList<int> labelIds)
        {
            foreach (var labelId in labelIds)
            {
                var labelOrder = _sharedTestMemory.LabelOrders.FirstOrDefault(x => x.Id == labelId);
                if (labelOrder != null)
                {
                    labelOrder.IsFetched2 = true;
                }
                else
                {
                    throw new Exception("Failed to set printed flag since Label Order not exists!");
                }
            }

            return new ErpResponseData
            {
                Id = string.Empty,
                Success = true
            };
        }

        /// <summary>
        /// Appends one printed record per contract without checking LabelOrders. Unknown ids and
        /// repeated ids are all recorded, and no label order flag changes here.
        /// </summary>
        public ErpResponseData LabelOrderSetPrinted(IList<LabelOrderSetPrintedContract> labelOrderSetPrintedContracts)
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

            return new ErpResponseData
            {
                Id = string.Empty,
                Success = true
            };
        }

        /// <summary>
        /// Both flags are overwritten with the given values, so unlike the two set methods above
        /// this one can also clear them back to false.
        /// </summary>
        public ErpResponseData UpdateLabelOrder(int labelId, bool labelOrderHasBeenFetched, bool labelOrderBeenSentToPrinter)
        {
            var labelOrder = _sharedTestMemory.LabelOrders.FirstOrDefault(x => x.Id == labelId);
            if (labelOrder != null)
            {
                labelOrder.IsFetched = labelOrderHasBeenFetched;
                labelOrder.IsFetched2 = labelOrderBeenSentToPrinter;
            }
            else
            {
                throw new Exception("Failed to set fetched/printed flag since Label Order not exists!");
            }

            return new ErpResponseData
            {
                Id = string.Empty,
                Success = true
            };
        }

        /// <summary>
        /// The contract is not read. Id is left at its default and only Success is set.
        /// </summary>
        public ErpResponseData DeliverFreightDocument(DeliverFreightDocumentContract contract)
        {
            return new ErpResponseData
            {
                Success = true
            };
        }

        /// <summary>
        /// Matches on line number alone, across all freight documents, and removes only the first
        /// line with that LineNo. Success reports whether a line was found, so deleting the same
        /// number twice gives true and then false.
        /// </summary>
        public ErpResponseData DeleteFreightDocumentLine(DeleteFreightDocumentLineContract deleteContract)
        {
            var freightLine = _sharedTestMemory.FreightDocumentLines
                .FirstOrDefault(x => x.LineNo == deleteContract.LineNumber);

            if (freightLine != null)
            {
                _sharedTestMemory.FreightDocumentLines.Remove(freightLine);
            }

            return new ErpResponseData
            {
                Success = freightLine != null
            };
        }

        /// <summary>
        /// Only OrderQuantity changes. Id is an empty string in both outcomes, so callers can tell
        /// them apart only by Success.
        /// </summary>
        public ErpResponseData UpdateQuantityFreightDocumentLine(UpdateQuantityFreightDocumentLineContract contract)
        {
            var freightLine = _sharedTestMemory.FreightDocumentLines
                .FirstOrDefault(x => x.LineNo == contract.LineNumber);

            if (freightLine != null)
            {
                freightLine.OrderQuantity = contract.LineQuantity;
                return new ErpResponseData
                {
                    Success = true,
                    Id = ""
                };
            }
            else
            {
                return new ErpResponseData
                {
                    Success = false,
                    Id = ""
                };
            }
        }

        /// <summary>
        /// Looks up the document by number and copies the three pallet counts from the contract.
        /// The document's other fields stay as they were.
        /// </summary>
        public ErpResponseData UpdateQuantityFreightDocument(UpdateQuantityFreightDocumentContract contract)
        {
            var freightDocument = _sharedTestMemory.FreightDocuments
                .FirstOrDefault(x => x.FreightDocumentNumber == contract.DocumentNumber);

            if (freightDocument != null)
            {
                freightDocument.QtyEURPallets = contract.QtyEurPallets;
                freightDocument.QtyGreyPlasticPallets = contract.QtyGreyPlasticPallets;
                freightDocument.QtyPalletsOnTruck = contract.QtyPalletsOnTruck;
                return new ErpResponseData
                {
                    Success = true,
                    Id = ""
                };
            }
            else
            {
                return new ErpResponseData
                {
                    Success = false,
                    Id = ""
                };
            }
        }

        /// <summary>
        /// Every listed field is replaced with the contract's value, including empty ones, so a
        /// partial contract blanks the fields it leaves out. On success the contract's Id is echoed
        /// back; on failure Id stays unset.
        /// </summary>
        public ErpResponseData UpdateShipAddress(UpdateShipAddressContract contract)
        {
            var shipAddress = _sharedTestMemory.ShipAddresses
                .FirstOrDefault(x => x.Id == contract.Id);

            if (shipAddress != null)
            {
                shipAddress.Name = contract.Name;
                shipAddress.City = contract.City;
                shipAddress.Address2 = contract.Address2;
                shipAddress.PostCode = contract.PostCode;
                shipAddress.Contact = contract.Contact;
                shipAddress.Phone = contract.Phone;
                shipAddress.Address = contract.Address;
                shipAddress.CustomerNo = contract.CustomerId;
                return new ErpResponseData
                {
                    Success = true,
                    Id = contract.Id
                };
            }
            else
            {
                return new ErpResponseData
                {
                    Success = false
                };
            }
        }

        /// <summary>
        /// Each call makes a fresh GUID id, so inserting the same data twice gives two separate
        /// addresses. The returned id is the value InsertTransportOrder expects as FromAddressCode
        /// or ToAddressCode.
        /// </summary>
        public ErpResponseData InsertShipAddress(InsertShipAddressContract contract)
        {
            var shipAddressId = Guid.NewGuid().ToString();
            _sharedTestMemory.ShipAddresses
                .Add(new ShipAddressContract(isUsedOnlyForTesting: true)
                {
                    Name = contract.Name,
                    Id = shipAddressId,
                    City = contract.City,
                    Address2 = contract.Address2,
                    PostCode = contract.PostCode,
                    Contact = contract.Contact,
                    Phone = contract.Phone,
                    Address = contract.Address,
                    CustomerNo = contract.CustomerId,
                });
            return new ErpResponseData
            {
                Success = true,
                Id = shipAddressId
            };
        }

        /// <summary>
        /// Both address codes must match existing ShipAddresses ids. If either one is missing,
        /// nothing is added and Success is false.
        /// </summary>
        public ErpResponseData InsertTransportOrder(TransportOrderContract insertContract)
        {
            var fromAddress = _sharedTestMemory.ShipAddresses
                .FirstOrDefault(x => x.Id == insertContract.FromAddressCode);

            var toAddress = _sharedTestMemory.ShipAddresses
                .FirstOrDefault(x => x.Id == insertContract.ToAddressCode);

            if (fromAddress == null || toAddress == null)
            {
                return new ErpResponseData
                {
                    Success = false
                };
            }

            // Names and addresses come from the two looked-up ship addresses and quantities and
            // dates from the contract. Article, vendor, OrderId "1234", LineNo 10000 and the
            // comment are fixed test data shared by every order created here.
            _sharedTestMemory.OrderOngoings.Add(new OrderOngoingContract(isUsedOnlyForTesting: true)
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

            // The returned id is a new prefixed GUID that is not stored on the added order, so it
            // cannot be used to find that order again.
            return new ErpResponseData
            {
                Success = true,
                Id = $"CUSTOMTESTID_{Guid.NewGuid()}"
            };
        }

        /// <summary>
        /// Finds pallet information by batch number. If none matches, no pallet is added, but the
        /// response is still a success.
        /// </summary>
        public ErpResponseData PalletInformationUpdate(PalletInformationUpdateContract updateContract)
        {
            PalletInformationContract palletInfo = _sharedTestMemory.PalletInformations.FirstOrDefault(x => x.BatchNumber == updateContract.BatchNumber);
            if (palletInfo != null)
            {
                // Culture comes from Articles.First, which throws if the article id from the
                // pallet information has no article. All pallets created here carry the same SSCC
                // literal, so later SSCC-based calls see them as one key. AverageWeight is gross
                // weight divided by quantity, for example 500 over 20 gives 25.
                _sharedTestMemory.ProducePallets.Add(new ProducePalletContract(isUsedOnlyForTesting: true)
                {
                    ArticleId = palletInfo.ArticleId,
                    Quantity = updateContract.Quantity,
                    Status = ProducePalletStatus.Storage,
                    ArticleDescription = palletInfo.ArticleDescription,
                    CultivationRound = updateContract.CultivationRound,
                    ProductionDate = DateTime.Now,
                    NetWeight = (decimal)updateContract.GrossWeight,
                    SSCC = "001234567890123410123123",
                    FreightDocumentNr = string.Empty,
                    RemovedCause = string.Empty,
                    Batch = updateContract.BatchNumber,
                    Culture = _sharedTestMemory.Articles.First(x => x.Id == palletInfo.ArticleId).CultureId,
                    DeliveryDate = null,
                    PalletType = string.Empty,
                    IsReturnPallet = false,
                    AverageWeight = (decimal)(updateContract.GrossWeight / updateContract.Quantity)
                });;
            }

            // The same fixed id is returned whether or not a pallet was added.
            return new ErpResponseData
            {
                Success = true,
                Id = "123456789012345678",
                Data = null
            };
        }

        /// <summary>
        /// Every produce pallet whose SSCC appears in the list becomes Delivered, including all
        /// pallets that share one SSCC. SSCCs with no pallet are ignored, and the loop walks a
        /// ToList snapshot of the pallets.
        /// </summary>
        public ErpResponseData ArrangePalletsUpdate(IList<ArrangePalletUpdateContract> ssccItems)
        {
            foreach (ProducePalletContract item in _sharedTestMemory.ProducePallets.ToList())
            {
                if (ssccItems.Any(x => x.Sscc == item.SSCC))
                {
                    item.Status = ProducePalletStatus.Delivered;
                }
            }

            return new ErpResponseData
            {
                Success = true,
            };
        }
        
        /// <summary>
        /// There are two modes. A non-empty SSCC targets the first pallet with that SSCC. An empty
        /// or null SSCC instead targets every pallet produced within the date range.
        /// </summary>
        public ErpResponseData DeleteProducedPallet(ProducePalletDeleteContract contract)
        {
            if (!string.IsNullOrEmpty(contract.SSCC))
            {
                var itemToRemove = _sharedTestMemory.ProducePallets.FirstOrDefault(x => x.SSCC == contract.SSCC);
                if (itemToRemove != null)
                {
                    // The pallet stays in the list and is only marked Removed with the reason's
                    // text. First throws if ReasonId matches no reason.
                    itemToRemove.RemovedCause = _sharedTestMemory.DeleteProducedPalletsReasons.First(x => x.Id == contract.ReasonId).Reason;
                    itemToRemove.Status = ProducePalletStatus.Removed;
                    return new ErpResponseData
                    {
                        Success = true,
                    };
                }
                // No pallet has this SSCC, so Success is false and nothing changes.
                return new ErpResponseData
                {
                    Success = false,
                };
            }
            else
            {
                // Both range ends are inclusive. A range that matches no pallet still returns
                // success, and in that case an unknown ReasonId is never looked up and so does not
                // throw.
                ProducePalletContract[] itemsToRemove = _sharedTestMemory.ProducePallets.Where(x => x.ProductionDate >= contract.FromDate && x.ProductionDate <= contract.ToDate).ToList().ToArray();
                foreach (var item in itemsToRemove)
                {
                    item.RemovedCause = _sharedTestMemory.DeleteProducedPalletsReasons.First(x => x.Id == contract.ReasonId).Reason;
                    item.Status = ProducePalletStatus.Removed;
                }
            }

            return new ErpResponseData
            {
                Success = true,
            };
        }

        /// <summary>
        /// The contract is ignored and a success response is always built.
        /// </summary>
        public ForecastPostResponseContract PostForecast(ForecastPostContract contract)
        {
            return new ForecastPostResponseContract(true);
        }

        /// <summary>
        /// Accepts any contract and always reports success without touching the shared memory.
        /// </summary>
        public ErpResponseData PostExportForecast(ForecastExportPostContract contract)
        {
            return new ErpResponseData
            {
                Success = true
            };
        }
    }
}
