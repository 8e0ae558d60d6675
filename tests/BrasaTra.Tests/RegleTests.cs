using System.Collections.Generic;
using System.Linq;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.Helper;
using BrasaTra.ListElement;
using BrasaTra.Service;
using BrasaTra.Service.Concrete;
using BrasaTra.ViewModel.Base;
using BrasaTra.ViewModel.Composant;
using BrasaTra.ViewModel.MCO;
using BrasaTra.ViewModel.PSY;
using BrasaTra.ViewModel.SSR;
using Xunit;

namespace BrasaTra.Tests
{
    /// <summary>The rules the tabs rest on: accordions, chapo, toggles and detail lists.</summary>
    public class RegleTests
    {
        [Fact]
        public void Ouvrir_un_accordeon_ferme_les_autres_et_donne_son_unite_au_chapo()
        {
            var onglet = new TabPageViewModel("HAD");
            onglet.ChapoVM.ChapoValue = new Dictionary<UniteCompteEnum, string> { { UniteCompteEnum.Etablissement, "288" }, { UniteCompteEnum.HADLieuxRegion, "84" } };
            var region = new AccordionViewModel(onglet, "HAD") { UniteCompte = UniteCompteEnum.HADLieuxRegion };
            var statut = new AccordionViewModel(onglet, "HAD") { UniteCompte = UniteCompteEnum.Etablissement };
            onglet.ListAccordion.Add(region);
            onglet.ListAccordion.Add(statut);

            region.IsContentVisible = true;
            Assert.Equal(("84", "journées pour 1000 habitants en France"), (onglet.ChapoVM.Value, onglet.ChapoVM.Text));
            statut.IsContentVisible = true;
            Assert.False(region.IsContentVisible);
            Assert.Equal(("288", "établissements en France"), (onglet.ChapoVM.Value, onglet.ChapoVM.Text));
            statut.UniteCompte = UniteCompteEnum.HADLieuxRegion;
            Assert.Equal("84", onglet.ChapoVM.Value);
        }

        [Theory]
        [InlineData(UniteCompteEnum.Patient, "122 000", "122 000", "patients hospitalisés en France")]
        [InlineData(UniteCompteEnum.Patient, "1,0 million", "1,0", "million de patients hospitalisés en France")]
        [InlineData(UniteCompteEnum.Journee, "5,6 millions", "5,6", "millions de journées réalisées en France")]
        [InlineData(UniteCompteEnum.Acte, "21,1 millions", "21,1", "millions d'actes réalisées en France")]
        public void Le_chapo_sort_les_millions_du_chiffre(UniteCompteEnum unite, string chiffre, string valeur, string texte)
        {
            var chapo = new ChapoViewModel { ChapoValue = new Dictionary<UniteCompteEnum, string> { { unite, chiffre } } };
            chapo.UniteCompte = unite;
            Assert.Equal((valeur, texte), (chapo.Value, chapo.Text));
        }

        [Fact]
        public void Le_bouton_a_trois_etats_donne_sa_liste_au_statut_juridique()
        {
            var statuts = new HADService().GetStatutJuridique();
            var accordeon = new AccordionViewModel("HAD");
            var liste = new CustomListViewModel(accordeon);
            liste.ConvertFromStatutJuridique(statuts, 1000);
            var bouton = new ThreeStateButtonElement(accordeon) { Image1 = StaticStyle.EtablissementButton, Image2 = StaticStyle.PatientButton, Image3 = StaticStyle.JourneeButton };

            bouton.Status = SwitchImageStatus.Image2;
            Assert.Equal(statuts.Select(s => s.NbrPatients.Courant / 1000), liste.ListSource.Select(e => e.Value));
            bouton.Status = SwitchImageStatus.Image3;
            Assert.Equal(statuts.Select(s => s.NbrSejourJournees.Courant / 1000000), liste.ListSource.Select(e => e.Value));
            bouton.Status = SwitchImageStatus.Image1;
            Assert.Equal(statuts.Select(s => s.NbrEtablissement.Courant), liste.ListSource.Select(e => e.Value));
        }

        [Fact]
        public void Le_bouton_des_seances_choisit_patients_ou_seances()
        {
            var motifs = new MCOMotifViewModel();
            Assert.Equal(new[] { 48d, 22d }, motifs.SeancesListVM.ListSource.Take(2).Select(e => e.Value));
            motifs.SeancesToggle.Status = false;
            Assert.Equal(new[] { 5.65, 2.45 }, motifs.SeancesListVM.ListSource.Take(2).Select(e => e.Value));
            motifs.SeancesToggle.Status = true;
            Assert.Equal(48, motifs.SeancesListVM.ListSource[0].Value);
        }

        [Fact]
        public void Le_code_du_DoAc_choisit_ses_racines()
        {
            var detail = new MCODetailViewModel { Code = "D02" };
            var racines = new MCOService().GetRacines().Where(r => r.DoAc == "D02").ToList();
            Assert.Equal(5, racines.Count);
            Assert.Equal(racines.Select(r => (r.Code, r.Racine, r.PartSejours.Courant)), detail.LVM.ListSource.Select(e => (e.Code, e.Libelle, e.Value)));
            Assert.Null(new MCODetailViewModel { Code = "D26" }.LVM);
        }

        [Fact]
        public void Une_CM_prend_ses_racines_HC_ou_HTP()
        {
            var hc = new SSRDetailViewModel(TypeSSRDetail.HC) { Code = "08" };
            var htp = new SSRDetailViewModel(TypeSSRDetail.HTP) { Code = "08" };
            Assert.Equal(new SSRService().GetRacinesHC().Where(r => r.CMCode == "08").Select(r => r.RacineCode), hc.LVM.ListSource.Select(e => e.Code));
            Assert.Equal(new SSRService().GetRacinesHTP().Where(r => r.CMCode == "08").Select(r => r.RacineCode), htp.LVM.ListSource.Select(e => e.Code));
            Assert.Equal(("0803", "0861"), (hc.LVM.ListSource[0].Code, htp.LVM.ListSource[0].Code));
            Assert.Null(new SSRDetailViewModel(TypeSSRDetail.HTP) { Code = "09" }.LVM);
        }

        [Fact]
        public void Les_listes_des_diagnostics_suivent_leurs_boutons()
        {
            var motifs = new PSYMotifViewModel();
            var hc = new PSYService().GetDiagnosticPrincipalHC();
            Assert.Equal(hc.Select(d => d.NbrPatients.Courant / 1000), motifs.DiagHCListVM.ListSource.Select(e => e.Value));
            motifs.DiagHCToggle.Status = false;
            Assert.Equal(hc.Select(d => d.NbrJourneesActes.Courant / hc.Sum(x => x.NbrJourneesActes.Courant)), motifs.DiagHCListVM.ListSource.Select(e => e.Value));
            var ambu = new PSYService().GetDiagnosticAmbulatoire();
            motifs.DiagAmbuToggle.Status = false;
            Assert.Equal(ambu.Select(d => d.NbrJourneesActes.Courant / ambu.Sum(x => x.NbrJourneesActes.Courant)), motifs.DiagAmbuListVM.ListSource.Select(e => e.Value));
            motifs.DiagAmbuToggle.Status = true;
            Assert.Equal(ambu.Select(d => d.NbrPatients.Courant / 1000), motifs.DiagAmbuListVM.ListSource.Select(e => e.Value));
        }
    }
}
