using System;
using System.Linq;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.Service;
using BrasaTra.Service.Concrete;
using BrasaTra.Utilities;
using Xunit;

namespace BrasaTra.Tests
{
    /// <summary>Each service gives every list of its CSV files, with the figures written there.</summary>
    public class ServiceTests
    {
        [Fact]
        public void HADService_lit_ses_fichiers()
        {
            var service = new HADService();
            Assert.Equal(new[] { "Public", "Privé à but non lucratif", "Privé à but lucratif" }, service.GetStatutJuridique().Select(s => s.Statut));
            Assert.Equal(39800, service.GetStatutJuridique()[0].NbrPatients.Courant);
            var classes = service.GetClasseAge();
            Assert.Equal(Enum.GetValues(typeof(ClasseAgeEnum)), classes.Select(c => c.ClasseAge).ToArray());
            Assert.Equal(0.355, classes[7].PartPatients.Courant);
            Assert.Equal(1849388, classes[7].NbrSejourJournees.Prec);
            var total = service.GetRegion().Last();
            Assert.Equal(19, service.GetRegion().Count);
            Assert.Equal((RegionEnum.Tout, 84d, 81.8, 5600000d), (total.Region, total.TauxBrut.Courant, total.TauxBrut.Prec, total.NbrSejourJourneesPatientsActes.Courant));
            Assert.Equal(("Domicile", 0.513), (service.GetModeEntree()[0].Mode, service.GetModeEntree()[0].PartSejours.Courant));
            Assert.Equal(0.598, service.GetModeSortie()[0].PartSejours.Courant);
            var ik = service.GetIK();
            Assert.Equal(Enum.GetValues(typeof(IK)), ik.Select(i => i.IndiceIK).ToArray());
            Assert.Equal(0.00824612745196836, ik[0].PartJournees.Courant);
            var ikParAge = service.GetHADIKbyClasseDAge()[0];
            Assert.Equal(new[] { "10-20%", "30-40%", "50-60%", "70-80%", "90-100%" }, ikParAge.ListValue.Select(v => v.fourchette));
            Assert.Equal((0.12, 0.1152), (ikParAge.ListValue[0].value.Courant, ikParAge.ListValue[0].value.Prec));
            Assert.Equal(("Soins palliatifs", 0.2785), (service.GetListMPP()[0].Mode, service.GetListMPP()[0].PartActivites.Courant));
        }

        [Fact]
        public void MCOService_lit_ses_fichiers()
        {
            var service = new MCOService();
            var regions = service.GetRegion();
            Assert.Equal(Enum.GetValues(typeof(RegionEnum)).Cast<RegionEnum>().OrderBy(r => r), regions.Select(r => r.Region).OrderBy(r => r));
            Assert.Equal((RegionEnum.ARA, 175.16, 182.8, 3082000d), (regions[0].Region, regions[0].TauxBrut.Courant, regions[0].TauxStandardise.Courant, regions[0].NbrSejourJourneesPatientsActes.Courant));
            Assert.Equal(280, regions.Single(r => r.Region == RegionEnum.Tout).TauxBrut.Courant);
            Assert.Equal((5503000d, 0.0517), (service.GetClasseAge()[0].NbrPatients.Courant, service.GetClasseAge()[0].PartPatients.Courant));
            Assert.Equal(0.721, service.GetModeEntree()[0].PartSejours.Courant);
            Assert.Equal((0d, 0d), (service.GetModeSortie().Last().PartSejours.Courant, service.GetModeSortie().Last().PartSejours.Prec));
            Assert.Equal((1235d, 7100000d, 8000000d), (service.GetStatutJuridique()[0].NbrEtablissement.Courant, service.GetStatutJuridique()[0].NbrPatients.Courant, service.GetStatutJuridique()[0].NbrSejourJournees.Courant));
            Assert.Equal(("Chirurgie ambulatoire", 0.1569), (service.GetCAS()[0].Categorie, service.GetCAS()[0].PartSejours.Courant));
            Assert.Equal(("D01", "Digestif", 0.1566), (service.GetDoAc()[0].DoAcCode, service.GetDoAc()[0].DoAcLibelle, service.GetDoAc()[0].PartSejours.Courant));
            Assert.Equal(("D01", "06K04", 0.22234), (service.GetRacines()[0].DoAc, service.GetRacines()[0].Code, service.GetRacines()[0].PartSejours.Courant));
            Assert.Equal((10500000d, 10605738d), (service.GetTypeHospitalisation()[0].NbrSejoursJournees.Courant, service.GetTypeHospitalisation()[0].NbrSejoursJournees.Prec));
            var seance = service.GetSeance()[0];
            Assert.Equal(("Dialyse en centre", 48000d, 5650000d, 117.7), (seance.Seances, seance.NbrPatients.Courant, seance.NbrSeance.Courant, seance.NbrMoyen.Courant));
        }

        [Fact]
        public void SSRService_lit_ses_fichiers()
        {
            var service = new SSRService();
            Assert.Equal(("Transfert", 0.518), (service.GetModeEntree()[0].Mode, service.GetModeEntree()[0].PartSejours.Courant));
            Assert.Equal(0.762, service.GetModeSortie()[0].PartSejours.Courant);
            Assert.Equal((499d, 65d), (service.GetRegionHC().Last().TauxBrut.Courant, service.GetRegionHTP().Last().TauxBrut.Courant));
            Assert.Equal((RegionEnum.ACAL, 455.59), (service.GetRegionHC()[0].Region, service.GetRegionHC()[0].TauxBrut.Courant));
            Assert.Equal(("Ex-DG (dotation globale)", 1020d, 23900000d), (service.GetSecteurFinnancement()[0].Secteur, service.GetSecteurFinnancement()[0].NbrEtablissement.Courant, service.GetSecteurFinnancement()[0].NbrJournees.Courant));
            Assert.Equal(600, service.GetStatutJuridique()[0].NbrEtablissement.Courant);
            Assert.Equal(0.013, service.GetClasseAge()[0].PartPatients.Courant);
            Assert.Equal(("08", 0.2788), (service.GetCMHC()[0].CMCode, service.GetCMHC()[0].PartJournees.Courant));
            Assert.Equal(("09", 0.0179), (service.GetCMHTP().Last().CMCode, service.GetCMHTP().Last().PartJournees.Courant));
            Assert.Equal(4600000, service.GetTypeHospitalisation()[1].NbrSejoursJournees.Courant);
            Assert.Equal(("0803", "Fractures de la hanche et du fémur", 0.21467), (service.GetRacinesHC()[0].RacineCode, service.GetRacinesHC()[0].RacineLibelle, service.GetRacinesHC()[0].PartJournees.Courant));
            Assert.Equal(("0861", 0.23476), (service.GetRacinesHTP()[0].RacineCode, service.GetRacinesHTP()[0].PartJournees.Courant));
        }

        [Fact]
        public void PSYService_lit_ses_fichiers()
        {
            var service = new PSYService();
            Assert.Equal((4247400d, 199500d, 0.2013), (service.GetDiagnosticAmbulatoire()[0].NbrJourneesActes.Courant, service.GetDiagnosticAmbulatoire()[0].NbrPatients.Courant, service.GetDiagnosticAmbulatoire()[0].PartActivites.Courant));
            Assert.Equal((9790700d, 0.4079), (service.GetDiagnosticPrincipalHC()[0].NbrJourneesActes.Courant, service.GetDiagnosticPrincipalHC()[0].PartActivites.Courant));
            Assert.Equal(0.576, service.GetModeEntree()[0].PartSejours.Courant);
            Assert.Equal(0.854, service.GetModeSortie()[0].PartSejours.Courant);
            Assert.Equal(0.022, service.GetClasseAge()[0].PartPatients.Courant);
            Assert.Equal((266d, 331d, 74d), (service.GetRegionAmbulatoire().Last().TauxBrut.Courant, service.GetRegionTC().Last().TauxBrut.Courant, service.GetRegionTP().Last().TauxBrut.Courant));
            Assert.Equal(296.1, service.GetRegionAmbulatoire()[0].TauxBrut.Courant);
            Assert.Equal((383d, 17900000d), (service.GetSecteurFinancement()[0].NbrEtablissement.Courant, service.GetSecteurFinancement()[0].NbrJournees.Courant));
            Assert.Equal(290000, service.GetStatutJuridique()[0].NbrPatients.Courant);
            Assert.Equal(("Hospitalisation à temps plein", 19500000d), (service.GetTypeHospitalisation()[0].TypeHospitalisation, service.GetTypeHospitalisation()[0].NbrSejoursJournees.Courant));
        }

        [Fact]
        public void TOUSService_lit_ses_fichiers()
        {
            var service = new TOUSService();
            Assert.Equal((1360d, 7300000d), (service.GetStatutJuridique()[0].NbrEtablissement.Courant, service.GetStatutJuridique()[0].NbrPatients.Courant));
            Assert.Equal((716800d, 0.056), (service.GetClasseAge()[0].NbrPatients.Courant, service.GetClasseAge()[0].PartPatients.Courant));
            Assert.Equal((RegionEnum.ACAL, 188.26), (service.GetRegion()[0].Region, service.GetRegion()[0].TauxBrut.Courant));
            Assert.Equal(191, service.GetRegion().Last().TauxBrut.Courant);
        }

        [Fact]
        public void Un_chiffre_vide_se_lit_moins_un()
        {
            var autres = new MCOService().GetSeance().Last();
            Assert.Equal((40000d, -1d), (autres.NbrPatients.Courant, autres.NbrPatients.Prec));
        }
    }
}
