/*
 * Wraps an MCO instance created in the constructor and passes each reference-list getter through
 * to it, sometimes under a different name: GetClasseAge reaches mco.GetQUI and GetSeance reaches
 * mco.GetSeances. GetAll calls the ten getters in a fixed order and returns nothing.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using System.Collections.Generic;

namespace BrasaTra.Service.Concrete
{
    public class MCOService
    {
        MCOMock _mco;
        MCO mco;

        public MCOService()
        {
            _mco = new MCOMock();
            mco = new MCO();
        }

        /// <summary>
        /// Runs the ten getters one after another without keeping their lists, so any lasting
        /// effect comes from what mco does on each call.
        /// </summary>
        public void GetAll()
        {
            GetClasseAge();
            GetRegion();
            GetModeEntree();
            GetModeSortie();
            GetSeance();
            GetDoAc();
            GetStatutJuridique();
            GetTypeHospitalisation();
            GetCAS();
            GetRacines();
        }

        /// <summary>
        /// The ClasseAge list comes from mco.GetQUI, not from a method named after ClasseAge.
        /// </summary>
        public List<QUIClasseAge> GetClasseAge()
        {
            return mco.GetQUI();
        }

        public List<OURegion> GetRegion()
        {
            return mco.GetRegion();
        }

        public List<OUMode> GetModeEntree()
        {
            return mco.GetModeEntree();
        }

        public List<OUMode> GetModeSortie()
        {
            return mco.GetModeSortie();
        }

        public List<QUOISeance> GetSeance()
        {
            return mco.GetSeances();
        }

        public List<QUOIDoAc> GetDoAc()
        {
            return mco.GetDoAc();
        }

        public List<OUStatutJuridique> GetStatutJuridique()
        {
            return mco.GetStatutJuridique();
        }

        public List<QUOIHospitalisation> GetTypeHospitalisation()
        {
            return mco.GetTypeHospitalisation();
        }

        public List<QUOICAS> GetCAS()
        {
            return mco.GetCAS();
        }
        public List<QUOIRacines> GetRacines()
        {
            return mco.GetRacines();
        }
    }
}
