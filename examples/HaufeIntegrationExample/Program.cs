using System;
using System.IO;
using Dorrinex.Business.HaufeIntegration.Rewe;

// Example of the accounting data library: HaufeIntegrationExample YEAR TYPES [REPLY.xml]
// TYPES is a comma list of HaufeReweRequestType names, e.g. ESt,EGF_EUR,GewSt.
static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        int year = int.Parse(args[0]);
        var types = (HaufeReweRequestType)Enum.Parse(typeof(HaufeReweRequestType), args[1]);
        Console.WriteLine(BHDataMiningRequestDocument.Create(year, types).ToXml());

        if (args.Length > 2)
            Print(HaufeReweDataResponse.ParseHaufeResponse(File.ReadAllText(args[2])));

        Console.WriteLine("GetReweData:");
        try
        {
            Print(HaufeReweDataProvider.Instance.GetReweData(new HaufeReweDataRequest("1", year, types)));
        }
        catch (Exception error)
        {
            Console.WriteLine("  stopped: " + error.GetType().Name + ": " + error.Message);
        }
        return 0;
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
