/*
 * Turns lists of statistics records into rows for a bar-style list view. Each row has a label, a
 * value, a display format and a bar width, which is the row's share of the largest value times
 * 0.75 of the screen width. Some converters write one list straight into ListSource. Others build
 * one list per UniteCompteEnum into SourceDataDictionary, and ListSource is then looked up from it
 * for the parent's current unit when the parent's UniteCompte changes or the dictionary property
 * is reassigned. Adding entries to the existing dictionary does not go through its setter, so
 * filling it alone does not change ListSource.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.Service;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using static BrasaTra.ViewModel.Composant.CustomListViewElement;

namespace BrasaTra.ViewModel.Composant
{
    public class CustomListViewModel : ViewModelBase
    {
        ICommand _ItemSelectedCommand;

        public ICommand ItemSelectedCommand
        {
            get { return _ItemSelectedCommand; }
            set { _ItemSelectedCommand = value; }
        }

        public AccordionViewModel Parent { get; set; }

        /// <summary>
        /// Starts as an empty collection so a binding has a list before any converter runs; the
        /// converters replace it rather than clear it.
        /// </summary>
        ObservableCollection < CustomListViewElement > _listSource = new ObservableCollection<CustomListViewElement>();
        /// <summary>
        /// One row list per counting unit; several units can point to the same collection instance.
        /// </summary>
        Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>> _sourceDataDictionary;

        /// <summary>
        /// Leaves Parent null and attaches no handlers, so with this constructor ListSource changes
        /// only through the converters that set it directly.
        /// </summary>
        public CustomListViewModel()
        {
            SourceDataDictionary = new Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>>();
        }

        /// <summary>
        /// _parent must not be null, since its PropertyChanged event is subscribed at once; both
        /// handlers are attached before the dictionary is created.
        /// </summary>
        public CustomListViewModel( AccordionViewModel _parent )
        {
            Parent = _parent;

            Parent.PropertyChanged += Parent_PropertyChanged;

            PropertyChanged += CustomListViewModel_PropertyChanged;

            SourceDataDictionary = new Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>>();

        }

        /// <summary>
        /// Reacts only when SourceDataDictionary is replaced as a whole through its setter, not
        /// when entries are added. FirstOrDefault on a missing key yields a default KeyValuePair
        /// whose Value is null, so ListSource becomes null when there is no list for the parent's
        /// current unit.
        /// </summary>
        private void CustomListViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SourceDataDictionary")
            {
                UniteCompteEnum UC = Parent.UniteCompte;
                var res = SourceDataDictionary.Where(u => u.Key == UC).FirstOrDefault();
                ListSource = res.Value;
            }

        }

        /// <summary>
        /// Same lookup as above, run when the parent's counting unit changes; after
        /// ConvertFromStatutJuridique, switching UniteCompte from Patient to Etablissement shows
        /// the establishment rows.
        /// </summary>
        private void Parent_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "UniteCompte")
            {
                UniteCompteEnum UC = Parent.UniteCompte;
                var res = SourceDataDictionary.Where(u => u.Key == UC).FirstOrDefault();
                ListSource = res.Value;
            }
        }

        /// <summary>
        /// The setter notifies only when a new collection is assigned; rows added to the same
        /// collection later notify through ObservableCollection itself.
        /// </summary>
        public ObservableCollection<CustomListViewElement> ListSource
        {
            get { return _listSource; }
            set
            {
                _listSource = value;

                OnPropertyChanged("ListSource");
            }
        }

        public Dictionary<UniteCompteEnum, ObservableCollection<CustomListViewElement>> SourceDataDictionary
        {
            get
            {
                return _sourceDataDictionary;
            }
            set
            {
                _sourceDataDictionary = value;
                OnPropertyChanged("SourceDataDictionary");
            }
        }

        /// <summary>
        /// Fills ListSource directly from day shares (PartJournees); each Value is shown as a
        /// percentage with one decimal through {0:P1}, so 0.253 reads as 25.3 %.
        /// </summary>
        internal void ConvertFromCM(List<QUOICM> collection)
        {
            // Returns before Max, which throws on an empty sequence, and leaves the previous
            // ListSource in place.
            if(collection.Count() == 0)
            {
                return;
            }

            // A new collection is assigned first and then filled, so the view gets one ListSource
            // change followed by one Add notification per row.
            ListSource = new ObservableCollection<CustomListViewElement>();

            double sum = collection.Select(s => s.PartJournees.Courant).Sum();
            // The largest row gets the full bar: with max 0.4 and ScreenWidth 400, a row at 0.2
            // gets (0.2 / 0.4) * 300 = 150.
            double max = collection.Select(s => s.PartJournees.Courant).Max();

            foreach ( QUOICM entity in collection)
            {
                ListSource.Add( new CustomListViewElement
                {
                    Code = entity.CMCode,
                    Libelle = entity.CMLibelle,
                    Value = entity.PartJournees.Courant, 
                    BarWidth = (entity.PartJournees.Courant / max) * (App.ScreenWidth*0.75),
                    Format = "{0:P1}"
                });
            }
        }

        /// <summary>
        /// Same shape as ConvertFromCM but on stay shares (PartSejours), with the DoAc code and
        /// label.
        /// </summary>
        public void ConvertFromDOAC(List<QUOIDoAc> collection)
        {
            if (collection.Count() == 0)
            {
                return;
            }

            ListSource = new ObservableCollection<CustomListViewElement>();

            double max = collection.Select(s => s.PartSejours.Courant).Max();

            foreach (QUOIDoAc entity in collection)
            {
                ListSource.Add(new CustomListViewElement
                {
                    Code = entity.DoAcCode,
                    Libelle = entity.DoAcLibelle,
                    Value = entity.PartSejours.Courant,
                    BarWidth = (entity.PartSejours.Courant / max) * (App.ScreenWidth * 0.75),
                    Format = "{0:P1}"
                });
            }
        }

        /// <summary>
        /// Same as ConvertFromDOAC, with rows labelled by Racine.
        /// </summary>
        public void ConvertFromRacine(List<QUOIRacines> collection)
        {
            if (collection.Count() == 0)
            {
                return;
            }

            ListSource = new ObservableCollection<CustomListViewElement>();

            double sum = collection.Select(s => s.PartSejours.Courant).Sum();
            double max = collection.Select(s => s.PartSejours.Courant).Max();

            foreach (QUOIRacines entity in collection)
            {
                ListSource.Add(new CustomListViewElement
                {
                    Code = entity.Code,
                    Libelle = entity.Racine,
                    Value = entity.PartSejours.Courant,
                    BarWidth = (entity.PartSejours.Courant / max) * (App.ScreenWidth * 0.75),
                    Format = "{0:P1}"
                });
            }
        }

        /// <summary>
        /// Same as ConvertFromCM on day shares, with the root code and label.
        /// </summary>
        public void ConvertFromRacineH(List<QUOIRacinesH> collection)
        {
            if (collection.Count() == 0)
            {
                return;
            }

            ListSource = new ObservableCollection<CustomListViewElement>();

            double sum = collection.Select(s => s.PartJournees.Courant).Sum();
            double max = collection.Select(s => s.PartJournees.Courant).Max();

            foreach (QUOIRacinesH entity in collection)
            {
                ListSource.Add(new CustomListViewElement
                {
                    Code = entity.RacineCode,
                    Libelle = entity.RacineLibelle,
                    Value = entity.PartJournees.Courant,
                    BarWidth = (entity.PartJournees.Courant / max) * (App.ScreenWidth * 0.75),
                    Format = "{0:P1}"
                });
            }
        }

        /// <summary>
        /// Builds two parallel lists from the same records, one on patient counts and one on
        /// session counts, each scaled to its own maximum so each has a full-width longest bar.
        /// </summary>
        public void ConvertFromSeances(List<QUOISeance> collection, UniteCompteEnum UC)
        {
            if (collection.Count() == 0)
            {
                return;
            }

            var sourcesPatients = new ObservableCollection<CustomListViewElement>();
            var sourcesSeances = new ObservableCollection<CustomListViewElement>();

            double maxPatients = collection.Select(s => s.NbrPatients.Courant).Max();
            double maxSeance = collection.Select(s => s.NbrSeance.Courant).Max();

            foreach (QUOISeance entity in collection)
            {
                // Patient counts are divided by 1000 for display and session counts below by
                // 1000000; bar widths still use the raw counts.
                sourcesPatients.Add(
                    new CustomListViewElement
                    {
                        Code = string.Empty,
                        Libelle = entity.Seances,
                        Value = entity.NbrPatients.Courant / 1000,
                        BarWidth = (entity.NbrPatients.Courant / maxPatients) * (App.ScreenWidth * 0.75),
                        Format = "{0:0.0}"
                    });
                sourcesSeances.Add(
                    new CustomListViewElement
                    {
                        Code = string.Empty,
                        Libelle = entity.Seances,
                        Value = entity.NbrSeance.Courant / 1000000,
                        BarWidth = (entity.NbrSeance.Courant / maxSeance) * (App.ScreenWidth * 0.75),
                        Format = "{0:0.0}"
                    });
            }

            // Dictionary.Add throws if a key is already present, so a second call on the same
            // instance needs these keys removed first; empty input returns earlier without
            // touching the dictionary.
            SourceDataDictionary.Add(UniteCompteEnum.MCOMotifsSeancesPatient, sourcesPatients);
            SourceDataDictionary.Add(UniteCompteEnum.Seances, sourcesSeances);

            // Any UC other than MCOMotifsSeancesPatient shows the session list; the chosen list is
            // copied into a new collection, so rows later added to ListSource do not reach the
            // dictionary entry.
            ListSource = new ObservableCollection<CustomListViewElement>(UC == UniteCompteEnum.MCOMotifsSeancesPatient ? sourcesPatients : sourcesSeances);
        }

        /// <summary>
        /// Fills the dictionary only and leaves ListSource as it is; each Value is divided by the
        /// integer value of the matching FormatAffichageEnum. There is no empty check here, so an
        /// empty list makes Max throw.
        /// </summary>
        public void ConvertFromTypeHospitalisation(List<QUOIHospitalisation> collection, FormatAffichageEnum formatNbPatient, FormatAffichageEnum formatNbJour)
        {
            double max = collection.Select(s => s.NbrPatients.Courant).Max();

            ObservableCollection<CustomListViewElement> NbP = new ObservableCollection<CustomListViewElement>(collection.Select( e => new CustomListViewElement
            {
                Libelle = e.TypeHospitalisation,
                Value = e.NbrPatients.Courant/(int)formatNbPatient,
                BarWidth = (e.NbrPatients.Courant / max) * (App.ScreenWidth * 0.75),
                Format = "{0:0.0}"
            }));

            SourceDataDictionary.Add(UniteCompteEnum.Patient, NbP);

            max = collection.Select(s => s.NbrSejoursJournees.Courant).Max();

            ObservableCollection<CustomListViewElement> NbJH = new ObservableCollection<CustomListViewElement>(collection.Select(e => new CustomListViewElement
            {
                Libelle = e.TypeHospitalisation,
                Value = e.NbrSejoursJournees.Courant / (int)formatNbJour,
                BarWidth = (e.NbrSejoursJournees.Courant / max) * (App.ScreenWidth * 0.75),
                Format = "{0:0.0}"
                }));

            // Sejour and Journee map to the same collection instance, so either unit shows the
            // same stays/days rows.
            SourceDataDictionary.Add(UniteCompteEnum.Sejour, NbJH);
            SourceDataDictionary.Add(UniteCompteEnum.Journee, NbJH);   

        }
        

        /// <summary>
        /// Builds three lists per legal status: establishment counts shown raw with {0}, patient
        /// counts divided by patientMultiple (1000 by default), and stays/days divided by 1000000.
        /// </summary>
        public void ConvertFromStatutJuridique(List<OUStatutJuridique> list, int patientMultiple = 1000)
        {
            // Clearing first keeps the Add calls below from hitting existing keys, so this method
            // can be called again on the same instance.
            SourceDataDictionary.Clear();

            var datasource_etab = new ObservableCollection<CustomListViewElement>();
            var datasource_patient = new ObservableCollection<CustomListViewElement>();
            var datasource_jh = new ObservableCollection<CustomListViewElement>();

            // Each list is scaled to its own maximum, so bar lengths are comparable only within
            // one unit.
            double etabMax = list.Select(e => e.NbrEtablissement.Courant).Max();
            double patientMax = list.Select(e => e.NbrPatients.Courant).Max();
            double jhMax = list.Select(e => e.NbrSejourJournees.Courant).Max();

            foreach (var element in list)
            {
                var etabElement = new CustomListViewElement
                {
                    Libelle = element.Statut,
                    BarWidth = (element.NbrEtablissement.Courant / etabMax) * (App.ScreenWidth * 0.75),
                    Value = element.NbrEtablissement.Courant,
                    Format = "{0}"
                };

                var patientElement = new CustomListViewElement
                {
                    Libelle = element.Statut,
                    BarWidth = (element.NbrPatients.Courant / patientMax) * (App.ScreenWidth * 0.75),
                    Value = element.NbrPatients.Courant/patientMultiple,
                    Format = "{0:0.0}"
                };

                var jhElement = new CustomListViewElement
                {
                    Libelle = element.Statut,
                    BarWidth = (element.NbrSejourJournees.Courant / jhMax) * (App.ScreenWidth * 0.75),
                    Value = element.NbrSejourJournees.Courant / 1000000,
                    Format = "{0:0.0}"
                };


                datasource_etab.Add(etabElement);
                datasource_patient.Add(patientElement);
                datasource_jh.Add(jhElement);
            }

            SourceDataDictionary.Add(UniteCompteEnum.Etablissement, datasource_etab);
            SourceDataDictionary.Add(UniteCompteEnum.Patient, datasource_patient);
            SourceDataDictionary.Add(UniteCompteEnum.Journee, datasource_jh);
            // ListSource is not set here; these rows appear only once the parent's UniteCompte
            // changes.
            SourceDataDictionary.Add(UniteCompteEnum.Sejour, datasource_jh);
        }
    }
}
