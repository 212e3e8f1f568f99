/*
 * Holds six fixed inbound transport planning entries and returns them as one list. The entries
 * with OrderType "ET" carry vendor and customer details. The two "IL" entries set only vendor
 * fields and leave the customer fields at whatever the contract constructor sets.
 */
using QualaTec.Erp.Service.BisonContracts.Fetch;
using System;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.TestData
{
    public class TestTransportPlaningInList
    {

        /// <summary>
        /// RoundedQuantity is ExactQuantity rounded up in every entry here: 8.67 gives 9, 4.32
        /// gives 5, and 1.0 stays 1.
        /// </summary>
        public static TransportPlaningInContract Tågerups = new TransportPlaningInContract(true)
        {
            VendorId = "100480",
            VendorName = "Lindvik Odling",
            ArrivalTime = new TimeSpan(10, 30, 0),
            ExactQuantity = 8.67,
            RoundedQuantity = 9,
            VendorCity = "Saxtorp",
            CustomerName = "Nordblom Handel",
            CustomerCity = "MÖLNLYCKE",
            CustomerId = "103800",
            OrderType = "ET"
        };

        /// <summary>
        /// Same vendor and customer as the previous entry with a different arrival time and
        /// quantity; the next entry repeats them again, arriving at 17:30.
        /// </summary>
        public static TransportPlaningInContract Tågerups2 = new TransportPlaningInContract(true)
        {
            VendorId = "100480",
            VendorName = "Lindvik Odling",
            ArrivalTime = new TimeSpan(12, 30, 0),
            ExactQuantity = 3.17,
            RoundedQuantity = 4,
            VendorCity = "Saxtorp",
            CustomerName = "Nordblom Handel",
            CustomerCity = "MÖLNLYCKE",
            CustomerId = "103800",
            OrderType = "ET"
        };

        public static TransportPlaningInContract Tågerups3 = new TransportPlaningInContract(true)
        {
            VendorId = "100480",
            VendorName = "Lindvik Odling",
            ArrivalTime = new TimeSpan(17, 30, 0),
            ExactQuantity = 11.67,
            RoundedQuantity = 12,
            VendorCity = "Saxtorp",
            CustomerName = "Nordblom Handel",
            CustomerCity = "MÖLNLYCKE",
            CustomerId = "103800",
            OrderType = "ET"
        };

        public static TransportPlaningInContract Poppelgården = new TransportPlaningInContract(true)
        {
            VendorId = "100540",
            VendorName = "Björkhaga Plantskola",
            ArrivalTime = new TimeSpan(9, 0, 0),
            ExactQuantity = 4.37,
            RoundedQuantity = 5,
            VendorCity = "Ängelholm",
            CustomerName = "Ekdala Växter",
            CustomerCity = "BRUNFLO",
            CustomerId = "104026",
            OrderType = "ET"
        };

        /// <summary>
        /// No customer fields are assigned for this "IL" entry, and its ExactQuantity of 1.0 is
        /// already whole, so it needs no rounding.
        /// </summary>
        public static TransportPlaningInContract Källgården = new TransportPlaningInContract(true)
        {
            VendorId = "250282",
            VendorName = "Ängsbo Odlingar",
            ArrivalTime = new TimeSpan(14, 45, 0),
            ExactQuantity = 1.0,
            RoundedQuantity = 1,
            VendorCity = "Klippan",
            OrderType = "IL"
        };

        public static TransportPlaningInContract Källgården2 = new TransportPlaningInContract(true)
        {
            VendorId = "250282",
            VendorName = "Ängsbo Odlingar",
            ArrivalTime = new TimeSpan(7, 45, 0),
            ExactQuantity = 4.32,
            RoundedQuantity = 5,
            VendorCity = "Klippan",
            OrderType = "IL"
        };

        /// <summary>
        /// Entries are listed neither by arrival time nor grouped by vendor (10:30, 09:00, 14:45,
        /// 12:30, 17:30, 07:45), so anything that needs them ordered has to sort them itself.
        /// </summary>
        public static List<TransportPlaningInContract> GetAll()
        {
            return new List<TransportPlaningInContract>()
            {
                Tågerups,
                Poppelgården,
                Källgården,
                Tågerups2,
                Tågerups3,
                Källgården2
            };
        }
    }
}
