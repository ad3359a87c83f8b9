/*
 * Maps the reply XML of the data-mining call onto objects. Parse deserializes a
 * BHDataMiningResultDocument whose ResultList holds one Result per returned type. Each Result has
 * optional data items, a no-data text and errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Dorrinex.Business.HaufeIntegration.Rewe
{
    [Serializable]
    public class BHDataMiningResultDocument
    {
        public int DocumentVersion { get; set; }

        private ResultList _resultList;

        /// <summary>
        /// The getter never returns null, so a reply without results can be iterated as an empty
        /// list.
        /// </summary>
        public ResultList ResultList
        {
            get
            {
                if (_resultList == null)
                    _resultList = new ResultList();

                return _resultList;
            }
            set { _resultList = value; }
        }

        public static BHDataMiningResultDocument Parse(string xml)
        {
            using (StringReader sr = new StringReader(xml))
            {
                // A new XmlSerializer is built on each call, and malformed XML makes Deserialize
                // throw InvalidOperationException.
                var serializer = new XmlSerializer(typeof(BHDataMiningResultDocument));
                return (BHDataMiningResultDocument)serializer.Deserialize(sr);
            }
        }

    }

    [Serializable]
    public class Result
    {
        /// <summary>
        /// Read through the XmlEnum names, e.g. "DORRINEX_ESt"; "RequestDocument" maps to None.
        /// </summary>
        [XmlAttribute("Type")]
        public HaufeReweRequestType ResultType { get; set; }
        public int Year { get; set; }
        /// <summary>
        /// DataItems, NoData and ErrorList stay null when their element is absent;
        /// HaufeReweDataResponse checks DataItems and ErrorList for null before copying them.
        /// </summary>
        public ReweDataItemList DataItems { get; set; }
        public NoData NoData { get; set; }
        public ErrorList ErrorList { get; set; }
    }

    [Serializable]
    public class NoData
    {
        /// <summary>
        /// Wraps the no-data message, whose text sits in the Contents attribute of a Text element.
        /// </summary>
        public Text Text { get; set; }
    }

    [Serializable]
    public class Text
    {
        [XmlAttribute]
        public string Contents { get; set; }
    }

    [Serializable]
    public class Error
    {
        [XmlAttribute]
        public string Origin { get; set; }
        [XmlAttribute]
        public string TechnicalInformation { get; set; }
        [XmlAttribute]
        public string UserMessage { get; set; }
    }


    [Serializable]
    public class ResultList : List<Result>
    {
    }

    [Serializable]
    public class ErrorList : List<Error>
    {
    }
}
