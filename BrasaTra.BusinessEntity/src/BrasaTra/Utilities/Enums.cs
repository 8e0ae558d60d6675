/*
 * Enumerations for diagnosis groups, age brackets, color themes and regions. Only RegionEnum fixes
 * its numbers.
 */
using Xamarin.Forms;

namespace BrasaTra.Utilities
{
    public enum DiagnostiquePrincipalEnum
    {
        F0, F1, F2, F3, F4, F5, F6, F7, F8, F9, R4, AutresDiag, DiagManquants
    };

    public enum ClasseAgeEnum
    {
        /// <summary>
        /// The brackets do not overlap; de80etplus is the single open-ended class.
        /// </summary>
        de0a4, de5a17, de18a39, de40a64, de65a69, de70a74, de75a79, de80etplus
    };

    public enum ColorTheme
    {
        GrisClair, OrangeMCO, AubergineHAD, VertSSR, TurquoisePSY, Bleu, Aubergine, LieDeVin
    };

    public enum RegionEnum
    {
        /// <summary>
        /// Values are explicit and out of declaration order, and they cover 0 to 18 once each. For
        /// example, casting 12 gives IDF, not Bretagne.
        /// </summary>
        ACAL = 0, ALPC = 1, ARA = 2, BFC = 3, Bretagne = 4, CVdeL = 5, Corse = 6, Guadeloupe = 13, Guyane = 14, IDF = 12, Reunion = 15, LRMP = 8, Martinique = 16, Mayotte = 17,
        NPdeCP = 7, Normandie = 9, PdeL = 10, PACA = 11, Tout = 18
    };
}
