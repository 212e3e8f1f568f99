/*
 * Generates 120 sync vendor contracts from one template. Each copy's Id, texts, post code,
 * organisation number and GLN are numbered by its position, and the rows are dated one day apart
 * up to midnight today.
 */
using System;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Fetch.Sync;

namespace QualaTec.Erp.Service.TestData.Sync
{
    public class TestSyncVendors
    {
        public static DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        public static SyncVendorContract TemplateVendor = new SyncVendorContract(true)
        {
            Id = "99000000",
            Name = "Leverantören AB",
            Address1 = "Adress1",
            Address2 = "Adress2",
            PostCode = "12000",
            City = "City",
            CountryId = "SE",
            OrganisationNumber = "9697162000",
            GLN = "1847976000000",
            ModifiedDate = Now
        };

        public static List<SyncVendorContract> GetAll()
        {
            var syncVendors = new List<SyncVendorContract>();

            var numOfItems = 120;
            for (var i = 0;i < numOfItems;i++)
            {
                var j = i + 1;
                var dataRow = (SyncVendorContract) TemplateVendor.Clone();
                // For row j the Id becomes 99000000 + j, giving 99000001 to 99000120.
                var newId = int.Parse(dataRow.Id) + j;
                dataRow.Id = newId.ToString();
                dataRow.Name += " " + j;
                dataRow.Address1 += " " + j;
                dataRow.Address2 += " " + j;
                var newPostCode = int.Parse(dataRow.PostCode) + j;
                dataRow.PostCode = newPostCode.ToString();
                dataRow.City += " " + j;
                // Rows whose zero-based index is divisible by three, 40 of the 120, get DK.
                if (i % 3 == 0)
                    dataRow.CountryId = "DK";
                // Both numbers exceed the int range, so they are parsed as long before j is added.
                var newOrganisationNumber = long.Parse(dataRow.OrganisationNumber) + j;
                dataRow.OrganisationNumber = newOrganisationNumber.ToString();
                var newGln = long.Parse(dataRow.GLN) + j;
                dataRow.GLN = newGln.ToString();
                // Row 1 gets Now minus 119 days, and row 120 gets Now.
                var newModifiedDate = Now.AddDays(-1*numOfItems).AddDays(j);
                dataRow.ModifiedDate = newModifiedDate;
                syncVendors.Add(dataRow);   
            }
            return syncVendors;
        }
    }
}
