/*
 * Builds one tab whose only accordion, headed "Classe d'âge", shows a pie chart and a toggle.
 * ConvertQUIClasseAgePieChartElement turns QUIClasseAge rows into two slice sets, NbrPatients and
 * NbrSejours, and shows NbrPatients first. When the toggle's Status changes,
 * ExecuteChangeDatasource switches the chart between the two sets and tries to keep the same slice
 * position selected. The toggle itself pushes its UniteCompte to the accordion.
 */
namespace BrasaTra.ViewModel.Base
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Collections.ObjectModel;
    using BrasaTra.Service.Interface;
    using BrasaTra.ViewModel.Composant;
    using BrasaTra.ListElement;
    using BrasaTra.BusinessEntity.BusinessObject;
    using BrasaTra.Utilities;
    using BrasaTra.BusinessEntity.Utilities;
    using BrasaTra.Helper;

    public class PatientViewModel : TabPageViewModel
    {

        #region Attributes

        /// <summary>
        /// Filled by ConvertQUIClasseAgePieChartElement, which appends to them without clearing.
        /// </summary>
        private ObservableCollection<PieChartElement> _nbrSejours = new ObservableCollection<PieChartElement>();
        private ObservableCollection<PieChartElement> _nbrPatients = new ObservableCollection<PieChartElement>();

        private PieChartViewModel _chartVM;
        private AccordionViewModel _accordionVM;
        private ToggleButtonElement _toggleButton;

        #endregion

        #region Properties
        public ToggleButtonElement ToggleButton
        {
            get { return this._toggleButton; }
            set { this._toggleButton = value; OnPropertyChanged("ToggleButton"); }
        }

        public AccordionViewModel AccordionVM
        {
            get { return this._accordionVM; }
            set { this._accordionVM = value; OnPropertyChanged("AccordionVM"); }
        }

        public PieChartViewModel ChartVM
        {
            get { return this._chartVM;  }
            set { this._chartVM = value;  }
        }

        public ObservableCollection<PieChartElement> NbrPatients
        {
            get { return this._nbrPatients; }
            set { this._nbrPatients = value; }
        }

        public ObservableCollection<PieChartElement> NbrSejours
        {
            get { return this._nbrSejours; }
            set { this._nbrSejours = value; }
        }
        
        #endregion
        #region Constructors
        public PatientViewModel(String type) : base(type)
        {
            this.AccordionVM = new AccordionViewModel(type);
            // Set before the accordion joins ListAccordion, so the visibility handler in
            // TabPageViewModel does not see this first opening.
            this.AccordionVM.IsContentVisible = true;
            this.AccordionVM.Parent = this;
            this.AccordionVM.HeaderTitle = "Classe d'âge";

            this.ChartVM = new PieChartViewModel(AccordionVM);

            this.ToggleButton = new ToggleButtonElement(AccordionVM);
            this.ToggleButton.Image1 = StaticStyle.PatientButton;
            this.ToggleButton.Image2 = StaticStyle.SejourButton;

            // For "SSR" the second choice uses JourneeButton and the journées label instead of
            // SejourButton and the séjours label.
            if (type == "SSR")
            {
                this.ToggleButton.Image2 = StaticStyle.JourneeButton;
            }
            

            this.ToggleButton.LabelOn = "Répartition du nombre de patients (en %)";

            if (type == "SSR")
            {
                this.ToggleButton.LabelOff = "Répartition du nombre de journées (en %)";
            }

            else
            {
                this.ToggleButton.LabelOff = "Répartition du nombre de séjours (en %)";
            }

            // Runs before this view model subscribes, so it only updates the accordion's
            // UniteCompte from Image1 (PatientButton) and does not call ExecuteChangeDatasource.
            // The chart's first series is set by ConvertQUIClasseAgePieChartElement instead.
            this.ToggleButton.Status = true;
            this.ToggleButton.PropertyChanged += ToggleButton_PropertyChanged;

            // Replaces the ChapoViewModel that the base constructor already created.
            this.ChapoVM = new ChapoViewModel();

            this.ListAccordion.Add(this.AccordionVM);
        }

        #endregion


        #region Methods

        private void ToggleButton_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch(e.PropertyName)
            {
                case "Status": this.ExecuteChangeDatasource(); break;
            }
        }

        /// <summary>
        /// A class is kept in a series when either its Courant or its Prec share, as a percentage
        /// rounded to one decimal, is above 0.0; the slice value is still Courant alone. Example:
        /// Courant 0.0004 and Prec 0.0006 give 0.0 and 0.1, so the class is kept with Value 0.0004.
        /// </summary>
        public void ConvertQUIClasseAgePieChartElement(List<QUIClasseAge> classeAge)
        {
            foreach (QUIClasseAge classe in classeAge)
            {
                if (Math.Round(classe.PartPatients.Courant * 100, 1) > 0 || Math.Round(classe.PartPatients.Prec * 100, 1) > 0)
                {
                    this.NbrPatients.Add(new PieChartElement()
                    {
                        Libelle = ClasseAgeUtilities.GetLibelleforClasseAge(classe.ClasseAge),
                        Value = classe.PartPatients.Courant,
                        Color = ClasseAgeUtilities.GetColorForClasseAge(classe.ClasseAge)
                    });
                }

                if (Math.Round(classe.PartSejoursJournees.Courant * 100, 1) > 0 || Math.Round(classe.PartSejoursJournees.Prec * 100, 1) > 0)
                {
                    this.NbrSejours.Add(new PieChartElement()
                    {
                        Libelle = ClasseAgeUtilities.GetLibelleforClasseAge(classe.ClasseAge),
                        Value = classe.PartSejoursJournees.Courant,
                        Color = ClasseAgeUtilities.GetColorForClasseAge(classe.ClasseAge)
                    });
                }



                
                // One color is added per input class, whether or not the class passed either
                // filter above.
                this.ChartVM.ColorModel.Add(ClasseAgeUtilities.GetColorForClasseAge(classe.ClasseAge));

                
            }

            // Matches the toggle's initial Status of true, which selects the NbrPatients series.
            this.ChartVM.PieSeriesData = this.NbrPatients;

        }
        

        /// <summary>
        /// Keeps the selection by position, not by identity. Example: slice 2 is selected in
        /// NbrPatients; after the switch, slice 2 of NbrSejours is selected, or null if NbrSejours
        /// has fewer than three slices. With no selection, or a slice missing from the current
        /// series, the index stays -1 and the selection is untouched.
        /// </summary>
        private void ExecuteChangeDatasource()
        {
            int index = -1;

            if (this.ChartVM.PieSeriesData != null && this.ChartVM.SelectedPiece != null)
            {
                index = this.ChartVM.PieSeriesData.IndexOf(this.ChartVM.SelectedPiece);
            }
                

            if (this.ToggleButton.Status)
            {
                this.ChartVM.PieSeriesData = this.NbrPatients;
            }

            else
            {
                this.ChartVM.PieSeriesData = this.NbrSejours;

            }

            if (index != -1)
            {
                this.ChartVM.SelectedPiece = this.ChartVM.PieSeriesData.ElementAtOrDefault(index);
            }
        }

       

        #endregion

    }
}
