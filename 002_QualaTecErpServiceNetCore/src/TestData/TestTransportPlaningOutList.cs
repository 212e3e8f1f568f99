/*
 * Holds four outbound transport planning contracts keyed by customer, each with an arrival time,
 * district, city and exact and rounded quantity, plus a GetAll that returns them in declaration
 * order. As in the inbound list, RoundedQuantity is ExactQuantity rounded up.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;

namespace QualaTec.Erp.Service.TestData
{
    public class TestTransportPlaningOutList
    {
        public static TransportPlaningOutContract Velsavio = new TransportPlaningOutContract(true)
        {
            CustomId = "104580",
            CustomerName = "Exempelkund Tre HB",
            ArrivalTime = new TimeSpan(10, 30, 00),
            District = "B02",
            ExactQuantity = 8.67,
            RoundedQuantity = 9,
            City = "Helsingborg",
        };

        public static TransportPlaningOutContract LarsWeldania = new TransportPlaningOutContract(true)
        {
            CustomId = "103909",
            CustomerName = "Exempelkund Fyra HB",
            ArrivalTime = new TimeSpan(09, 00, 00),
            District = "B02",
            ExactQuantity = 4.37,
            RoundedQuantity = 5,
            City = "Kristianstad",
        };

        /// <summary>
        /// CustomId "250282" is the same string as the VendorId of the "IL" entries in
        /// TestTransportPlaningInList.
        /// </summary>
        public static TransportPlaningOutContract Cydalor = new TransportPlaningOutContract(true)
        {
            CustomId = "250282",
            CustomerName = "Exempelkund Fem",
            ArrivalTime = new TimeSpan(14, 45, 00),
            District = "B02",
            ExactQuantity = 1.00,
            RoundedQuantity = 1,
            City = "Karlshamn",
        };

        /// <summary>
        /// Exact and rounded quantities are both zero, and this is the only entry with a district
        /// other than B02, giving a stop with nothing to carry.
        /// </summary>
        public static TransportPlaningOutContract NorraLor = new TransportPlaningOutContract(true)
        {
            CustomId = "105390",
            CustomerName = "Exempelkund Sex",
            ArrivalTime = new TimeSpan(16, 00, 0),
            District = "B07",
            ExactQuantity = 0,
            RoundedQuantity = 0,
            City = "Löderup",
        };

        /// <summary>
        /// Arrival times in this order are 10:30, 09:00, 14:45 and 16:00, so the list is not sorted
        /// by time.
        /// </summary>
        public static List<TransportPlaningOutContract> GetAll()
        {
            return new List<TransportPlaningOutContract>()
            {
                Velsavio,
                LarsWeldania,
                Cydalor,
                NorraLor
            };
        }
    }
}
