/*
 * Holds the code, title and description of a detail panel and rebuilds a list view model whenever
 * Code is set. The detail kind given to the constructor decides which service list of root entries
 * is read. The view model subscribes to its own PropertyChanged, so each Code assignment fetches
 * that list, keeps the entries matching the new code and loads them into LVM.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.Service;
using BrasaTra.ViewModel.Composant;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BrasaTra.ViewModel.SSR
{
    public class SSRDetailViewModel : ViewModelBase
    {
        #region properties
        public string Code { get { return _code; } set { _code = value; OnPropertyChanged("Code"); } }
        string _code;

        public string Title { get { return _title; } set { _title = value; OnPropertyChanged("Title"); } }
        string _title;

        public string Description { get { return _description; } set { _description = value; OnPropertyChanged("Description"); } }
        string _description;

        /// <summary>
        /// Fixed at construction and read on every Code change to choose the service call; only HC
        /// and HTP are handled.
        /// </summary>
        TypeSSRDetail _type;

        public CustomListViewModel LVM { get { return _lVM; } set { _lVM = value; OnPropertyChanged("LVM"); } }
        CustomListViewModel _lVM;
        #endregion properties

        SSRService service;
        public SSRDetailViewModel(TypeSSRDetail type)
        {
            _type = type;
            service = new SSRService();

            // Because of this subscription, every Code assignment triggers a reload, even one that
            // repeats the current value.
            PropertyChanged += SSRDetailViewModel_PropertyChanged;
        }

        private void SSRDetailViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Code")
                GetRacine();
        }

        private void GetRacine()
        {
            List<QUOIRacinesH> Repartition;
            switch (_type)
            {
                case TypeSSRDetail.HC:
                    Repartition = service.GetRacinesHC();
                    break;
                case TypeSSRDetail.HTP:
                    Repartition = service.GetRacinesHTP();
                    break;
                default:
                    // Any other kind fails here, on the first Code assignment, not in the
                    // constructor.
                    throw new KeyNotFoundException();
            }
            // Keeps entries whose CMCode equals Code exactly, so a null Code matches only entries
            // with a null CMCode.
            List<QUOIRacinesH> liste = Repartition.Where(e => e.CMCode == Code).ToList();

            if (liste.Count() == 0)
            {
                // With no match the previous items are cleared; if LVM was never created it stays
                // null.
                LVM?.ListSource.Clear();
                return;
            }

            // Created lazily on the first code that has matches; assigning it raises a change
            // notification for LVM.
            if (LVM == null)
                LVM = new CustomListViewModel();

            LVM.ConvertFromRacineH(liste);
        }
    }
}
