/*
 * Holds six inbound transport planning contracts as static fields and a GetAll that lists them.
 * Entries with the same VendorId repeat the vendor and customer details and differ only in
 * ArrivalTime and quantities, giving several stops per vendor. In each entry RoundedQuantity is
 * ExactQuantity rounded up to a whole number: 8.67 becomes 9, 3.17 becomes 4, and 1 stays 1.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;

namespace QualaTec.Erp.Service.TestData
{
    public class TestTransportPlaningInList
    {
        /// <summary>
        /// First of three entries for VendorId 100480, all with OrderType "ET" and the same
        /// customer; only arrival times (10:30, 12:30, 17:30) and quantities vary.
        /// </summary>
        public static TransportPlaningInContract Eldenia = new TransportPlaningInContract(true)
        {
            VendorId = "100480",
            VendorName = "Björkdalens Odling",
            ArrivalTime = new TimeSpan(10, 30, 00),
            ExactQuantity = 8.67,
            RoundedQuantity = 9,
            VendorCity = "Saxtorp",
            CustomerName = "Exempelkund Ett HB",
            CustomerCity = "MÖLNLYCKE",
            CustomerId = "103800",
            OrderType = "ET",
        };

        public static TransportPlaningInContract Eldenia2 = new TransportPlaningInContract(true)
        {
            VendorId = "100480",
            VendorName = "Björkdalens Odling",
            ArrivalTime = new TimeSpan(12, 30, 00),
            ExactQuantity = 3.17,
            RoundedQuantity = 4,
            VendorCity = "Saxtorp",
            CustomerName = "Exempelkund Ett HB",
            CustomerCity = "MÖLNLYCKE",
            CustomerId = "103800",
            OrderType = "ET",
        };

        public static TransportPlaningInContract Eldenia3 = new TransportPlaningInContract(true)
        {
            VendorId = "100480",
            VendorName = "Björkdalens Odling",
            ArrivalTime = new TimeSpan(17, 30, 00),
            ExactQuantity = 11.67,
            RoundedQuantity = 12,
            VendorCity = "Saxtorp",
            CustomerName = "Exempelkund Ett HB",
            CustomerCity = "MÖLNLYCKE",
            CustomerId = "103800",
            OrderType = "ET",
        };

        public static TransportPlaningInContract Calvatia = new TransportPlaningInContract(true)
        {
            VendorId = "100540",
            VendorName = "Lindhagens Odlingar",
            ArrivalTime = new TimeSpan(09, 00, 00),
            ExactQuantity = 4.37,
            RoundedQuantity = 5,
            VendorCity = "Ängelholm",
            CustomerName = "Exempelkund Två HB",
            CustomerCity = "BRUNFLO",
            CustomerId = "104026",
            OrderType = "ET",
        };

        /// <summary>
        /// Entries with OrderType "IL" set no customer fields, unlike the "ET" entries, so
        /// CustomerName, CustomerCity and CustomerId keep whatever the constructor leaves.
        /// </summary>
        public static TransportPlaningInContract Britelix = new TransportPlaningInContract(true)
        {
            VendorId = "250282",
            VendorName = "Ekbackens Växthus",
            ArrivalTime = new TimeSpan(14, 45, 00),
            ExactQuantity = 1,
            RoundedQuantity = 1,
            VendorCity = "Klippan",
            OrderType = "IL",
        };

        public static TransportPlaningInContract Britelix2 = new TransportPlaningInContract(true)
        {
            VendorId = "250282",
            VendorName = "Ekbackens Växthus",
            ArrivalTime = new TimeSpan(07, 45, 00),
            ExactQuantity = 4.32,
            RoundedQuantity = 5,
            VendorCity = "Klippan",
            OrderType = "IL",
        };

        /// <summary>
        /// Order is neither by arrival time nor by declaration: the first item arrives at 10:30 and
        /// the earliest, at 07:45, comes last, so anything needing a time sequence must sort the
        /// list.
        /// </summary>
        public static List<TransportPlaningInContract> GetAll()
        {
            return new List<TransportPlaningInContract>()
            {
                Eldenia,
                Calvatia,
                Britelix,
                Eldenia2,
                Eldenia3,
                Britelix2
            };
        }
    }
}
