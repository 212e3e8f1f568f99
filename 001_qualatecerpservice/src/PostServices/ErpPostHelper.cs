/*
 * Turns the JSON text returned by post calls into typed results through the injected
 * ISharedJsonConverter, which is the only state the helper holds. Each response shape has a small
 * wrapper class that derives from PostBaseReponseData and adds a single data property typed to
 * that call's payload. Some converters then pass data into a contract constructor. Others hand
 * back the wrapper itself, so callers see its base members too. The methods share nothing but the
 * converter, so they can be called in any order and more than once.
 */
using QualaTec.Auth.Contract.SharedInterfaces;
using QualaTec.Erp.Service.BisonContracts.Fetch;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;
using System.Collections.Generic;
using QualaTec.Erp.Service.BisonContracts.Post;

namespace QualaTec.Erp.Service.PostServices
{
    /// <summary>
    /// Each ConvertTo method deserializes into exactly one wrapper type. A new response shape
    /// therefore needs its own wrapper class and method.
    /// </summary>
    public class ErpPostHelper
    {
        /// <summary>
        /// All deserialization goes through this converter. The helper never touches JSON text
        /// itself.
        /// </summary>
        private readonly ISharedJsonConverter _jsonConverter;

        /// <summary>
        /// The converter is stored without a check. If it is null, the first ConvertTo call throws
        /// a NullReferenceException rather than the constructor.
        /// </summary>
        public ErpPostHelper(ISharedJsonConverter jsonConverter)
        {
            _jsonConverter = jsonConverter;

        }

        /// <summary>
        /// Reads data from the deserialized wrapper and passes it to the contract constructor. If
        /// the converter yields null, reading response.data throws before any contract is built.
        /// </summary>
        public DirectDeliveryCreateCCPostResponseContract ConvertToDirectDeliveryCreateCCResponseData(string responseData)
        {
            var response = _jsonConverter.DeserializeObject<DirectDeliveryCreateCCPostResponseData>(responseData);

            return new DirectDeliveryCreateCCPostResponseContract(response.data);
        }

        /// <summary>
        /// The list endpoint's data already holds a collection, so it goes straight into
        /// SplittedOrderListContract.
        /// </summary>
        public SplittedOrderListContract ConvertToSplittedOrdersResponseData(string responseData)
        {
            var response = _jsonConverter.DeserializeObject<SplittedOrderListBisonContract>(responseData);

            return new SplittedOrderListContract(response.data);
        }

        /// <summary>
        /// Used for the single-order response. It returns the same SplittedOrderListContract type
        /// as the list variant, so callers handle both calls alike.
        /// </summary>
        public SplittedOrderListContract ConvertToSplittedOrderResponseData(string responseData)
        {
            var response = _jsonConverter.DeserializeObject<SplittedOrderSingleBisonContract>(responseData);
            // Wraps the one order in a new one-element list. For example, one order in the JSON
            // gives a contract over a list of count 1. If data is null, the list still has count 1
            // and holds a null element.
            return new SplittedOrderListContract(new List<SplittedOrderBisonContract>{ response.data});
        }

        /// <summary>
        /// Same unwrap pattern as the create call, but with the update wrapper type.
        /// </summary>
        public DirectDeliveryUpdateCCPostResponseContract ConvertToDirectDeliveryUpdateCCResponseData(string responseData)
        {
            var response = _jsonConverter.DeserializeObject<DirectDeliveryUpdateCCPostResponseData>(responseData);

            return new DirectDeliveryUpdateCCPostResponseContract(response.data);
        }


        /// <summary>
        /// Deserializes the create-booking wrapper and builds the contract from its data.
        /// </summary>
        public TransportBookingPostResponseContract ConvertToTransportBookingCreateResponseData(string responseData)
        {
            var response = _jsonConverter.DeserializeObject<TransportBookingCreatePostResponseData>(responseData);

            return new TransportBookingPostResponseContract(response.data);
        }

        /// <summary>
        /// Forecast responses follow the same unwrap-into-contract pattern.
        /// </summary>
        public ForecastPostResponseContract ConvertToForecastResponseData(string responseData)
        {
            var response = _jsonConverter.DeserializeObject<ForecastPostResponseData>(responseData);

            return new ForecastPostResponseContract(response.data);
        }

        /// <summary>
        /// This method and the three below return the wrapper unchanged. data and the base members
        /// reach the caller as they are, and a null from the converter is passed through without an
        /// exception.
        /// </summary>
        public ShipAddressPostResponseData ConvertToShipAddressResponseData(string responseData)
        {
            return _jsonConverter.DeserializeObject<ShipAddressPostResponseData>(responseData);
        }

        public TransportOrderPostResponseData ConvertToTransportOrderResponseData(string responseData)
        {
            return _jsonConverter.DeserializeObject<TransportOrderPostResponseData>(responseData);
        }

        public PalletInformationPostResponseData ConvertToPalletInformationResponseData(string responseData)
        {
            return _jsonConverter.DeserializeObject<PalletInformationPostResponseData>(responseData);
        }

        public PostCustomerOrdersWithLinesResponseData ConvertToPostCustomerOrdersWithLinesResponseData(string responseData)
        {
            return _jsonConverter.DeserializeObject<PostCustomerOrdersWithLinesResponseData>(responseData);
        }
    }

    /// <summary>
    /// This payload and the other two below have no mapping attributes. How JSON keys bind to these
    /// property names therefore depends on the converter's settings.
    /// </summary>
    public class ShipAddressPostData
    {
        public string ADID { get; set; }
        public string AD1 { get; set; }
        public string AD2 { get; set; }
        public string AD3 { get; set; }
        public string ORT { get; set; }
        public string MTEL { get; set; }
        public string TEL { get; set; }
        public string CDAT { get; set; }
        public string PNR { get; set; }
        public string KNR { get; set; }
    }

    /// <summary>
    /// Every item of TransportOrderPostResponseData.data has this shape. All members are strings
    /// except HFJN.
    /// </summary>
    public class TransportOrderPostData
    {
        public string ANR { get; set; }
        public string UNR { get; set; }
        public string LST { get; set; }
        public string OTYP { get; set; }
        public string BVK { get; set; }
        public string VAL { get; set; }
        public string VLT { get; set; }
        public string VREF { get; set; }
        public string ODAT { get; set; }
        public string OLTI { get; set; }
        public string PLT { get; set; }
        public string SHIPT { get; set; }
        public string SHIPD { get; set; }
        public string EBNR { get; set; }
        public string EREF { get; set; }
        public string FMOD { get; set; }
        /// <summary>
        /// The only bool here. The JSON value must be one the converter can turn into a bool, or
        /// deserialization fails.
        /// </summary>
        public bool HFJN { get; set; }
        public string KNR { get; set; }
        public string NAMN { get; set; }
        public string AD1 { get; set; }
        public string AD2 { get; set; }
        public string PNR { get; set; }
        public string ORT { get; set; }
        public string LNDK { get; set; }
        public string MAD1 { get; set; }
        public string MAD2 { get; set; }
        public string MAD3 { get; set; }
        public string MPNR { get; set; }
        public string MORT { get; set; }
        public string AAD1 { get; set; }
        public string AAD2 { get; set; }
        public string AAD3 { get; set; }
        public string APNR { get; set; }
        public string AORT { get; set; }
        public string INFO { get; set; }
        public string POS { get; set; }
        public string AID { get; set; }
        public string KVA { get; set; }
        public string KV1 { get; set; }
        public string KV2 { get; set; }
        public string PAL { get; set; }
        public string LPR { get; set; }
        public string NPR { get; set; }
        public string RBE { get; set; }
        public string MNPR { get; set; }
        public string ENH { get; set; }
        public string ATY { get; set; }
        public string BEN { get; set; }
        public string OTXT { get; set; }
        public string ITXT { get; set; }
    }

    /// <summary>
    /// Mostly strings, except NTV as decimal and five bools. These need JSON values the converter
    /// can convert to those types.
    /// </summary>
    public class PalletInformationPostData
    {
        public string SSCC { get; set; }
        public string BAR { get; set; }
        public string AID { get; set; }
        public string GTIN { get; set; }
        public decimal NTV { get; set; }
        public string FYL { get; set; }
        public string USED { get; set; }
        public string BEN { get; set; }
        public string APP { get; set; }
        public bool BFJN { get; set; }
        public bool PDJN { get; set; }
        public bool GRJN { get; set; }
        public bool LKRA { get; set; }
        public bool EVV { get; set; }
        public string PLN { get; set; }
        public string NR { get; set; }
        public string UNR { get; set; }
        public string POS { get; set; }
        public string SDAT { get; set; }
        public string STIM { get; set; }
        public string SPGM { get; set; }
        public string SUSR { get; set; }
        public string CDAT { get; set; }
        public string CTIM { get; set; }
        public string CPGM { get; set; }
        public string CUSR { get; set; }
    }
    public class PostCustomerOrdersWithLinesData
    {
        public string ANR { get; set; }
    }

    /// <summary>
    /// Every wrapper below follows the same pattern: PostBaseReponseData plus a data property whose
    /// type fixes what the matching ConvertTo method returns.
    /// </summary>
    public class PalletInformationPostResponseData : PostBaseReponseData
    {
        public PalletInformationPostData data { get; set; }
    }

    public class PostCustomerOrdersWithLinesResponseData : PostBaseReponseData
    {
        public PostCustomerOrdersWithLinesData data { get; set; }
    }

    public class TransportOrderPostResponseData : PostBaseReponseData
    {
        /// <summary>
        /// The only wrapper here whose data is a list, so one response can carry many transport
        /// orders.
        /// </summary>
        public List<TransportOrderPostData> data { get; set; }
    }

    public class ShipAddressPostResponseData : PostBaseReponseData
    {
        public ShipAddressPostData data { get; set; }
    }

    public class ForecastPostResponseData : PostBaseReponseData
    {
        public ForecastPostResponseBisonContract data { get; set; }
    }

    public class DirectDeliveryCreateCCPostResponseData : PostBaseReponseData
    {
        public DirectDeliveryCreateCCPostResponseBisonContract data { get; set; }
    }

    public class DirectDeliveryUpdateCCPostResponseData : PostBaseReponseData
    {
        public DirectDeliveryUpdateCCPostResponseBisonContract data { get; set; }
    }

    public class TransportBookingCreatePostResponseData : PostBaseReponseData
    {
        public TransportBookingPostResponseBisonContract data { get; set; }
    }
}
