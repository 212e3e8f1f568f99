/*
 * Four freight document line fixtures, two for each freight document. Each line is tied to its
 * parent through the parent's FreightDocumentNumber. Reading that number runs
 * TestFreightDocuments' static initializer first, so the parent values are set before these fields
 * are built. GetAll returns the lines in declaration order.
 */
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch.Freight;
using QualaTec.Erp.Service.TestData.BaseRegister;

namespace QualaTec.Erp.Service.TestData
{
    public class TestFreightDocumentLines
    {
        /// <summary>
        /// Each call builds a new list, so callers can add or remove entries without affecting
        /// later calls. The four contract objects in it are still the shared static instances.
        /// </summary>
        public static List<FreightDocumentLineContract> GetAll()
        {
            return new List<FreightDocumentLineContract>()
            {
                SolriliaOctoberFirstRowOne,
                SolriliaOctoberFirstRowTwo,
                SolriliaOctoberSecondRowOne,
                SolriliaOctoberSecondRowTwo
            };
        }

        public static FreightDocumentLineContract SolriliaOctoberFirstRowOne = new FreightDocumentLineContract(true)
        {
            No = TestFreightDocuments.SolriliaOctoberFirst.FreightDocumentNumber,
            LineNo = 1,
            Description = "Test 1",
            OrderQuantity = 5,
            TypeofParcel = "Typ av parcel"
        };

        public static FreightDocumentLineContract SolriliaOctoberFirstRowTwo = new FreightDocumentLineContract(true)
        {
            No = TestFreightDocuments.SolriliaOctoberFirst.FreightDocumentNumber,
            LineNo = 2,
            Description = "Test 2",
            OrderQuantity = 3,
            TypeofParcel = "Typ av parcel"
        };

        /// <summary>
        /// LineNo keeps counting across documents, so the second document's lines are 3 and 4
        /// rather than starting again at 1.
        /// </summary>
        public static FreightDocumentLineContract SolriliaOctoberSecondRowOne = new FreightDocumentLineContract(true)
        {
            No = TestFreightDocuments.SolriliaOctoberSecond.FreightDocumentNumber,
            LineNo = 3,
            Description = "Test 1",
            OrderQuantity = 5,
            TypeofParcel = "Typ av parcel"
        };

        public static FreightDocumentLineContract SolriliaOctoberSecondRowTwo = new FreightDocumentLineContract(true)
        {
            No = TestFreightDocuments.SolriliaOctoberSecond.FreightDocumentNumber,
            LineNo = 4,
            Description = "Test 2",
            OrderQuantity = 3,
            TypeofParcel = "Typ av parcel"
        };
    }
}
