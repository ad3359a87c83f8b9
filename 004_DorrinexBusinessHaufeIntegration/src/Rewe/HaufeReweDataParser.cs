/*
 * Parses numbers from the reply with a fixed '.' decimal separator, through one shared instance
 * that is created on first use.
 */
using System.Globalization;

namespace Dorrinex.Business.HaufeIntegration.Rewe
{
    public class HaufeReweDataParser
    {
        private static HaufeReweDataParser _instance;
        public static HaufeReweDataParser Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new HaufeReweDataParser();

                return _instance;
            }
        }

        private readonly NumberFormatInfo _numberFormatInfo;

        private HaufeReweDataParser()
        {
            CultureInfo cultureInfo = CultureInfo.InstalledUICulture;
            // Clone gives a writable copy, because the culture's own NumberFormat may be
            // read-only. Settings other than the decimal separator stay those of the installed UI
            // culture.
            _numberFormatInfo = (NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            _numberFormatInfo.NumberDecimalSeparator = ".";
        }

        public double ParseDouble(string value)
        {
            // Example: "1234.5" gives 1234.5 under any UI culture, while null or non-numeric text
            // throws.
            return double.Parse(value, _numberFormatInfo);
        }
    }

}
