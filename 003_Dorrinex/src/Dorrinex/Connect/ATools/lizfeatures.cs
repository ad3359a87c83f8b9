/*
 * Lists the licensable features as an enum in which each feature is identified by its explicit
 * number, not by its place in the declaration. The 127 feature members use every value from 0 to
 * 126 exactly once. The final member, lizFeatureCount, holds 127, which is their count and one
 * past the highest feature value. Members are grouped by name rather than by number, so related
 * features can have values far apart.
 */
namespace Dorrinex.Connect.ATools
{
    /// <summary>
    /// Enthält die für Dorrinex-Applikationen definierten Features.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("4781CF2F-26C3-49F0-B9E3-4551BC7FC4B6")]
    public enum LIZFEATURES
    {
        lizFibuMandanten = 0,
        /// <summary>
        /// Values need not follow the order of the names: lizFibu12000 is 2 while lizFibu20000 is
        /// 1, so features cannot be ranked by comparing their numbers.
        /// </summary>
        lizFibu12000 = 2,
        lizFibu20000 = 1,
        lizFibu100000 = 3,
        lizFibu140000 = 4,
        lizFibuUnbegrenzt = 5,
        lizBankBoy = 6,
        /// <summary>
        /// Neighbouring members can be far apart in value, as lizScannen at 82 directly follows
        /// lizBankBoy at 6; the number, not the position, is the identifier.
        /// </summary>
        lizScannen = 82,
        lizBranchenVergleich = 85,
        lizCreditReform = 86,
        lizSBAREB = 102,
        lizSmartConnect = 114,
        lizToolboxSME = 116,
        lizMcDonalds10 = 97,
        lizMcDonalds30 = 98,
        lizMcDonaldsUnbegrenzt = 99,
        lizServiceRZ = 7,
        lizInternetWartung = 8,
        lizErb = 9,
        lizESt = 10,
        lizKanzlei = 11,
        lizOhneLeistung = 12,
        lizMandantenBrief = 83,
        lizKanzleiMonitor = 84,
        lizPlanungStunden = 88,
        lizAnalyseMandanten = 90,
        lizHaufeKanzleiSuite = 100,
        lizVorgangsManagerOnline = 115,
        lizBilanz = 13,
        lizAbschlussEntry = 95,
        lizAbschlussPremium = 101,
        lizVerfahrensdokumentation = 113,
        lizKassenbuch = 14,
        lizSteuern = 15,
        lizAnl750 = 16,
        lizAnlUnbegrenzt = 17,
        lizKost8000 = 18,
        lizKost60000 = 19,
        lizKost80000 = 20,
        lizKostUnbegrenzt = 21,
        lizLohn35 = 22,
        lizLohn100 = 23,
        lizLohn500 = 24,
        lizLohnUnbegrenzt = 25,
        lizLohnBau = 26,
        lizLohnBAT = 27,
        lizLohnDakota = 28,
        lizLohnPolen = 106,
        lizDatevSchnittstelle = 29,
        lizEinkauf = 30,
        lizVerkauf = 31,
        lizLager = 32,
        lizVertrag = 33,
        lizProvision = 34,
        lizExport = 35,
        lizVersandpapiere = 36,
        lizStuecklisten = 37,
        lizCRMplus = 48,
        lizPartner = 51,
        lizHandwerkA300 = 38,
        lizHandwerkA500 = 39,
        lizHandwerkA700 = 40,
        lizKundendienst = 41,
        lizWartung = 42,
        lizBestellwesen = 43,
        lizPreisspiegel = 44,
        lizInventur = 45,
        lizMareon = 47,
        lizBew = 66,
        lizHandwerkStb = 80,
        lizHandwerkMobil = 103,
        lizKundendienstMobil = 104,
        lizZugferd = 105,
        lizZMIS = 46,
        lizOffMan = 50,
        lizAConnect = 49,
        lizControlCompactMini = 67,
        lizControlCompact = 61,
        lizControl8000 = 73,
        lizControl60000 = 52,
        lizControl80000 = 53,
        lizControlUnbegrenzt = 54,
        lizControlPro = 71,
        lizBFW = 55,
        lizEasyArchiv = 56,
        lizEloOffice = 57,
        lizDocuware = 58,
        lizDMS = 81,
        lizBilJahr = 59,
        lizTAPI = 60,
        lizGenericKey = 62,
        lizWirtschaftsPruefung = 63,
        lizGruendungsBeratung = 64,
        lizMonatsReporting = 69,
        lizAbschlussAnalyse = 70,
        lizKanzleiControl = 72,
        lizFinanzMan = 76,
        lizBilanzPresentation = 78,
        lizLeasingKredit = 87,
        lizGStVergleich = 89,
        lizBusinessPlan = 96,
        /// <summary>
        /// Values 123 to 126 are the highest feature values in use.
        /// </summary>
        lizDataCube = 123,
        lizDataCubeLohn = 124,
        lizDataCubeKanzlei = 125,
        lizDataCubeLohnSME = 126,
        lizProzessManager = 65,
        lizDemo = 68,
        lizFactoring = 74,
        lizPortalMittelstand = 93,
        lizPortalSteuerberater = 94,
        lizLohnOnlineSME = 117,
        lizDocuWareCloud = 118,
        lizRechnungswesenOnlineSME = 119,
        lizRechnungswesenOnlineStB = 120,
        lizCampus = 121,
        lizVerfahrensdokumentationOnline = 122,
        lizNWBDatenbank = 77,
        lizNiemannFarrQSS = 79,
        lizNiemannFarrJAE = 91,
        lizNiemannFarrOHB = 92,
        lizMobileReports = 75,
        lizMobileReportsPremium = 109,
        lizDruckdienst = 107,
        lizKanzleiCockpit = 108,
        lizDSGVOFibu_SME = 110,
        lizDSGVOLohn_SME = 111,
        lizDSGVO_Stb = 112,
        /// <summary>
        /// This member is not a feature; it equals the count of the feature values 0 to 126. A new
        /// feature would take 127, and this member would then move to 128.
        /// </summary>
        lizFeatureCount = 127
    }
}
