/*
 * Checks the all-fields page on a freshly started phone: the patients tab with its age chart, then
 * the places tab with the map and legal-status accordions.
 */
using BrasaTra.ViewModel.TOUS;
using Xunit;

namespace BrasaTra.Tests
{
    /// <summary>The all-fields page's tabs, from the phone.</summary>
    public class TOUSTests : TelephoneTest
    {
        [Fact]
        public void Patients_montre_le_chapo_et_les_classes_d_age()
        {
            // One chain of taps opens the tab and selects the 18–39 slice, so 0,254 shows as
            // 25,4%.
            Toucher("TOUS", "Patients", "de 18 à 39 ans");
            Affiche("== Tous champs - Année 2018 ==", "12,8 millions de patients hospitalisés en France", "Répartition du nombre de patients (en %)", "de 18 à 39 ans : 0,254", "25,4%");
        }

        [Fact]
        public void Lieux_montre_la_carte_et_le_statut_juridique()
        {
            Toucher("TOUS", "Lieux");
            TOUSLieuViewModel vm = App.Locator.TOUSLieu;
            Ouvrir(vm.RegionVM);
            Affiche("191 patients pour 1000 habitants en France", "Taux d'hospitalisation : 191", "Nombre de patients :", "12 800 000");
            Ouvrir(vm.StatutJuridiqueVM);
            // The legal-status bar value is expected as the bare patient count, without separator.
            Affiche("Nombre de patients (en millions)", "Privé à but non lucratif", "1600000");
        }
    }
}
