using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class TranslatedOriginTextContract
    {
        /// <summary>
        /// For production use
        /// </summary>
        /// <param name="bisonContract">Contract corresponding with the used Bison-service</param>
        public TranslatedOriginTextContract(TranslatedOriginTextBisonContract bisonContract)
        {
            // A null bisonContract throws NullReferenceException here.
            this.ErpLanguageString = bisonContract.LANG;
            this.RequestedResourceName = bisonContract.APP;
            // KOD becomes LanguageCode, while LANG becomes ErpLanguageString.
            this.LanguageCode = bisonContract.KOD;
            this.TranslatedResouceText = bisonContract.TXT;
        }

        /// <summary>
        /// Constructor should not be available for production code. <br/>
        /// Only used to test new Entity Framework and empty DTO´s.
        /// </summary>
        /// <param name="isUsedOnlyForTesting"></param>
        public TranslatedOriginTextContract(bool isUsedOnlyForTesting = false)
        {
            // The default is false, so calling this with no argument always throws. Only an
            // explicit true gives an instance, with every property left null.
            if (!isUsedOnlyForTesting)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }

        public string ErpLanguageString { get; set; }

        public string RequestedResourceName { get; set; }

        public string LanguageCode { get; set; }

        public string TranslatedResouceText { get; set; }
    }
}
