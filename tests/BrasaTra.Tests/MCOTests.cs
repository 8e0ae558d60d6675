/*
 * Drives the MCO page on a freshly started phone: the patients tab with its toggle, the places tab
 * with map, legal status and admission modes, the reasons tab with four accordions, the detail
 * page of an activity domain, and the domain list. Because the view-models are shared singletons,
 * toggles are reset with Remettre and accordions opened with Ouvrir before anything is checked.
 */
using BrasaTra.ViewModel.MCO;
using Xunit;

namespace BrasaTra.Tests
{
    /// <summary>The MCO page's tabs and the DoAc detail, from the phone.</summary>
    public class MCOTests : TelephoneTest
    {
        [Fact]
        public void Patients_montre_les_classes_d_age_et_bascule_en_sejours()
        {
            Toucher("MCO", "Patients");
            Remettre(App.Locator.MCOPatient.ToggleButton);
            // Age shares are printed with four decimals on the point label.
            Affiche("== MCO - Année 2018 ==", "12 millions de patients hospitalisés en France", "de 18 à 39 ans : 0,2471");
            Toucher("nbre_sejour_blanc", "de 18 à 39 ans");
            // Selecting the 18–39 slice on stays shows 0,0876 as 8,8%, multiplied by 100 and
            // rounded to one decimal.
            Affiche("18,5 millions de séjours (hors séances) réalisés en France", "Répartition du nombre de séjours (en %)", "de 18 à 39 ans : 0,0876", "8,8%");
        }

        [Fact]
        public void Lieux_montre_la_carte_le_statut_juridique_et_les_modes()
        {
            Toucher("MCO", "Lieux");
            MCOLieuViewModel vm = App.Locator.MCOLieu;
            Ouvrir(vm.RegionVM);
            // The national recourse rate heads the map. The total stays appear as a spaced
            // integer.
            Affiche("280 séjours pour 1000 habitants en France", "Taux de recours : 280", "Nombre de séjours :", "18 500 000");
            Ouvrir(vm.StatutJuridiqueVM);
            Toucher("Statut juridique>nbre_etablissements");
            // The headline count has a thousands space, while the bar value for public
            // establishments is expected as the bare "1235".
            Affiche("1 922 établissements en France", "Nombre d'établissements", "Public", "1235");
            Toucher("nbre_patients_blanc");
            Affiche("12 millions de patients hospitalisés en France", "Nombre de patients (en millions)", "7,1");
            Toucher("nbre_sejour_blanc");
            Affiche("18,5 millions de séjours (hors séances) réalisés en France", "Nombre de séjours (en millions)", "8,0");
            Ouvrir(vm.ModeEntreeVM);
            Affiche("Répartition du nombre de séjours (en %)", "Domicile : 0,721", "Urgences : 0,208");
            // Once the admission-mode accordion is open, the legal-status chart's axis title is no
            // longer on screen.
            Assert.DoesNotContain("Nombre de séjours (en millions)", Ecran);
        }

        [Fact]
        public void Motifs_montre_CAS_DoAc_seances_et_hospitalisation()
        {
            Toucher("MCO", "Motifs");
            MCOMotifViewModel vm = App.Locator.MCOMotif;
            Ouvrir(vm.CASVM);
            Affiche("Chirurgie ambulatoire : 0,1569", "Techniques peu invasives : 0,0214");
            Toucher("Catégories d'activités de soins (CAS)>information-button");
            // The CAS information note comes from the button inside the CAS section.
            Affiche("!! Information : Catégories d’activités de soins (CAS) - 7 groupes");
            Ouvrir(vm.DoAcVM);
            Affiche("Les 10 domaines d'activité les plus fréquents en nombre de séjours", "D01 Digestif", "15,7 %");
            Ouvrir(vm.SeancesVM);
            // Each reasons accordion has its own toggle, which is reset to patients before its
            // values are read.
            Remettre(vm.SeancesToggle);
            Affiche("597 000 patients en France", "Nombre de patients (en milliers)", "Dialyse en centre", "48,0");
            Toucher("nbre_sejour_blanc");
            // Sessions and flat fees are counted in millions, where patients were in thousands.
            Affiche("12,9 millions de séances et forfaits en France", "Nombre de séances/forfaits (en millions)", "5,7");
            Ouvrir(vm.HospitalisationVM);
            Remettre(vm.HospitalisationToggle);
            Affiche("Nombre de patients (en millions)", "Hospitalisation complète", "6,5");
            Toucher("nbre_sejour_blanc");
            Affiche("Nombre de séjours (en millions)", "10,5");
        }

        [Fact]
        public void Un_DoAc_ouvre_ses_racines_et_un_DoAc_sans_racine_une_page_vide()
        {
            Toucher("MCO", "Motifs");
            Ouvrir(App.Locator.MCOMotif.DoAcVM);
            // Tapping a domain in the list opens its detail page with the five most frequent GHM
            // roots and their shares.
            Toucher("D01 Digestif");
            Affiche("== Digestif ==", "Les 5 racines de GHM les plus fréquentes", "06K04 Endoscopies digestives diagnostiques et anesthésie, en ambulatoire", "22,2 %");
            Toucher("back", "D26 Activités inter spécialités");
            Affiche("== Activités inter spécialités, suivi thérapeutique d'affections connues ==");
            // D26 has no roots: the screen text has a single newline, which leaves the page with
            // just its title.
            Assert.Equal(2, Ecran.Split('\n').Length);
            Toucher("back");
            Affiche("== MCO - Année 2018 ==");
        }

        [Fact]
        public void La_liste_des_domaines_d_activite_s_ouvre_et_se_ferme()
        {
            // The domain list is reached from the information button of the DoAc section, and
            // closing it returns to the MCO page.
            Toucher("MCO", "Motifs", "Domaine d'activité (DoAc)>information-button");
            Affiche("Domaines d'activité", "D01 Digestif", "D26 Activités inter spécialités, suivi thérapeutique d'affections connues");
            Toucher("close");
            Affiche("== MCO - Année 2018 ==");
        }
    }
}
