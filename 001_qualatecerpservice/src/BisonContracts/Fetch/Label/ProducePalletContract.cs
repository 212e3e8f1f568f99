/*
 * Builds a produced-pallet record from a ProducePalletBisonContract and supports shallow copies
 * through ISharedCloneable. Most fields are copied as they are. STA is cast to
 * ProducePalletStatus, and PDAT and LDAT are converted to dates only when positive, so zero or
 * negative values leave ProductionDate and DeliveryDate null.
 */
using System;
using QualaTec.Auth.Contract.SharedInterfaces;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class ProducePalletContract : ISharedCloneable
    {
        public ProducePalletContract(ProducePalletBisonContract bisonContract)
        {
            SSCC = bisonContract.SSCC;
            Culture = bisonContract.PGR;
            CultivationRound = bisonContract.GROW;
            ArticleId = bisonContract.AID;
            ArticleDescription = bisonContract.BEN;
            // The cast does not check the range: an STA of 2 gives Delivered, while an STA of 0
            // gives an unnamed status value of 0 rather than an exception.
            Status = (ProducePalletStatus)bisonContract.STA;
            FreightDocumentNr = bisonContract.FRNR;
            NetWeight = bisonContract.NTV;
            // For example, a PDAT of 0 skips the conversion, and ProductionDate keeps its default
            // of null.
            if (bisonContract.PDAT > 0) ProductionDate = bisonContract.PDAT.ConvertBisonDateToDateTime();
            if (bisonContract.LDAT > 0) DeliveryDate = bisonContract.LDAT.ConvertBisonDateToDateTime();
            Batch = bisonContract.BAR;
            RemovedCause = bisonContract.BORSX;
            ContainerId = bisonContract.BNBR;
            PalletType = bisonContract.BTYP;
            IsReturnPallet = bisonContract.RBJN;
            AverageWeight = bisonContract.GSV;
            Quantity = bisonContract.FYL;
        }

        public ProducePalletContract(bool isUsedOnlyForTesting = false)
        {
            if( !isUsedOnlyForTesting ) throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        public string Culture { get; set; }
        public string ArticleId { get; set; }
        public string ArticleDescription { get; set; }
        public DateTime? ProductionDate { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public string CultivationRound { get; set; }
        public string Batch { get; set; }
        public string SSCC { get; set; }
        public string PalletType { get; set; }
        public int Quantity { get; set; }
        public decimal NetWeight { get; set; }
        public decimal AverageWeight { get; set; }
        public string RemovedCause { get; set; }
        public bool IsReturnPallet { get; set; }
        public string FreightDocumentNr { get; set; }
        public ProducePalletStatus Status { get; set; }
        public string ContainerId { get; set; }

        /// <summary>
        /// Shallow copy; all properties are strings, numbers, flags, nullable dates or the status
        /// enum, so reassigning one on the clone does not affect the original.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
