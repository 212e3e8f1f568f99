/*
 * Collects pallet search criteria and renders them as a query fragment. Each criterion is added
 * only when set: strings when non-empty, dates when present, and the article list when it has
 * entries. The output order is freight document, dates, status, SSCC, container, batch, articles,
 * culture and cultivation round. An all-default filter whose Status is All returns an empty
 * string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QualaTec.Erp.Service.FetchServices.Filters
{
    public class ProducePalletFilter
    {
        public string FreightDocumentNr { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public ProducePalletFilterStatus Status { get; set; }
        //bison string
        public string CultivationRound { get; set; }
        //bison string
        public string SSCC { get; set; }
        //bison string
        public string ContainerId { get; set; }
        //bison string
        public string Batch { get; set; }
        //bison string
        public string Culture { get; set; }
        public List<string> Articles { get; set; }

        public override string ToString()
        {
            string toReturn = string.Empty;

            if (!string.IsNullOrEmpty(FreightDocumentNr))
            {
                toReturn += "&SLT_FRNR=" + FreightDocumentNr;
            }

            if (FromDate.HasValue)
            {
                toReturn += "&SLT_DATF=" + FromDate.Value.ToString("yyyyMMdd");
            }

            if (ToDate.HasValue)
            {
                toReturn += "&SLT_DATT=" + ToDate.Value.ToString("yyyyMMdd");
            }

            // All means no status parameter; any other status is sent as its integer value.
            if (Status != ProducePalletFilterStatus.All)
            {
                toReturn += "&SLT_STA=" + ((int)Status).ToString();
            }

            if (!string.IsNullOrEmpty(SSCC))
            {
                toReturn += "&SLT_SSCC=" + SSCC;
            }

            if (!string.IsNullOrEmpty(ContainerId))
            {
                toReturn += "&SLT_BNBR=" + ContainerId;
            }

            if (!string.IsNullOrEmpty(Batch))
            {
                toReturn += "&SLT_BAR=" + Batch;
            }

            // Joins all article ids with single spaces into one parameter, so ids A1 and B2 give
            // "&SLT_AID=A1 B2"; a null or empty list adds nothing.
            if (Articles != null && Articles.Any())
            {
                toReturn += "&SLT_AID=" + string.Join(" ", Articles);
            }

            if (!string.IsNullOrEmpty(Culture))
            {
                toReturn += "&SLT_PGR=" + Culture;
            }

            if (!string.IsNullOrEmpty(CultivationRound))
            {
                toReturn += "&SLT_GROW=" + CultivationRound;
            }

            return toReturn;
        }
    }
}
