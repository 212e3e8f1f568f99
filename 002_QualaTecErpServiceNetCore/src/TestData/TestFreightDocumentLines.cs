using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch.Freight;
using QualaTec.Erp.Service.TestData.BaseRegister;

namespace QualaTec.Erp.Service.TestData
{
    public class TestFreightDocumentLines
    {
        public static List<FreightDocumentLineContract> GetAll()
        {
            return new List<FreightDocumentLineContract>()
            {
                WirahillOctoberFirstRowOne,
                WirahillOctoberFirstRowTwo,
                WirahillOctoberSecondRowOne,
                WirahillOctoberSecondRowTwo
            };
        }

        public static FreightDocumentLineContract WirahillOctoberFirstRowOne = new FreightDocumentLineContract(true)
        {
            No = TestFreightDocuments.WirahillOctoberFirst.FreightDocumentNumber,
            LineNo = 1,
            Description = "Test 1",
            OrderQuantity = 5,
            TypeofParcel = "Typ av parcel"
        };

        public static FreightDocumentLineContract WirahillOctoberFirstRowTwo = new FreightDocumentLineContract(true)
        {
            No = TestFreightDocuments.WirahillOctoberFirst.FreightDocumentNumber,
            LineNo = 2,
            Description = "Test 2",
            OrderQuantity = 3,
            TypeofParcel = "Typ av parcel"
        };

        public static FreightDocumentLineContract WirahillOctoberSecondRowOne = new FreightDocumentLineContract(true)
        {
            No = TestFreightDocuments.WirahillOctoberSecond.FreightDocumentNumber,
            LineNo = 3,
            Description = "Test 1",
            OrderQuantity = 5,
            TypeofParcel = "Typ av parcel"
        };

        public static FreightDocumentLineContract WirahillOctoberSecondRowTwo = new FreightDocumentLineContract(true)
        {
            No = TestFreightDocuments.WirahillOctoberSecond.FreightDocumentNumber,
            LineNo = 4,
            Description = "Test 2",
            OrderQuantity = 3,
            TypeofParcel = "Typ av parcel"
        };
    }
}
