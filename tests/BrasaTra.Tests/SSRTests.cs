/*
 * Drives the SSR page on a freshly started phone: the patients tab, the places tab with two maps,
 * two establishment lists and entry and exit modes, the reasons tab with major categories and
 * hospitalisation type, the detail page of a category, and the category list. Toggles and
 * accordions in the shared view-models are set first with Remettre and Ouvrir.
 */
using System.Linq;
using BrasaTra.ViewModel.SSR;
using Xunit;

namespace BrasaTra.Tests
{
    /// <summary>The SSR page's tabs and the CM detail, from the phone.</summary>
    public class SSRTests : TelephoneTest
    {
        [Fact]
        public void Patients_montre_les_classes_d_age_et_bascule_en_journees()
        {
            Toucher("SSR", "Patients");
            Remettre(App.Locator.SSRPatient.ToggleButton);
            Affiche("== SSR - Année 2018 ==", "1,0 million de patients hospitalisés en France", "80 ans et plus : 0,319");
            Toucher("nbre_sejour_blanc");
            // With days selected, the over-80 share prints as 0,36.
            Affiche("37,6 millions de journées réalisées en France", "Répartition du nombre de journées (en %)", "80 ans et plus : 0,36");
        }

        [Fact]
        public void Lieux_montre_les_deux_cartes_les_listes_et_les_modes()
        {
            Toucher("SSR", "Lieux");
            SSRLieuViewModel vm = App.Locator.SSRLieu;
            // Full-time and part-time care each have a map, with their own recourse rate and day
            // count.
            Ouvrir(vm.AccordionMapHCVM);
            Affiche("499 journées pour 1000 habitants en France", "Taux de recours : 499", "33 000 000");
            Ouvrir(vm.AccordionMapHTPVM);
            Affiche("65 journées pour 1000 habitants en France", "Taux de recours : 65", "4 600 000");
            Ouvrir(vm.AccordionStatutJuridiqueVM);
            Toucher("Statut juridique>nbre_etablissements");
            Affiche("1 636 établissements en France", "Public", "600");
            Toucher("nbre_patients_blanc");
            Affiche("1,0 million de patients hospitalisés en France", "Nombre de patients (en milliers)", "380,0");
            Ouvrir(vm.AccordionSecteurFinancementVM);
            Toucher("Secteur de financement>nbre_etablissements");
            // This bar value is expected without a thousands separator.
            Affiche("Ex-DG (dotation globale)", "1020");
            Toucher("nbre_sejour_blanc");
            Affiche("37,6 millions de journées réalisées en France", "Nombre de journées (en millions)", "23,9");
            Ouvrir(vm.AccordionEntreeVM);
            Affiche("Transfert : 0,518");
            Ouvrir(vm.AccordionSortieVM);
            Affiche("Domicile : 0,762");
        }

        [Fact]
        public void Motifs_montre_les_CM_et_le_type_d_hospitalisation()
        {
            Toucher("SSR", "Motifs");
            SSRMotifViewModel vm = App.Locator.SSRMotif;
            Ouvrir(vm.CMHCVM);
            Affiche("Les 10 catégories majeures les plus fréquentes en nombre de journées", "08 Affections et traumatismes du système ostéoarticulaire", "27,9 %");
            // The widest bar in the category list is scaled to three quarters of the screen width,
            // checked to six decimals.
            Assert.Equal(App.ScreenWidth * 0.75, vm.CMHCListVM.ListSource.Max(e => e.BarWidth), 6);
            Ouvrir(vm.CMHTPVM);
            Affiche("31,5 %", "09 Affections de la peau, des tissus sous-cutanés et des seins");
            Ouvrir(vm.HospitalisationVM);
            Remettre(vm.HospitalisationToggle);
            Affiche("Nombre de patients (en milliers)", "Hospitalisation complète", "850,0");
            Toucher("nbre_sejour_blanc");
            Affiche("Nombre de journées (en millions)", "33,0");
        }

        [Fact]
        public void Une_CM_ouvre_ses_racines_et_une_CM_sans_racine_une_page_vide()
        {
            Toucher("SSR", "Motifs");
            Ouvrir(App.Locator.SSRMotif.CMHCVM);
            Toucher("08 Affections");
            Affiche("== Affections et traumatismes du système ostéoarticulaire ==", "Les 5 racines les plus fréquentes", "0803 Fractures de la hanche et du fémur", "21,5 %");
            // The detail page's view-model is read from the current page. Setting its Code
            // directly reloads the roots shown, without going back to the list.
            var detail = (SSRDetailViewModel)Phone.Phone.CurrentPage.BindingContext;
            detail.Code = "01";
            Ecran = Telephone.Screen();
            Affiche("0104 Accidents vasculaires cérébraux avec hémiplégie");
            detail.Code = "16";
            Ecran = Telephone.Screen();
            // Code "16" has no roots, so none of the roots loaded for "01" may stay on screen.
            Assert.DoesNotContain("0104", Ecran);
            Toucher("back", "16 Affections");
            // Opened from the list, category 16 shows a page whose text has a single newline, just
            // its title.
            Assert.Equal(2, Ecran.Split('\n').Length);
            Toucher("back");
            Ouvrir(App.Locator.SSRMotif.CMHTPVM);
            Toucher("08 Affections");
            // The same category 08 opened from the part-time section lists part-time roots with
            // different shares.
            Affiche("0861 Lombalgies chroniques et radiculalgies", "23,5 %");
        }

        [Fact]
        public void La_liste_des_categories_majeures_s_ouvre_et_se_ferme()
        {
            Toucher("SSR", "Motifs", "Catégorie Majeure (CM) - hospitalisation à temps partiel>information-button");
            // The category list is expected to print codes without a leading zero, such as "8",
            // unlike the "08" on the reasons tab.
            Affiche("Liste des catégories majeures :", "8 Affections et traumatismes du système ostéoarticulaire", "90 Erreurs et recueils inclassables");
            Toucher("close");
            Affiche("== SSR - Année 2018 ==");
        }
    }
}
