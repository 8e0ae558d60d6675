/*
 * Whenever Code is assigned, loads the roots from MCOService whose DoAc equals the new code and
 * passes them to a CustomListViewModel held in LVM. The constructor subscribes the view model to
 * its own PropertyChanged event, so the Code setter's notification is what triggers GetRacine. No
 * other property starts a reload.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.Service.Concrete;
using BrasaTra.ViewModel.Composant;
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BrasaTra.ViewModel.MCO
{
    public class MCODetailViewModel : ViewModelBase
    {

        
        private string _code;
        private string _title;
        private string _description;
        private CustomListViewModel _lVM;
        private MCOService service;

        public string Code { get => _code; set { _code = value; OnPropertyChanged("Code"); } }
        public string Title { get => _title; set { _title = value; OnPropertyChanged("Title"); } }
        public string Description { get => _description; set { _description = value; OnPropertyChanged("Description"); } }

        public CustomListViewModel LVM { get => _lVM; set { _lVM = value; OnPropertyChanged("LVM"); } }


        public MCODetailViewModel()
        {
            service = new MCOService();
           
            // Listening to its own event ties the reload to the Code setter, so every assignment
            // refetches, even one that repeats the same code.
            this.PropertyChanged += MCODetailViewModel_PropertyChanged;
        }
        private void MCODetailViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            
                if (e.PropertyName == "Code")
                {
                    GetRacine();
                }
            
        }

        private void GetRacine()
        {
            // Every call asks the service for the full set of roots and filters them in memory by
            // the current code.
            List<QUOIRacines> lRacine = service.GetRacines();
            string DoAc = this.Code;
            List<QUOIRacines> lRacineV =  lRacine.Where(e => e.DoAc == DoAc).ToList();
            // When no root matches, the method returns before touching LVM, so a previous code's
            // rows stay in place.
            if (lRacineV.Count() == 0)
            {
                return;
            }
            // LVM is created lazily on the first code that has matches; later matches reuse the
            // same instance through ConvertFromRacine.
            if (LVM == null)
            {
                LVM = new CustomListViewModel();
            }
            LVM.ConvertFromRacine(lRacineV);
        }
    }
}
