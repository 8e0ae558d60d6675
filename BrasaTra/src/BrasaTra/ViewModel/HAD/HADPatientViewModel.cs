/*
 * Sets up the HAD patient screen on top of PatientViewModel, passing "HAD" as its type. The
 * constructor loads age-class data from HADService into a pie chart and switches the headline to
 * the Patient unit. It then configures the toggle button and builds links to the other three
 * activity fields.
 */
using System;
using System.Collections.Generic;

using System.Runtime.CompilerServices;
using Xamarin.Forms;

using System.Windows;
using System.Collections.ObjectModel;
using BrasaTra.Service.Concrete;
using BrasaTra.View.Pages.HAD;
using BrasaTra.View.Pages.MCO;
using BrasaTra.View.Pages.SSR;
using BrasaTra.View.Pages.PSY;
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.ViewModel.Base;
using BrasaTra.Utilities;
using BrasaTra.Service;
using BrasaTra.ListElement;
using BrasaTra.Helper;
using Syncfusion.SfChart.XForms;
using BrasaTra.ViewModel.Composant;

namespace BrasaTra.ViewModel.HAD
{
    public class HADPatientViewModel : PatientViewModel
    {
        #region Parameters
        HADService service;
        
        ObservableCollection<LinkElement> _linkSource;

        public ObservableCollection<LinkElement> LinkSource
        {
            get { return _linkSource; }
            set { _linkSource = value; OnPropertyChanged("LinkSource"); }
        }
        #endregion
        //METHODES
        #region Constructor
        public HADPatientViewModel() : base("HAD")
        {
            // Any exception in these steps is handed to ErrorLogger and not rethrown, so the
            // remaining steps are skipped while the view model is still created.
            try
            {
                service = new HADService();
                List<QUIClasseAge> listQuiClasseAge = service.GetClasseAge();
                ConvertQUIClasseAgePieChartElement(listQuiClasseAge);

                // Setting UniteCompte makes ChapoViewModel run SetChapo, which selects the green
                // "patients hospitalisés" caption.
                ChapoVM.UniteCompte = UniteCompteEnum.Patient;

                ToggleButton.Parent = AccordionVM;
                ToggleButton.Image2 = StaticStyle.JourneeButton;
                ToggleButton.LabelOff = "Répartition du nombre de journées (en %)";

                GetLinkList();

            }
            catch (Exception ex)
            {
                ErrorLogger.ErrorLogg(ex);
            }
        }

        /// <summary>
        /// Replaces LinkSource with a fresh collection, notifying the view, then adds one link each
        /// for MCO, SSR and PSY, coloured with that field's theme; HAD itself is left out.
        /// </summary>
        void GetLinkList()
        {
            LinkSource = new ObservableCollection<LinkElement>();

            LinkSource.Add(new LinkElement() { LinkLabel = "Consulter MCO", ColorLabel = ColorsUtilities.GetColor(ColorTheme.OrangeMCO), Page = typeof(MCOPage), LinkImageSource = ImageSource.FromResource("BrasaTra.Image.Icons.fleches.up-arrow.png") });
            LinkSource.Add(new LinkElement() { LinkLabel = "Consulter SSR", ColorLabel = ColorsUtilities.GetColor(ColorTheme.VertSSR), Page = typeof(SSRPage), LinkImageSource = ImageSource.FromResource("BrasaTra.Image.Icons.fleches.up-arrow.png") });
            LinkSource.Add(new LinkElement() { LinkLabel = "Consulter PSYCHIATRIE", ColorLabel = ColorsUtilities.GetColor(ColorTheme.TurquoisePSY), Page = typeof(PSYPage), LinkImageSource = ImageSource.FromResource("BrasaTra.Image.Icons.fleches.up-arrow.png") });

        }
        #endregion
    }
}
