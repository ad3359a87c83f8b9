/*
 * Checks the exchange of tax data: building the request document, parsing the reply into items and
 * errors, remapping the EGF_EUR and ESt_EUR flags, and parsing numbers. It also checks how the COM
 * path behaves when test mode is off, serialising a command bean, turning handler errors into
 * command results, and deriving a tax project's state from version attributes. Reply is one shared
 * sample with two typed results and a RequestDocument result carrying a global error.
 */
using System;
using System.Linq;
using Dorrinex.Business.HaufeIntegration;
using Dorrinex.Business.HaufeIntegration.CommandBeans;
using Dorrinex.Business.HaufeIntegration.Rewe;
using Dorrinex.Framework.Base.Commands;
using Dorrinex.ModelSystem.Core.Version;
using Xunit;

namespace Dorrinex.Tests
{
    public class HaufeIntegrationTests
    {
        /// <summary>
        /// The RequestDocument result has its own item X. The parse test expects only E1 and U1, so
        /// that result's items are not collected, while its error goes to GlobalErrors and the EUR
        /// error stays a request error.
        /// </summary>
        private const string Reply =
            "<BHDataMiningResultDocument><ResultList>" +
            "<Result Type=\"DORRINEX_ESt\"><Year>2016</Year><DataItems><DataItem Id=\"E1\" Value=\"1234.56\" /></DataItems></Result>" +
            "<Result Type=\"DORRINEX_EUR_ESt\"><Year>2016</Year><DataItems><DataItem Id=\"U1\" Value=\"7\" /></DataItems>" +
            "<ErrorList><Error Origin=\"EUR\" UserMessage=\"unvollständig\" /></ErrorList></Result>" +
            "<Result Type=\"RequestDocument\"><DataItems><DataItem Id=\"X\" Value=\"0\" /></DataItems>" +
            "<ErrorList><Error Origin=\"Global\" UserMessage=\"Mandant fehlt\" /></ErrorList></Result>" +
            "</ResultList></BHDataMiningResultDocument>";

        [Fact]
        public void RequestForYearAndTypesHasOneRequestPerType()
        {
            // Three flags are combined with bitwise or, and each set flag becomes one Request
            // named by its type string, for example EGF_EUR as DORRINEX_EUR_EGF.
            string xml = BHDataMiningRequestDocument.Create(2016, HaufeReweRequestType.ESt | HaufeReweRequestType.EGF_EUR | HaufeReweRequestType.GewSt).ToXml();

            Assert.Contains("DORRINEX_ESt", xml);
            Assert.Contains("DORRINEX_EUR_EGF", xml);
            Assert.Contains("DORRINEX_GewSt", xml);
            Assert.DoesNotContain("DORRINEX_KSt", xml);
            // Splitting on <Request> gives one more piece than there are matches, hence the minus
            // one.
            Assert.Equal(3, xml.Split(new[] { "<Request>" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void ParsedReplyKeepsItemsAndRequestErrorsAndTakesTypeNoneAsGlobalErrors()
        {
            HaufeReweDataResponse response = HaufeReweDataResponse.ParseHaufeResponse(Reply);

            Assert.Equal(new[] { "E1", "U1" }, response.DataItems.Select(i => i.Id).OrderBy(i => i));
            Assert.Equal("unvollständig", response.RequestErrors.Single().UserMessage);
            Assert.Equal("Mandant fehlt", response.GlobalErrors.Single().UserMessage);
        }

        [Fact]
        public void EgfEurRemapSwapsBothWays()
        {
            // The EGF_EUR flag is replaced by ESt_EUR while other flags (EGF here) are kept, and a
            // value without EGF_EUR comes back unchanged; the reverse call swaps the other way.
            Assert.Equal(HaufeReweRequestType.EGF | HaufeReweRequestType.ESt_EUR,
                HaufeRequestExtensions.Change_EGF_EUR_To_ESt_EUR(HaufeReweRequestType.EGF | HaufeReweRequestType.EGF_EUR));
            Assert.Equal(HaufeReweRequestType.ESt, HaufeRequestExtensions.Change_EGF_EUR_To_ESt_EUR(HaufeReweRequestType.ESt));
            Assert.Equal(HaufeReweRequestType.EGF_EUR, HaufeRequestExtensions.Change_ESt_EUR_To_EGF_EUR(HaufeReweRequestType.ESt_EUR));

            // The variant with the EGF/EUR remap still yields the same two items from Reply.
            HaufeReweDataResponse response = HaufeReweDataResponse.ParseHaufeResponseWithEGFEURHack(Reply);
            Assert.Equal(2, response.DataItems.Count());
        }

        [Fact]
        public void ParseDoubleTakesThePointAsDecimalSeparator()
        {
            // A point separates the decimals and a leading minus is accepted; non-numeric text
            // throws FormatException.
            Assert.Equal(1234.56, HaufeReweDataParser.Instance.ParseDouble("1234.56"));
            Assert.Equal(-0.5, HaufeReweDataParser.Instance.ParseDouble("-0.5"));
            Assert.Throws<FormatException>(() => HaufeReweDataParser.Instance.ParseDouble("abc"));
        }

        [Fact]
        public void GetReweDataGoesOnToTheComServerWithoutTestMode()
        {
            // Type.GetTypeFromProgID has no COM under Mono: the request stops at that line.
            Environment.SetEnvironmentVariable("DORRINEX_HAUFE_REWETEST", null);
            var request = new HaufeReweDataRequest("10001", 2016, HaufeReweRequestType.EGF_EUR);

            Assert.Throws<NotImplementedException>(() => HaufeReweDataProvider.Instance.GetReweData(request));
            // The request still reports EGF_EUR after the failed call, so the request object's
            // type was not remapped in place.
            Assert.Equal(HaufeReweRequestType.EGF_EUR, request.RequestType);
        }

        [Fact]
        public void CommandBeansSerialiseAndReadBack()
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(ImportTaxProject));
            var bean = new ImportTaxProject { OpenClientMode = ClientMode.OpenOrCreate };
            var writer = new System.IO.StringWriter();
            serializer.Serialize(writer, bean);

            // The enum is written by its name, and reading it back gives the same value.
            Assert.Contains("OpenOrCreate", writer.ToString());
            var back = (ImportTaxProject)serializer.Deserialize(new System.IO.StringReader(writer.ToString()));
            Assert.Equal(ClientMode.OpenOrCreate, back.OpenClientMode);
        }

        [Fact]
        public void CommandErrorBecomesFailedResultWithItsEventId()
        {
            Assert.Equal(EventIds.InputNotFound, new XmlCommandHandlerException(XmlCommandHandlerErrorCode.InputNotFound, "x").ToCommandResult().EventId);
            Assert.Equal(EventIds.ReadInputFailed, new XmlCommandHandlerException(XmlCommandHandlerErrorCode.ReadInputFailed, "x").ToCommandResult().EventId);
            Assert.Equal(EventIds.WriteOutputFailed, new XmlCommandHandlerException(XmlCommandHandlerErrorCode.WriteOutputFailed, "x").ToCommandResult().EventId);
            // An undefined code such as 99 gives a failed result with InternalError, and its
            // message contains the exception text.
            CommandResult other = new XmlCommandHandlerException((XmlCommandHandlerErrorCode)99, "kaputt").ToCommandResult();
            Assert.False(other.Success);
            Assert.Equal(EventIds.InternalError, other.EventId);
            Assert.Contains("kaputt", other.Message);
        }

        [Fact]
        public void TaxProjectStateFollowsBitZeroAlone()
        {
            // Abgeschlossen decides the state even when combined with another flag; without it,
            // DorrinexFiksModule alone gives In Bearbeitung.
            Assert.Equal("Abgeschlossen", new VersionInfo { Attributes = VersionInfoAttribute.Abgeschlossen | VersionInfoAttribute.FiksProvider }.GetTaxProjectInfoState());
            Assert.Equal("In Bearbeitung", new VersionInfo { Attributes = VersionInfoAttribute.DorrinexFiksModule }.GetTaxProjectInfoState());
        }
    }
}
