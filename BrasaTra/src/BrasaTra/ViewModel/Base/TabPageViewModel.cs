/*
 * Adds to the tab-page base a ChapoVM and a list of accordions kept mutually exclusive: opening
 * one closes the others. Each accordion added to ListAccordion is subscribed to
 * ChangeAccordionVisibility. That handler copies the open accordion's UniteCompte to ChapoVM and
 * does the same for UniteCompte notifications from any accordion.
 */
namespace BrasaTra.ViewModel.Base
{
    using BrasaTra.ViewModel.Composant;
    using System.Collections.ObjectModel;

    public class TabPageViewModel : ActivitePageViewModel
    {
        #region Attributes

        private ChapoViewModel _chapoVM;

        #endregion

        #region Properties

        public ChapoViewModel ChapoVM
        {
            get { return this._chapoVM; }
            set { this._chapoVM = value; OnPropertyChanged("ChapoVM");  }
        }

        public ObservableCollection<AccordionViewModel> ListAccordion
        {
            get;
            set; 
        }

        #endregion

        #region Constructor

        public TabPageViewModel(string type)
        {
            this.ChapoVM = new ChapoViewModel();
            this.ListAccordion = new ObservableCollection<AccordionViewModel>();
            // Replacing ListAccordion drops this subscription; accordions must be added to this
            // instance to be tracked.
            this.ListAccordion.CollectionChanged += _listAccordion_CollectionChanged;
        }

        #endregion

        #region Methods

        private void _listAccordion_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            foreach (var item in e.NewItems)
            {
                ((AccordionViewModel)item).PropertyChanged += ChangeAccordionVisibility;
            }
        }

        protected void ChangeAccordionVisibility(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch(e.PropertyName)
            {
                case "IsContentVisible":
                    // Closing another accordion re-enters this handler with IsContentVisible
                    // false, which does nothing, so the loop does not cascade.
                    if ((sender as AccordionViewModel).IsContentVisible)
                    {
                        this.ChapoVM.UniteCompte = (sender as AccordionViewModel).UniteCompte;

                    foreach (AccordionViewModel acc in ListAccordion)
                        {
                            if (acc != sender)
                            {
                                acc.IsContentVisible = false;
                            }
                        }
                    }

                    break;
                  
                // Copies the UniteCompte change from any accordion, open or closed.
                case "UniteCompte": this.ChapoVM.UniteCompte = (sender as AccordionViewModel).UniteCompte; break;
            }        
        }
        #endregion

    }
}
