using BrasaTra.View.Pages;
using BrasaTra.ViewModel;
using Xamarin.Forms;

namespace BrasaTra
{
    public class App : Application
    {
        /// <summary>Message envoyé quand la largeur de l'écran change (rotation)</summary>
        public const string SCREEN_WIDTH_MESSAGE = "ScreenWidthChanged";

        static ViewModelLocator _locator;

        public static ViewModelLocator Locator
        {
            // Created on first access and reused afterwards.
            get { return _locator ?? (_locator = new ViewModelLocator()); }
        }

        /// <summary>Largeur de l'écran en dp, donnée par la plateforme</summary>
        public static int ScreenWidth { get; set; }

        public App()
        {
            MainPage = new NavigationPage(new Accueil());
        }

        /// <summary>
        /// The sender is typed App, so subscribers must subscribe with App to receive it. The cast
        /// throws if Current is not an App.
        /// </summary>
        public static void SendMessage()
        {
            MessagingCenter.Send((App)Current, SCREEN_WIDTH_MESSAGE);
        }
    }
}
