/*
 * Drives the HAD page on a freshly started phone, using the inherited helpers. Toucher taps labels
 * in order, with "back" going back, and fails on any output to standard error. Affiche checks that
 * each text is on the current screen, and Ouvrir opens an accordion. The view-models are shared
 * singletons, so each test first puts toggles and accordions into the state it needs. Other tests
 * cover the links to the other fields, a pie chart that is given new data, and the two information
 * lists.
 */
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using BrasaTra.ListElement;
using BrasaTra.View.Composant;
using BrasaTra.ViewModel.HAD;
using Xamarin.Forms;
using Xunit;

namespace BrasaTra.Tests
{
    /// <summary>The HAD page's tabs, from the phone.</summary>
    public class HADTests : TelephoneTest
    {
        [Fact]
        public void Patients_montre_les_classes_d_age_et_bascule_en_journees()
        {
            Toucher("HAD", "Patients");
            // The patients/days toggle lives in a shared view-model and may have been left on days
            // by an earlier test. Tapping the white patients icon puts it back.
            if (!App.Locator.HADPatient.ToggleButton.Status)
            {
                Toucher("nbre_patients_blanc");
            }
            // The age share is shown as a fraction on the point label, here 0,355 for the
            // over-80s.
            Affiche("== HAD - Année 2018 ==", "122 000 patients hospitalisés en France", "Classe d'âge",
                "Répartition du nombre de patients (en %)", "80 ans et plus : 0,355", "Consulter MCO", "Consulter PSYCHIATRIE");
            Toucher("nbre_sejour_blanc", "80 ans et plus");
            // After switching to days and selecting the over-80 slice, the same share appears
            // twice: 0,347 on the label and 0,347 × 100 = 34,7% in the selection text.
            Affiche("5,6 millions de journées réalisées en France", "Répartition du nombre de journées (en %)", "80 ans et plus : 0,347", "34,7%");
            // Each "Consulter" button opens another field's page, and "back" returns to HAD before
            // the next button is tapped.
            Toucher("Consulter MCO");
            Affiche("== MCO - Année 2018 ==");
            Toucher("back", "Consulter SSR");
            Affiche("== SSR - Année 2018 ==");
            Toucher("back", "Consulter PSYCHIATRIE");
            Affiche("== Psychiatrie - Année 2018 ==");
        }

        [Fact]
        public void Lieux_montre_la_carte_le_statut_juridique_et_les_modes()
        {
            Toucher("HAD", "Lieux");
            HADLieuViewModel vm = App.Locator.HADLieu;
            Ouvrir(vm.RegionVM);
            Affiche("84 journées pour 1000 habitants en France", "Total France (hors Mayotte, Iles du Nord, TOM et patients étrangers)",
                "Taux de recours : 84", "Nombre de journées :", "5 600 000");
            // Tapping the region name selects it on the map, replacing the France totals with that
            // region's rate, standardised rate and day count.
            Toucher("Réunion");
            Affiche("La Réunion", "Taux de recours : 130", "Taux standardisé : 158", "187 000");
            // The view-model holds the count already formatted, with a space as the thousands
            // separator, exactly as shown.
            Assert.Equal("187 000", vm.RegionMapVM.NbrSejour);
            Ouvrir(vm.StatutJuridiqueVM);
            Toucher("Statut juridique>nbre_etablissements");
            Affiche("288 établissements en France", "Nombre d'établissements", "Privé à but non lucratif", "128");
            // The region detail from the map is no longer on screen once the legal-status
            // accordion is open.
            Assert.DoesNotContain("La Réunion", Ecran);
            Toucher("nbre_patients_blanc");
            // Patients are counted in thousands here, and days in millions below.
            Affiche("122 000 patients hospitalisés en France", "Nombre de patients (en milliers)", "39,8");
            Toucher("nbre_sejour_blanc");
            Affiche("5,6 millions de journées réalisées en France", "Nombre de journées (en millions)", "2,8");
            Ouvrir(vm.ModeSortieVM);
            Affiche("Répartition du nombre de séjours terminés (en %)", "Domicile : 0,598");
            Toucher("Mode de sortie>information-button");
            // The information button of the discharge-mode section shows a note that starts with
            // this marker.
            Affiche("!! Information : Mutation :");
        }

        [Fact]
        public void Motifs_montre_les_IK_les_MPP_et_les_IK_par_classe_d_age()
        {
            Toucher("HAD", "Motifs");
            HADMotifViewModel vm = App.Locator.HADMotif;
            Ouvrir(vm.IKVM);
            // Each Karnofsky level is listed with its wording and its share of days as a
            // percentage.
            Affiche("5,6 millions de journées réalisées en France", "IK 10% Le patient est moribond, le processus fatal progressant rapidement", "0,8 %", "IK 30% Le patient est sévèrement handicapé", "24,1 %", "IK 100%");
            Ouvrir(vm.MPPVM);
            Affiche("Les 10 modes de prise en charge principaux les plus fréquents en nombre de journées", "Soins palliatifs", "27,9 %");
            Ouvrir(vm.IKByAVM);
            Affiche("10-20%", "90-100%", "de 0 à 4 ans", "31,0 %", "80 ans et plus", "53,0 %");
            // Replacing the list with a new collection of the same bars must redraw them, not add
            // them to the old ones. A single "10-20%" on the reread screen proves there is only
            // one legend.
            vm.IKClasseAgeList = new ObservableCollection<StackBar>(vm.IKClasseAgeList);
            Ecran = Telephone.Screen();
            Assert.Single(Regex.Matches(Ecran, "10-20%"));
        }

        [Fact]
        public void Un_camembert_qui_change_de_donnees_ne_montre_que_les_nouvelles()
        {
            // The PieChart is bound by hand to the patients chart and pushed without await. The
            // screen is read just after.
            var camembert = new PieChart { BindingContext = App.Locator.HADPatient.ChartVM };
            Application.Current.MainPage.Navigation.PushAsync(new ContentPage { Content = camembert });
            Ecran = Telephone.Screen();
            Toucher("80 ans et plus");
            // Rebinding the same chart to the discharge-mode data must drop the earlier slices and
            // the selected over-80 point.
            camembert.BindingContext = App.Locator.HADLieu.ModeSortieChartVM;
            Ecran = Telephone.Screen();
            Toucher("Décès");
            Affiche("Décès", "12,3%");
            Assert.DoesNotContain("80 ans et plus", Ecran);
        }

        [Fact]
        public void La_liste_des_MPP_s_ouvre_et_se_ferme()
        {
            // The list of care modes opens from the information button of its section. Closing it
            // returns to the HAD page with that section still shown.
            Toucher("HAD", "Motifs", "Mode de prise en charge principal (MPP)>information-button");
            Affiche("Liste des modes de prises en charge principaux :", "01 Assistance respiratoire", "29 Sortie précoce de chirurgie");
            Toucher("close");
            Affiche("== HAD - Année 2018 ==", "Mode de prise en charge principal (MPP)");
        }

        [Fact]
        public void La_liste_des_IK_s_ouvre_depuis_les_IK_par_classe_d_age()
        {
            // The Karnofsky list opens from the age-class section. The text must match exactly,
            // including its typographic apostrophe.
            Toucher("HAD", "Motifs", "Indice de Karnofsky (IK) par classes d'âge>information-button");
            Affiche("L’indice de Karnofsky (IK) décrit", "10 % Le patient est moribond", "100 % Le patient ne présente aucun signe ou symptôme de maladie");
            Toucher("close");
            Affiche("== HAD - Année 2018 ==");
        }
    }
}
