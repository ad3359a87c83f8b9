/*
 * Reads a year and a comma list of request types from the command line, prints the XML request
 * document built from them, and, given a reply file, parses and prints that reply's data items and
 * errors. It then asks the data provider for the same year and types, and prints either the reply
 * or just the exception's type and message. Last, it round-trips an ImportTaxProject command
 * through XmlSerializer and reads an optional user bean, turning any failure into an
 * XmlCommandHandlerException's command result. Given a fifth argument, it also prints the tax
 * project state of the version attributes named there.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Dorrinex.Business.HaufeIntegration;
using Dorrinex.Business.HaufeIntegration.CommandBeans;
using Dorrinex.Business.HaufeIntegration.Rewe;
using Dorrinex.Framework.Base.Commands;
using Dorrinex.ModelSystem.Core.Version;

// Example of the accounting data library: HaufeIntegrationExample YEAR TYPES [REPLY.xml [BEAN.xml [ATTRIBUTES]]]
// TYPES is a comma list of HaufeReweRequestType names, e.g. ESt,EGF_EUR,GewSt; BEAN.xml an
// ImportTaxProject command to read; ATTRIBUTES a comma list of VersionInfoAttribute names.
static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        // The first two arguments are required: with fewer, indexing args throws
        // IndexOutOfRangeException before anything is printed.
        int year = int.Parse(args[0]);
        // Enum.Parse accepts a comma list and ORs the named values, so "ESt,GewSt" gives one value
        // that carries both types.
        var types = (HaufeReweRequestType)Enum.Parse(typeof(HaufeReweRequestType), args[1]);
        Console.WriteLine(BHDataMiningRequestDocument.Create(year, types).ToXml());

        if (args.Length > 2)
            Print(HaufeReweDataResponse.ParseHaufeResponse(File.ReadAllText(args[2])));

        Console.WriteLine("GetReweData:");
        try
        {
            // A failing provider call does not end the program: the catch below prints the
            // exception's type name and message, and the bean part still runs.
            Print(HaufeReweDataProvider.Instance.GetReweData(new HaufeReweDataRequest("1", year, types)));
        }
        catch (Exception error)
        {
            Console.WriteLine("  stopped: " + error.GetType().Name + ": " + error.Message);
        }

        // A command bean written and read back, then the one the user gives, if any.
        var serializer = new XmlSerializer(typeof(ImportTaxProject));
        var written = new StringWriter();
        // TaxProjectKey.Name takes the raw TYPES argument as written, for example "ESt,GewSt", not
        // the parsed enum.
        serializer.Serialize(written, new ImportTaxProject { OpenClientMode = ClientMode.OpenOrCreate,
            ClientKey = new ClientKey { Id = "1", Name = "Mandant 1" }, TaxProjectKey = new TaxProjectKey { Year = year, Name = args[1] } });
        Console.WriteLine(written);
        // The bean is read back from the very text just written, so the printed fields show what
        // survives a serializer round trip.
        Print((ImportTaxProject)serializer.Deserialize(new StringReader(written.ToString())));
        if (args.Length > 3)
        {
            try
            {
                // A missing file is thrown inside the try, so it reaches the same catch as a read
                // failure, but with its own error code.
                if (!File.Exists(args[3]))
                    throw new XmlCommandHandlerException(XmlCommandHandlerErrorCode.InputNotFound, "Datei nicht gefunden: " + args[3]);
                using (var reader = File.OpenText(args[3]))
                    Print((ImportTaxProject)serializer.Deserialize(reader));
            }
            catch (Exception error)
            {
                // Any other exception is wrapped with ReadInputFailed and keeps only its message;
                // XmlSerializer reports malformed XML as InvalidOperationException, which lands
                // here.
                var commandError = error as XmlCommandHandlerException ?? new XmlCommandHandlerException(XmlCommandHandlerErrorCode.ReadInputFailed, error.Message);
                CommandResult result = commandError.ToCommandResult();
                // Only the text before the first '\n' of the message is printed.
                Console.WriteLine("ToCommandResult: Success={0} EventId={1} Message={2}", result.Success, result.EventId, result.Message.Split('\n')[0]);
            }
        }
        // Like TYPES, a comma list here is ORed into one attribute value before
        // GetTaxProjectInfoState is asked.
        if (args.Length > 4)
            Console.WriteLine("GetTaxProjectInfoState({0}): {1}", args[4],
                new VersionInfo { Attributes = (VersionInfoAttribute)Enum.Parse(typeof(VersionInfoAttribute), args[4]) }.GetTaxProjectInfoState());
        // The exit code is 0 even when the provider call or the bean read failed, because both
        // failures are caught above.
        return 0;
    }

    static void Print(ImportTaxProject bean)
    {
        Console.WriteLine("  read back: {0} client {1} ({2}), tax project {3} {4}", bean.OpenClientMode, bean.ClientKey.Id, bean.ClientKey.Name, bean.TaxProjectKey.Name, bean.TaxProjectKey.Year);
    }

    static void Print(HaufeReweDataResponse response)
    {
        foreach (ReweDataItem item in response.DataItems)
            Console.WriteLine("  item {0} = {1} ({2})", item.Id, item.Value, HaufeReweDataParser.Instance.ParseDouble(item.Value));
        foreach (Error error in response.RequestErrors)
            Console.WriteLine("  request error {0}: {1}", error.Origin, error.UserMessage);
        foreach (Error error in response.GlobalErrors)
            Console.WriteLine("  global error {0}: {1}", error.Origin, error.UserMessage);
    }
}
