/*
 * Looks up a French display label for each DiagnostiquePrincipalEnum value through a single static
 * switch with no state, so it needs no setup before use.
 */
namespace BrasaTra.Utilities
{
    /// <summary>
    /// Internal, so only code in the same assembly can call it, unlike the public utility classes
    /// beside it.
    /// </summary>
    internal class DiagnostiqueUtilities
    {
        /// <summary>
        /// Thirteen named cases: F0 to F9, R4, AutresDiag and DiagManquants. Any other value, such
        /// as an integer cast to the enum, returns an empty string.
        /// </summary>
        public static string GetLibelleForDiagnostic(DiagnostiquePrincipalEnum valeur)
        {
            switch (valeur)
            {
                case DiagnostiquePrincipalEnum.F0:
                    return "Troubles mentaux organiques, y compris les troubles symptomatiques";
                case DiagnostiquePrincipalEnum.F1:
                    return "Troubles mentaux et du comportement liés à l'utilisation de substances psycho-actives ";
                case DiagnostiquePrincipalEnum.F2:
                    return "Schizophrénie, troubles schizotypiques et troubles délirants";
                case DiagnostiquePrincipalEnum.F3:
                    return "Troubles de l'humeur (affectifs)";
                case DiagnostiquePrincipalEnum.F4:
                    return "Troubles névrotiques, troubles liés à des facteurs de stress et troubles somatoformes";
                case DiagnostiquePrincipalEnum.F5:
                    return "Syndromes comportementaux associés à des perturbations physiologiques et à des facteurs physiques";
                case DiagnostiquePrincipalEnum.F6:
                    return "Troubles de la personnalité et du comportement chez l'adulte";
                case DiagnostiquePrincipalEnum.F7:
                    return "Retard mental";
                case DiagnostiquePrincipalEnum.F8:
                    return "Troubles du développement psychologique";
                case DiagnostiquePrincipalEnum.F9:
                    return "Troubles du comportement et troubles emotionnels";
                case DiagnostiquePrincipalEnum.R4:
                    return "Symptômes et signes relatifs à la connaissance, la perception, l'humeur, le comportement, le langage et la voix";
                case DiagnostiquePrincipalEnum.AutresDiag:
                    return "Autres diagnostiques";
                case DiagnostiquePrincipalEnum.DiagManquants:
                    return "Diagnostiques manquants";
                // Callers that show the label get this empty string for unrecognised values rather
                // than an exception.
                default:
                    return string.Empty;
            }
        }
    }
}
