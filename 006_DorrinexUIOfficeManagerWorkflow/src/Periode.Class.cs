using System;
using System.Collections.Generic;
using Dorrinex.Diagnostics;

namespace Dorrinex.UI.OfficeManager.Workflow
{
    /// <summary>
    /// DORRINEX Datenüber tragungsobjekt für eine Periode
    /// seit angebot 2014.KW.x
    /// </summary>
    class Periode
    {
        /// <summary>
        /// Only the constructors set this; DateTime.MinValue stands for an empty period.
        /// </summary>
        public DateTime DateTime { get; private set; }

        public Periode(DateTime date)
        {
            this.DateTime = date;
        }

        public Periode(int year, int month)
        {
            // The day is always 1; a month outside 1 to 12 throws ArgumentOutOfRangeException.
            this.DateTime = new DateTime(year, month, 1);
        }

        public override string ToString()
        {
            // An empty period prints as an empty string; March 2024 prints as "03.2024".
            if (DateTime != DateTime.MinValue)
                return DateTime.ToString("MM.yyyy");
            else
                return string.Empty;
        }

        /// <summary>
        /// beliebiges zeitraumformat wird in die periode gesetzt
        /// </summary>
        /// <param name="zeitraum"></param>
        /// <param name="periode"></param>
        /// <returns></returns>
        public static bool TryParse(string zeitraum, out Periode periode)
        {
            bool ok = false;
            periode = null;
            if (!string.IsNullOrEmpty(zeitraum))
            {
                var pos = zeitraum.IndexOf('.');
                if (pos > 0)
                {
                    // Everything before and after the first dot must be numeric, so "x.2024" or
                    // "7.2024.1" returns false, as does a leading dot (pos > 0).
                    int monat;
                    int jahr;

                    if (int.TryParse(zeitraum.Substring(0, pos), out monat) && int.TryParse(zeitraum.Substring(pos + 1), out jahr)
                        && monat > 0 && monat <= 12 && jahr > 0 && jahr <= DateTime.MaxValue.Year)
                    {
                        // Years are taken as typed, so "7.24" gives year 24.
                        periode = new Periode(jahr, monat);
                        ok = true;
                    }
                }
            }
            return ok;
        }


        /// <summary>
        /// Liest einen Zeitraum im Format 05.2002 oder 52002 in einen DateTime-Wert ein
        /// und prüft ggf., ob Fehler vorhanden sind.
        /// </summary>
        /// <param name="value">Zu prüfende Monatskombination</param>
        /// <param name="periode">Rückgabe</param>
        /// <returns></returns>

        public static bool ValidatePeriode(string value, out Periode periode)
        {
            bool hasError = false;
            // On failure periode is not null but holds DateTime.MinValue, whose ToString yields an
            // empty string.
            periode = new Periode(DateTime.MinValue);
            DateTime date = DateTime.MinValue;
            // A null value throws here; whitespace-only input becomes empty after the trim and
            // counts as an error.
            value = value.Trim();
            if (string.IsNullOrEmpty(value))
            {
                hasError = true;
            }
            else
            {
                int fehler;
                try
                {
                    fehler = ConvertStringToPeriode(value, ref date);
                }
                catch (Exception exception) when (exception is FormatException || exception is ArgumentOutOfRangeException || exception is OverflowException)
                {
                    // Neither month and year nor a month of the current year: no period.
                    return false;
                }
                // Format erkannt ?

                if (fehler == 1)
                {
                    // Funktion "weitere Fehlerprüfungen" auf die erzeugte Periode anwenden.
                    hasError = ValidatePeriode(date);
                }

                if (!hasError)
                    periode = new Periode(date);
            }

            return !hasError;    // Kein Fehler  =  OK !
        }


        /// <summary>
        /// Interne Funktion, die aus einem Content "mm.yyyy" einen Zeitraum erstellt
        /// </summary>
        /// <param name="value">Die zu prüfende Zeichenkette</param>
        /// <param name="periode">Rückgabe: erzeugter Zeitraum</param>
        /// <returns></returns>
        private static int ConvertStringToPeriode(string value, ref DateTime periode)
        {
            // Returns 1 whenever it returns; non-numeric parts make Convert.ToInt32 throw, and a
            // month outside 1 to 12 makes the DateTime constructor throw, so callers see
            // exceptions, not error codes.
            int returnValue = 0;    // Gibt die Art der Zeichenkette an, 
            int _Jahr = 0;          // z.B. MMJJJJ; MM.JJJJ; MMJJ; etc.  
            int _Monat = 0;
            int day = 1;            // Tag wird immer auf den 1. des Monats gesetzt

            string mark1 = ".";

            // Position vom Trennzeichen herausfinden
            int pos = value.IndexOf(mark1);
            // Das Monat muß nicht zwingend 2-stellig sein
            // z.B. 7.96 = 07.96

            // Format MM<T>YYYY
            if (pos != -1)
            {
                // Monat bzw. Jahr Zeitraum trennen
                string strValue = value;
                _Monat = Convert.ToInt32(strValue.Substring(0, pos));
                // Den Monat aus der Zeichenkette löschen (Das Monat inkl. Trennzeichen)
                strValue = strValue.Remove(0, pos + 1);

                // Jahr aus der übriggebliebenen string-variablen extrahieren; leer bleibt es 0
                if (strValue.Length > 0)
                    _Jahr = Convert.ToInt32(strValue);

                // Ist das Jahr 2-stellig ?  - evt. Jahrtausendwechsel beachten !
                if ((_Jahr < 1000) && (_Jahr > 0))   // angabe als JJ statt JJJJ
                {
                    // Two-digit years follow the culture's window (up to 2029 by default): "7.96"
                    // gives 07.1996, "5.24" gives 05.2024.
                    if (2000 + _Jahr <= System.Globalization.CultureInfo.CurrentCulture.Calendar.TwoDigitYearMax)
                    {
                        _Jahr = 2000 + _Jahr;
                    }
                    else
                    {
                        _Jahr = 1900 + _Jahr;
                    }
                }
                else if (_Jahr == 0)
                {
                    if (strValue.Length == 0)  // Leeres Feld hinter dem "." 
                    {
                        _Jahr = DateTime.Now.Year;
                    }
                    else
                    {
                        _Jahr = 2000;       // Bei 2-stelliger Eingabe   z.B. 10.00 = 10.2000
                    }
                }

                returnValue = 1; // Format MM.JJJJ wurde erfolgreich erkannt
            }
            // Format MMJJ | SMMSJJ      
            else
            {
                // MM<T>YYYY anders bestimmen ohne Trennzeichen
                string monat = value;

                int monatsStellen = value.Length;

                // Nur ein- oder zweistellige Eingabe => Wert als Monat im aktuellen Jahr
                bool jumpFormatSMMSJJ = false;
                if (monatsStellen == 1 || monatsStellen == 2) // aktuelles Jahr
                {

                    _Monat = Convert.ToInt32(monat);
                    _Jahr = DateTime.Now.Year;

                    returnValue = 1; // Ist Zeitraummonatsformat MM
                    jumpFormatSMMSJJ = true;
                }

                // wert bzw MM hat 2 stellen eingabe (MMJJ|SMMSJJ)
                if (!jumpFormatSMMSJJ)
                {
                    // Three or more digits without a dot must start with a two-digit month: "0596"
                    // gives 05.1996, "052002" gives 05.2002, "0500" gives 05.2000.
                    _Monat = Convert.ToInt32(monat.Substring(0, 2));
                    _Jahr = Convert.ToInt32(monat.Substring(2));

                    // volle JJJJ oder xjj?
                    if (_Jahr < 1000 && _Jahr >= 0)
                    {
                        if (_Monat != 0 || day != 0)    // angabe als JJ statt JJJJ
                        {
                            if (2000 + _Jahr <= System.Globalization.CultureInfo.CurrentCulture.Calendar.TwoDigitYearMax)
                            {
                                _Jahr = 2000 + _Jahr;
                            }
                            else
                            {
                                _Jahr = 1900 + _Jahr;
                            }
                        }
                    }

                    returnValue = 1; // Ist Zeitraummonatsformat
                }
                // ende jumpFormatSMMSJJ
            }
            // ende der prüfung welcher datumseinabeformat vorliegt



            // Serverseitiges Dateformat erstellen
            DateTime date = new DateTime(_Jahr, _Monat, day);
            periode = date;

            return returnValue;
        }


        /// <summary>
        /// Interne Funtion, in welche die eigendlichen PRÜFUNGEN für UNGÜLTIGE MONATSANGABEN stattfinden
        /// </summary>
        /// <param name="periode">In DateTime umgewandelter String(MM.yyyy)</param>
        /// <returns>Gibt true wenn fehler ist, false wenn keine</returns>
        static private bool ValidatePeriode(DateTime periode)
        {

            // The empty period counts as valid here.
            if (periode == DateTime.MinValue)
                return false;

            bool fehler = false;

            if (periode.Month < 1 || periode.Month > 12)
                fehler = true;

            if (periode.Year < 0)
                fehler = true;

            return fehler;
        }
    }
}
