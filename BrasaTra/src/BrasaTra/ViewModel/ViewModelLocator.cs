/*
 * Registers the page and tab view models in the MvvmLight SimpleIoc container and exposes each one
 * as a property for view binding. The static constructor runs once, before the class is first
 * used. It points CommonServiceLocator at SimpleIoc.Default and registers the types, and each
 * property then asks ServiceLocator.Current for its type. SimpleIoc keeps one default instance for
 * each registered type, so repeated reads of a property return the same view model, created on the
 * first read.
 */
using BrasaTra.ViewModel.Composant;
using BrasaTra.ViewModel.HAD;
using GalaSoft.MvvmLight.Ioc;
using CommonServiceLocator;
using System;
using BrasaTra.View.Pages.MCO;
using BrasaTra.View.Pages.SSR;
using BrasaTra.View.Pages.PSY;
using BrasaTra.ViewModel.MCO;
using BrasaTra.ViewModel.PSY;
using BrasaTra.ViewModel.SSR;
using BrasaTra.ViewModel.TOUS;
using BrasaTra.ViewModel.Base;

namespace BrasaTra.ViewModel
{
    public class ViewModelLocator
    {
        /// <summary>
        /// A static constructor makes sure registration finishes before any property getter
        /// resolves a type, whichever getter is read first.
        /// </summary>
        static ViewModelLocator()
        {
            // Must come before any GetInstance call: ServiceLocator.Current uses this provider, so
            // every lookup below goes to SimpleIoc.Default.
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);

            // Register without a factory defers construction, so AccueilViewModel's constructor,
            // which sets TitrePage, runs on first resolution and not here.
            SimpleIoc.Default.Register<AccueilViewModel>();


            #region HAD
            SimpleIoc.Default.Register<HADViewModel>();
            SimpleIoc.Default.Register<HADPatientViewModel>();
            SimpleIoc.Default.Register<HADLieuViewModel>();
            SimpleIoc.Default.Register<HADMotifViewModel>();

            #endregion
            #region MCO

            SimpleIoc.Default.Register<MCOViewModel>();
            SimpleIoc.Default.Register<MCODetailViewModel>();
            SimpleIoc.Default.Register<MCOLieuViewModel>();
            SimpleIoc.Default.Register<MCOMotifViewModel>();
            SimpleIoc.Default.Register<MCOPatientViewModel>();
            #endregion
            #region PSY
            // InformationTypeListViewModel is registered in this block but served by
            // FieldsOfActivity in the Utilties region.
            SimpleIoc.Default.Register<InformationTypeListViewModel>();
            SimpleIoc.Default.Register<PSYViewModel>();
            SimpleIoc.Default.Register<PSYPatientViewModel>();
            SimpleIoc.Default.Register<PSYMotifViewModel>();
            SimpleIoc.Default.Register<PSYLieuViewModel>();
            #endregion
            #region SSR
            SimpleIoc.Default.Register<SSRViewModel>();
            SimpleIoc.Default.Register<SSRPatientViewModel>();
            SimpleIoc.Default.Register<SSRLieuViewModel>();
            SimpleIoc.Default.Register<SSRMotifViewModel>();
            #endregion

            #region TOUS
            SimpleIoc.Default.Register<TOUSViewModel>();
            SimpleIoc.Default.Register<TOUSPatientViewModel>();
            // TOUSLieuViewModel's constructor calls TOUSService when first resolved, so its data
            // loading happens on the first read of TOUSLieu, not during registration.
            SimpleIoc.Default.Register<TOUSLieuViewModel>();
            #endregion
        }

        public AccueilViewModel Accueil
        {
            get
            {
                // The type of every property here is registered in the static constructor;
                // SimpleIoc throws ActivationException for a type that is not registered.
                return ServiceLocator.Current.GetInstance<AccueilViewModel>();
            }
        }
        #region MCO
        public MCOViewModel MCOPage
        {
            get
            {
                // The catch rethrows with throw;, so a resolution error reaches the caller
                // unchanged, with its original stack trace.
                try
                {
                    return ServiceLocator.Current.GetInstance<MCOViewModel>();
                }
                catch (Exception) { throw; }
            }



        }
        public MCOPatientViewModel MCOPatient
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MCOPatientViewModel>();
            }
        }
        public MCOLieuViewModel MCOLieu
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MCOLieuViewModel>();
            }
        }
        public MCOMotifViewModel MCOMotif
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MCOMotifViewModel>();
            }
        }
        public MCODetailViewModel MCODetailPage
        {
            get
            {
                try
                {
                    return ServiceLocator.Current.GetInstance<MCODetailViewModel>();
                }
                catch (Exception) { throw; }
            }

        }

        #endregion
        #region PSY
        public PSYViewModel PSYPage
        {
            get
            {
                return ServiceLocator.Current.GetInstance<PSYViewModel>();
            }
        }
        public PSYPatientViewModel PSYPatient
        {
            get
            {
                return ServiceLocator.Current.GetInstance<PSYPatientViewModel>();
            }
        }
        public PSYMotifViewModel PSYMotif
        {
            get
            {
                return ServiceLocator.Current.GetInstance<PSYMotifViewModel>();
            }
        }
        public PSYLieuViewModel PSYLieu
        {
            get
            {
                return ServiceLocator.Current.GetInstance<PSYLieuViewModel>();    
            }
        }
        #endregion
        #region SSR
        public SSRViewModel SSRPage
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SSRViewModel>();
            }
        }
        public SSRPatientViewModel SSRPatient
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SSRPatientViewModel>();
                
            }
        }
        public SSRLieuViewModel SSRLieu
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SSRLieuViewModel>();
            }
        }
        public SSRMotifViewModel SSRMotif
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SSRMotifViewModel>();
            }
        }
        #endregion
        #region HAD
        /// <summary>
        /// Same rethrow pattern as MCOPage: exceptions from the container pass through unchanged.
        /// </summary>
        public HADViewModel HADPage
        {
            get
            {
                try
                {
                    return ServiceLocator.Current.GetInstance<HADViewModel>();
                }
                catch (Exception) { throw; }
            }

        }
        public HADPatientViewModel HADPatient
        {
            get
            {
                return ServiceLocator.Current.GetInstance<HADPatientViewModel>();
            }
        }
        public HADLieuViewModel HADLieu
        {
            get
            {
                return ServiceLocator.Current.GetInstance<HADLieuViewModel>();
            }
        }
        public HADMotifViewModel HADMotif
        {
            get
            {
                return ServiceLocator.Current.GetInstance<HADMotifViewModel>();
            }
        }

        #endregion
        #region Utilties
        /// <summary>
        /// The property name differs from the type: FieldsOfActivity returns the shared
        /// InformationTypeListViewModel, so every view bound to it sees the same Header and
        /// Activities.
        /// </summary>
        public InformationTypeListViewModel FieldsOfActivity
        {
            get
            {
                return ServiceLocator.Current.GetInstance<InformationTypeListViewModel>();
            }


        }

        #endregion Utilties
        #region TOUS
        public TOUSViewModel TOUSPage
        {
            get
            {
                return ServiceLocator.Current.GetInstance<TOUSViewModel>();
            }
        }
        /// <summary>
        /// An exception inside TOUSLieuViewModel's constructor is logged there and not thrown here,
        /// so this read still returns an instance, possibly with empty ListAccordion.
        /// </summary>
        public TOUSLieuViewModel TOUSLieu
        {
            get
            {
                return ServiceLocator.Current.GetInstance<TOUSLieuViewModel>();
            }
        }
        /// <summary>
        /// Like the others, this property is a thin lookup with no caching of its own and relies on
        /// the container for instance reuse.
        /// </summary>
        public TOUSPatientViewModel TOUSPatient
        {
            get
            {
                return ServiceLocator.Current.GetInstance<TOUSPatientViewModel>();
            }

        }
        #endregion

    }
}
