/*
 * Home-screen view model that sets the page title and opens one page for each activity code.
 * GoToPageCommand passes its string parameter to GoToPage, which builds the matching page and
 * pushes it onto the main page's navigation stack without animation. GoToPageAsync wraps the same
 * call: it sets IsLoading and hides ImageTOUS until the push finishes, and it logs any exception
 * through ErrorLogger.
 */
using GalaSoft.MvvmLight.Command;
using BrasaTra.View.Pages.HAD;
using BrasaTra.View.Pages.MCO;
using BrasaTra.View.Pages.PSY;
using BrasaTra.View.Pages.SSR;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using BrasaTra.View.Pages.TOUS;
using Xamarin.Forms;
using BrasaTra.View.Pages;
namespace BrasaTra.ViewModel
{
    public class AccueilViewModel : ViewModelBase
    {
        ICommand _goToPageCommand;
        bool _isLoading;
        Xamarin.Forms.Image _imageTOUS;

        public bool IsLoading {
            get => _isLoading;
            // Only this class can change IsLoading, and the equality check raises PropertyChanged
            // only when the value really changes.
            private set {
                if (_isLoading != value) {
                    _isLoading = value;
                    OnPropertyChanged(nameof(IsLoading));
                }
            }
        }
        public Image ImageTOUS {
            get => _imageTOUS;
            set {
                _imageTOUS = value;
                OnPropertyChanged(nameof(ImageTOUS));
            }
        }
        /// <summary>
        /// Built on first read and cached in _goToPageCommand; the command drops the Task that
        /// GoToPage returns, so the push is never awaited.
        /// </summary>
        public ICommand GoToPageCommand => _goToPageCommand ??
            (_goToPageCommand = new RelayCommand<string>((pageName) => GoToPage(pageName)));

        public AccueilViewModel() : base()
        {

            TitrePage = "Accès par champ - Année 2018";
        }

        public async void GoToPageAsync(string p)
        {
            try
            {
                // IsLoading stays true for the whole push, and the finally block resets it even
                // after an exception has been caught and logged.
                IsLoading = true;
                ImageTOUS.IsVisible = false;
                await GoToPage(p);
                ImageTOUS.IsVisible = true;
                IsLoading = false;
            }
            catch (Exception e)
            {

                ErrorLogger.ErrorLogg(e);
            }
            finally
            {
                IsLoading = false;
            }
        }
        /// <summary>
        /// Maps a code to a new page: for example, "MCO" creates an MCOPage and returns its
        /// PushAsync task. Any code not listed, including null, returns null. An exception while
        /// building or pushing a page is logged and also returns null.
        /// </summary>
        public Task GoToPage(string p)
        {
            Task task=null;
            try
            {
                switch (p)
                {
                    case "HAD":
                        HADPage pageHAD = new HADPage();
                        task =Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(pageHAD, false);   
                        break;
                    case "MCO":
                        MCOPage pageMCO = new MCOPage();
                        task = Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(pageMCO, false);
                        break;
                    case "SSR":
                        SSRPage pageSSR= new SSRPage();
                        task = Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(pageSSR, false);
                        break;
                    case "PSY":
                        PSYPage pagePSY= new PSYPage();
                        task = Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(pagePSY, false);
                        break;
                    case "TOUS":
                        TOUSPage pageTOUS = new TOUSPage();
                        task = Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(pageTOUS, false);
                        break;
                    case "SOURCES":
                        SourcePage sourcePage = new SourcePage();
                        task = Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(sourcePage, false);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {

             ErrorLogger.ErrorLogg(e);
            }
            return task;
        }
    }
}
