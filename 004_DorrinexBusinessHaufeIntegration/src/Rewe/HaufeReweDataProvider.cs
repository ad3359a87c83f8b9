/*
 * Fetches reply data for a request from a COM object created through its ProgID. When a test
 * environment variable is set, it reads the reply from an XML file the user picks instead. For
 * EGF_EUR from 2015 on, it sends ESt_EUR in its place and parses the reply so that ESt_EUR results
 * are filed under EGF_EUR. The single shared instance is created on first use of Instance.
 */
using System;

namespace Dorrinex.Business.HaufeIntegration.Rewe
{
    public class HaufeReweDataProvider
    {
        private static HaufeReweDataProvider _instance;
        public static HaufeReweDataProvider Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new HaufeReweDataProvider();

                return _instance;
            }
        }

        private HaufeReweDataProvider()
        {
        }


        public HaufeReweDataResponse GetReweData(HaufeReweDataRequest request)
        {
            var hackvar = Environment.GetEnvironmentVariable("DORRINEX_HAUFE_REWETEST");
            var egfEurHackVar = Environment.GetEnvironmentVariable("DORRINEX_HAUFE_REWE_EGF_NEU");

            // When DORRINEX_HAUFE_REWETEST is set to anything but "0", the reply is read from a
            // user-chosen file. If the dialog is cancelled, the normal COM request still follows.
            if (!String.IsNullOrEmpty(hackvar) && hackvar != "0")
            {
                // DORRINEX_HAUFE_REWE_EGF_NEU applies the same EGF_EUR remapping to the file
                // contents.
                bool egfEurHack = !String.IsNullOrEmpty(egfEurHackVar) && egfEurHackVar != "0";
                using (System.Windows.Forms.OpenFileDialog fileDialog1 = new System.Windows.Forms.OpenFileDialog())
                {
                    fileDialog1.Filter = "Xml files (.xml)|*.xml";
                    fileDialog1.RestoreDirectory = true;
                    if (fileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The chosen file is parsed and returned at once, so no COM call takes
                        // place on this path.
                        using (System.IO.StreamReader reader = new System.IO.StreamReader(fileDialog1.OpenFile()))
                        {
                            return egfEurHack
                                ? HaufeReweDataResponse.ParseHaufeResponseWithEGFEURHack(reader.ReadToEnd())
                                : HaufeReweDataResponse.ParseHaufeResponse(reader.ReadToEnd());
                        }
                    }
                }
            }

            bool parseWithEGFEURHack = false;
            // Example: EGF_EUR|GewSt for 2016 is sent as ESt_EUR|GewSt, and for 2014 it is sent
            // unchanged. If ESt_EUR was requested as well, both become a single ESt_EUR request.
            if ((request.RequestType & HaufeReweRequestType.EGF_EUR) != HaufeReweRequestType.None
                && request.Year >= 2015)
            {
                // Berechnung EGF/EUR durch Haufe im Jahr 2015 fehlerhaft
                // daher wir ESt / EUR und bereinigen das Ergebnis
                parseWithEGFEURHack = true;
                HaufeReweRequestType changedRequestType = HaufeRequestExtensions.Change_EGF_EUR_To_ESt_EUR(request.RequestType);
                // A new request is built because the properties are read-only, and the caller's
                // object is left as it was.
                request = new HaufeReweDataRequest(request.ClientId, request.Year, changedRequestType);
            }

            string xmlRequest = request.ToHaufeRequest();

            // GetTypeFromProgID returns null when the ProgID is not registered, and CreateInstance
            // then throws. The object is used through dynamic, so RequestData is resolved at run
            // time.
            Type progID = System.Type.GetTypeFromProgID("Lexware.BHDataMiningWrapper");
            dynamic wrapper = Activator.CreateInstance(progID);

            string xmlResult = wrapper.RequestData(xmlRequest);

            if (!parseWithEGFEURHack)
                return HaufeReweDataResponse.ParseHaufeResponse(xmlResult);
            else
                return HaufeReweDataResponse.ParseHaufeResponseWithEGFEURHack(xmlResult);
        }
    }
}
