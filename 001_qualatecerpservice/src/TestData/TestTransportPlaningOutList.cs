/*
 * Supplies four fixed outbound transport planning contracts for tests through GetAll.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using System;

namespace QualaTec.Erp.Service.TestData
{
    public class TestTransportPlaningOutList
    {
        /// <summary>
        /// The fields are declared below, but as static fields they are initialized before this
        /// method first runs. The list order does not follow ArrivalTime.
        /// </summary>
        public static List<TransportPlaningOutContract> GetAll()
        {
            return new List<TransportPlaningOutContract>
            {
                Velsavio, LarsWeldania, Cydalor, NorraLor
            };
        }

        #region Helpers


        /// <summary>
        /// In every entry RoundedQuantity is ExactQuantity rounded up to a whole number: 8.67 gives
        /// 9 and 4.37 gives 5, while 1.00 and 0.00 stay 1 and 0.
        /// </summary>
        public static TransportPlaningOutContract Velsavio = new TransportPlaningOutContract(true) { CustomId = "104580", CustomerName = "Testkund Ett", ArrivalTime = new TimeSpan(10, 30, 0), District = "B02", ExactQuantity = 8.67,RoundedQuantity = 9 ,City = "Helsingborg" };
        public static TransportPlaningOutContract LarsWeldania = new TransportPlaningOutContract(true) { CustomId = "103909", CustomerName = "Testkund Två", ArrivalTime = new TimeSpan(9, 00, 0), District = "B02", ExactQuantity = 4.37, RoundedQuantity = 5, City = "Kristianstad" };
        public static TransportPlaningOutContract Cydalor = new TransportPlaningOutContract(true) { CustomId = "250282", CustomerName = "Testkund Tre", ArrivalTime = new TimeSpan(14, 45, 0), District = "B02", ExactQuantity = 1.00, RoundedQuantity = 1, City = "Karlshamn" };
        /// <summary>
        /// The only entry in district B07; the other three share B02.
        /// </summary>
        public static TransportPlaningOutContract NorraLor = new TransportPlaningOutContract(true) { CustomId = "105390", CustomerName = "Testkund Fyra", ArrivalTime = new TimeSpan(16, 00, 0), District = "B07", ExactQuantity = 0.00, RoundedQuantity = 0, City = "Löderup" };


        #endregion

    }


}
