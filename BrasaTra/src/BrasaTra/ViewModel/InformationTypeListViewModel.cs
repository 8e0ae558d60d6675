/*
 * View model for an information list page. It holds a header text and a collection of
 * code-description elements, and its close command pops the current page from the main page's
 * navigation stack.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;

namespace BrasaTra.ViewModel
{
    public class InformationTypeListViewModel : ViewModelBase
    {
        ObservableCollection<ElementList> _activities = new ObservableCollection<ElementList>();

        public ObservableCollection<ElementList> Activities
        {
            get { return _activities; }
            // Unlike Header, assigning Activities raises no PropertyChanged; bound lists see only
            // changes made to the collection itself.
            set
            {
                _activities = value;

            }
        }
        string _header;

        public string Header
        {
            get => _header;
            set
            {
                _header = value;
                OnPropertyChanged(nameof(Header));
            }

        }

        public ICommand OnCloseIconTapCommand { get; protected set; }


        public InformationTypeListViewModel()
        {
            OnCloseIconTapCommand = new RelayCommand(() => OnCloseIconTap());
        }
        private void OnCloseIconTap()
        {
            Xamarin.Forms.Application.Current.MainPage.Navigation.PopAsync();
        }

    }
}
