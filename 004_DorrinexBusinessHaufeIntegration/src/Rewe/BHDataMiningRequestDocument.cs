/*
 * Builds the request XML for the data-mining COM call. Create expands a flag combination into one
 * Request per set flag and fills each with fixed defaults. ToXml then serializes the whole
 * document with XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Dorrinex.Business.HaufeIntegration.Rewe
{
    [Serializable]
    public class BHDataMiningRequestDocument
    {
        /// <summary>
        /// XmlSerializer writes only public members, so this private field never appears in the
        /// XML.
        /// </summary>
        private XmlSerializer _serializer = new XmlSerializer(typeof(BHDataMiningRequestDocument));

        public int DocumentVersion { get; set; }

        private RequestList _requestList;

        public RequestList RequestList
        {
            // Because the list is created on first access, Create can call Add without a null
            // check.
            get
            {
                if (_requestList == null)
                    _requestList = new RequestList();

                return _requestList;
            }
            set { _requestList = value; }
        }

        public string ToXml()
        {
            using (StringWriter sw = new StringWriter())
            {
                _serializer.Serialize(sw, this);
                return sw.ToString();
            }
        }

        public static BHDataMiningRequestDocument Create(int year, HaufeReweRequestType requestType)
        {
            BHDataMiningRequestDocument doc = new BHDataMiningRequestDocument();
            doc.DocumentVersion = 1;
            // Enum.GetValues returns members in ascending value order, so requests follow ESt,
            // ESt_EUR, EGF and so on. None is skipped because HasFlag(None) is true for every
            // value. Example: ESt|GewSt (1|64) yields two requests, ESt then GewSt, while None
            // alone yields an empty list.
            foreach (HaufeReweRequestType i in Enum.GetValues(typeof(HaufeReweRequestType)).Cast<HaufeReweRequestType>())
            {
                if (i == HaufeReweRequestType.None)
                    continue;

                if (requestType.HasFlag(i))
                {
                    Request request = Request.CreateDefault(year, i);
                    doc.RequestList.Add(request);
                }
            }
            return doc;
        }
    }

    [Serializable]
    public class Request
    {
        public HaufeReweRequestType RequestType { get; set; }
        public int CompanyID { get; set; }
        public int Year { get; set; }
        public string YearType { get; set; }
        public string PeriodType { get; set; }
        public string ReportQuantisation { get; set; }

        public static Request CreateDefault(int year, HaufeReweRequestType reweRequestType)
        {
            Request request = new Request();
            // Every request gets these fixed defaults, and CompanyID is sent as -1 whatever client
            // the caller has in mind.
            request.CompanyID = -1;
            request.PeriodType = "Month";
            request.ReportQuantisation = "perYear";
            request.YearType = "calendarYear";
            request.RequestType = reweRequestType;
            request.Year = year;
            return request;
        }
    }

    [Serializable]
    public class RequestList : List<Request>
    {
    }
}
