/*
 * Drives the psychiatry page on a freshly started phone: the patients tab, the places tab with
 * three maps, two establishment lists and admission modes, the reasons tab with its three
 * accordions, and the diagnosis list. Shared view-models are reset first, toggles with Remettre
 * and accordions with Ouvrir.
 */
using BrasaTra.ViewModel.PSY;
using Xunit;

namespace BrasaTra.Tests
{
    /// <summary>The psychiatry page's tabs, from the phone.</summary>
    public class PSYTests : TelephoneTest
    {
        [Fact]
        public void Patients_montre_les_classes_d_age_et_bascule_en_journees()
        {
            Toucher("PSY", "Patients");
            Remettre(App.Locator.PSYPatient.ToggleButton);
            // The age label carries two spaces before the colon, and Affiche matches it exactly.
            Affiche("== Psychiatrie - Année 2018 ==", "424 000 patients hospitalisés en France", "Répartition du nombre de patients en hospitalisation à temps complet (en %)", "de 40 à 64 ans  : 0,384");
            Toucher("nbre_sejour_blanc");
            Affiche("24,3 millions de journées réalisées en France", "Répartition du nombre de journées en hospitalisation à temps complet (en %)", "de 40 à 64 ans  : 0,432");
        }

        [Fact]
        public void Lieux_montre_les_trois_cartes_les_listes_et_les_modes()
        {
            Toucher("PSY", "Lieux");
            PSYLieuViewModel vm = App.Locator.PSYLieu;
            // Full-time, part-time and outpatient care each have a map. The first two give days
            // per 1000 inhabitants, and the outpatient map gives acts.
            Ouvrir(vm.RegionTPVM);
            Affiche("331 journées pour 1000 habitants en France", "Taux de recours : 331");
            Ouvrir(vm.RegionTPartVM);
            Affiche("74 journées pour 1000 habitants en France", "Taux de recours : 74");
            Ouvrir(vm.RegionAmbulatoireVM);
            Affiche("266 actes pour 1000 habitants en France", "Nombre d'actes :", "21 100 000");
            Ouvrir(vm.StatutJuridiqueVM);
            Toucher("Statut juridique - hospitalisation>nbre_etablissements");
            Affiche("552 établissements en France", "Public", "270");
            Toucher("nbre_sejour_blanc");
            Affiche("24,3 millions de journées réalisées en France", "Nombre de journées (en millions)", "14,6");
            Ouvrir(vm.SecteurFinancementVM);
            // The first tap switches this section to establishments. The second switches it to
            // patients, counted in thousands.
            Toucher("Secteur de financement - hospitalisation>nbre_etablissements", "nbre_patients_blanc");
            Affiche("424 000 patients hospitalisés en France", "Nombre de patients (en milliers)", "339,0");
            Ouvrir(vm.ModeEntreeVM);
            Affiche("Domicile : 0,576");
        }

        [Fact]
        public void Motifs_montre_les_diagnostics_et_le_type_d_hospitalisation()
        {
            Toucher("PSY", "Motifs");
            PSYMotifViewModel vm = App.Locator.PSYMotif;
            // The reasons tab lists exactly these three accordions, in this order.
            Assert.Equal(new[] { vm.DiagHCVM, vm.DiagAmbuVM, vm.TypeHospitalisationVM }, vm.ListAccordion);
            Ouvrir(vm.DiagHCVM);
            Remettre(vm.DiagHCToggle);
            // The full-time diagnosis accordion starts on patients, with the national patient
            // total as its heading.
            Affiche("424 000 patients hospitalisés en France", "F2 - Schizophrénie, troubles schizotypiques et troubles délirants", "82,1");
            Toucher("nbre_sejour_blanc");
            Affiche("24,3 millions de journées réalisées en France", "Répartition du nombre de journées (en %)", "42,1 %");
            Ouvrir(vm.DiagAmbuVM);
            Remettre(vm.DiagAmbuToggle);
            Affiche("2,1 millions de patients pris en charge en ambulatoire en France", "199,5");
            Toucher("nbre_sejour_blanc");
            // The heading is checked word for word, as the screen prints it.
            Affiche("21,1 millions d'actes réalisées en France", "Répartition du nombre d'actes (en %)", "20,8 %");
            Ouvrir(vm.TypeHospitalisationVM);
            Remettre(vm.TypeHospitalisationToggle);
            Affiche("Nombre de patients (en milliers)", "Hospitalisation à temps plein", "340,0");
            Toucher("nbre_sejour_blanc");
            Affiche("Nombre de journées (en millions)", "19,5");
        }

        [Fact]
        public void La_liste_des_diagnostics_s_ouvre_et_se_ferme()
        {
            // The diagnosis list opens from the outpatient diagnosis section and closes back to
            // the psychiatry page.
            Toucher("PSY", "Motifs", "Diagnostic principal - ambulatoire>information-button");
            Affiche("Liste des catégories CIM10 de diagnostics principaux :", "F0 Troubles mentaux organiques", "R4 Symptômes et signes");
            Toucher("close");
            Affiche("== Psychiatrie - Année 2018 ==");
        }
    }
}
