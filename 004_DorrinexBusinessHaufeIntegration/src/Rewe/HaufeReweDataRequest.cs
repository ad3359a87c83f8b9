/*
 * Immutable request for one client and year with a flag set of data types. ToHaufeRequest turns it
 * into the request XML, which does not include ClientId.
 */
using System.IO;

namespace Dorrinex.Business.HaufeIntegration.Rewe
{
    public class HaufeReweDataRequest
    {
        public HaufeReweDataRequest(string clientId, int year, HaufeReweRequestType requestType)
        {
            ClientId = clientId;
            Year = year;
            RequestType = requestType;
        }

        public string ClientId { get; private set; }
        public int Year { get; private set; }
        public HaufeReweRequestType RequestType { get; private set; }

        internal string ToHaufeRequest()
        {
            return BHDataMiningRequestDocument.Create(Year, RequestType).ToXml();
        }
    }
}
