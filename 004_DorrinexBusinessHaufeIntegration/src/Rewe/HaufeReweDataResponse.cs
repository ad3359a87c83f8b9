/*
 * Defines the request-type flags and turns a reply document into per-type data and error lists.
 * ParseHaufeResponse walks the results: those of type None, written as RequestDocument, add their
 * errors to a global list, and every other result stores its items and errors under its type. The
 * EGF_EUR variant first swaps the ESt_EUR bit for EGF_EUR, matching the request change made in
 * HaufeReweDataProvider. The extension methods perform those bit swaps in both directions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Dorrinex.Business.HaufeIntegration.Rewe
{
    /// <summary>
    /// Each member is one bit, so types can be combined in one request. XmlEnum gives the names
    /// used in both the request and the reply XML.
    /// </summary>
    [Serializable]
    [Flags]
    public enum HaufeReweRequestType
    {
        [XmlEnum(Name = "RequestDocument")]
        None = 0,
        [XmlEnum(Name = "DORRINEX_ESt")]
        ESt = 1 << 0,
        [XmlEnum(Name = "DORRINEX_EUR_ESt")]
        ESt_EUR = 1 << 1,
        [XmlEnum(Name = "DORRINEX_EGF")]
        EGF = 1 << 2,
        [XmlEnum(Name = "DORRINEX_EUR_EGF")]
        EGF_EUR = 1 << 3,
        [XmlEnum(Name = "DORRINEX_KSt")]
        KSt = 1 << 4,
        [XmlEnum(Name = "DORRINEX_EUR_KSt")]
        KSt_EUR = 1 << 5,
        [XmlEnum(Name = "DORRINEX_GewSt")]
        GewSt = 1 << 6,
        [XmlEnum(Name = "DORRINEX_UStE")]
        USt = 1 << 7,
    }

    public class HaufeReweDataResponse
    {
        /// <summary>
        /// The constructor is private, so instances come only from the parse methods.
        /// </summary>
        private HaufeReweDataResponse() { }

        private readonly Dictionary<HaufeReweRequestType, ReweDataItemList> _items = new Dictionary<HaufeReweRequestType, ReweDataItemList>();
        private readonly Dictionary<HaufeReweRequestType, ErrorList> _errors = new Dictionary<HaufeReweRequestType, ErrorList>();
        private readonly ErrorList _globalErrors = new ErrorList();

        public IEnumerable<Error> GlobalErrors { get { return _globalErrors; } }
        /// <summary>
        /// Flattened across all types in dictionary enumeration order, neither grouped nor sorted.
        /// </summary>
        public IEnumerable<Error> RequestErrors { get { return _errors.Values.SelectMany(i => i); } }
        public IEnumerable<ReweDataItem> DataItems { get { return _items.Values.SelectMany(i => i); } }

        public static HaufeReweDataResponse ParseHaufeResponse(string xml)
        {
            return ParseHaufeResponse(xml, false);
        }

        public static HaufeReweDataResponse ParseHaufeResponseWithEGFEURHack(string xml)
        {
            return ParseHaufeResponse(xml, true);
        }

        private static HaufeReweDataResponse ParseHaufeResponse(string xml, bool parseWithEGFEURHack)
        {
            HaufeReweDataResponse response = new HaufeReweDataResponse();
            BHDataMiningResultDocument doc = BHDataMiningResultDocument.Parse(xml);
            foreach (Result result in doc.ResultList)
            {
                if (result.ResultType == HaufeReweRequestType.None)
                {
                    if (result.ErrorList != null)
                        response._globalErrors.AddRange(result.ErrorList);
                }
                else
                {
                    var resultType = parseWithEGFEURHack ? HaufeRequestExtensions.Change_ESt_EUR_To_EGF_EUR(result.ResultType) : result.ResultType;

                    // Fresh lists are filled so that a result with no DataItems or ErrorList
                    // element still gets an empty list.
                    ReweDataItemList items = new ReweDataItemList();
                    if (result.DataItems != null)
                        items.AddRange(result.DataItems);
                    // The indexer overwrites, so a second result of the same type replaces the
                    // first one's items and errors.
                    response._items[resultType] = items;

                    ErrorList errors = new ErrorList();
                    if (result.ErrorList != null)
                        errors.AddRange(result.ErrorList);
                    response._errors[resultType] = errors;
                }
            }
            return response;
        }
    }

    public static class HaufeRequestExtensions
    {
        public static HaufeReweRequestType Change_EGF_EUR_To_ESt_EUR(this HaufeReweRequestType requestType)
        {
            // Clears the EGF_EUR bit and sets ESt_EUR, and returns a value without EGF_EUR
            // unchanged. Example: EGF_EUR|GewSt (8|64 = 72) becomes ESt_EUR|GewSt (2|64 = 66).
            if ((requestType & HaufeReweRequestType.EGF_EUR) != HaufeReweRequestType.None)
            {
                requestType = requestType & ~HaufeReweRequestType.EGF_EUR;
                requestType = requestType | HaufeReweRequestType.ESt_EUR;
            }
            return requestType;
        }

        public static HaufeReweRequestType Change_ESt_EUR_To_EGF_EUR(this HaufeReweRequestType requestType)
        {
            // Reverse of the swap above. It is applied to each result type, so an ESt_EUR result
            // becomes EGF_EUR while ESt stays ESt.
            if ((requestType & HaufeReweRequestType.ESt_EUR) != HaufeReweRequestType.None)
            {
                requestType = requestType & ~HaufeReweRequestType.ESt_EUR;
                requestType = requestType | HaufeReweRequestType.EGF_EUR;
            }
            return requestType;
        }
    }
}
