/*
 * Enumerations used by the business objects. IK feeds QUOIIK.IndiceIK through its converter; the
 * others name outcomes, counting units and title types. No member has an explicit number, so each
 * value equals its declaration position.
 */
namespace BrasaTra.BusinessEntity.Utilities
{
    public enum IK
    {
        /// <summary>
        /// IK_10 has value 0 and IK_100 has value 9. Inserting a member would shift every later
        /// value.
        /// </summary>
        IK_10, IK_20, IK_30, IK_40, IK_50, IK_60, IK_70, IK_80, IK_90, IK_100
    };

    public enum ParcoursEnum
    {
        Domicile, MutationTransfertAutres, MutationTransfertMCO, Deces, NonRenseigne
    };

    public enum UniteCompteEnum
    {
        Etablissement,
        Patient,
        Sejour,
        Acte,
        Journee,
        Seances,
        TOUSLieuxRegion,
        /// <summary>
        /// Several members share a line, but numbering still follows order: Patient_PSYMotifAmbu is
        /// 7.
        /// </summary>
        Patient_PSYMotifAmbu, MCOLieuxRegion, MCOMotifsSeancesPatient, HADLieuxRegion, SSRLieuxRegionHC,
        SSRLieuxRegionHTP, PSYLieuxRegionTPlein, PSYLieuxRegionTPartiel, PSYLieuxRegionAmbu
    };

    public enum TypeTitreChapoEnum
    {
        /// <summary>
        /// NULL comes first with value 0, so an unset field of this type reads as NULL.
        /// </summary>
        NULL,
        PSY_PATIENTS_Age_Patient,
        PSY_PATIENTS_Age_Journee,
        PSY_LIEUX_StatutJurid_Etab,
        PSY_LIEUX_StatutJurid_Patient,
        PSY_LIEUX_StatutJurid_Journee,
        PSY_LIEUX_SecteurFinance_Etab,
        PSY_LIEUX_SecteurFinance_Patient,
        PSY_LIEUX_SecteurFinance_Journee,
        PSY_LIEUX_ModeEntree_Sejour,
        PSY_LIEUX_ModeSortie_Sejour,
        PSY_LIEUX_HospitTPlein_Journee,
        PSY_LIEUX_HospitTPartiel_Journee,
        PSY_LIEUX_Ambu_Acte,
        PSY_MOTIF_TypeHospit_Patient,
        PSY_MOTIF_TypeHospit_Journee,
        PSY_MOTIF_DPHC_Patient,
        PSY_MOTIF_DPHC_Journee,
        PSY_MOTIF_DPAmbu_Acte,
        PSY_MOTIF_DPAmbu_Patient,
        Acte, Journee, Seances, Patient_TOUSLieux, Patient_PSYMotifAmbu, Sejour_MCOLieuxPatient,
        HAD_LIEUX_StatutJuri_Etab, HAD_LIEUX_StatutJuri_Patient, HAD_LIEUX_StatutJuri_Journee
    };
}
