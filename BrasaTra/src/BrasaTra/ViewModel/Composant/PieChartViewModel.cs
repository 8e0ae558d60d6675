/*
 * Holds the slices of a pie chart, its colour list and the details shown for the selected slice.
 * The two converters add one slice per record whose current or previous share rounds above 0.0 %,
 * then assign the default colour list. Setting SelectedPiece copies that slice's label and its
 * value as a percentage into the bound detail properties. The constructor that takes a parent sets
 * the chart height by device type.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.ListElement;
using BrasaTra.Service;
using BrasaTra.Utilities;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;

namespace BrasaTra.ViewModel.Composant
{
    public class PieChartViewModel : ViewModelBase
    {
        ObservableCollection<PieChartElement> _pieChartSource = new ObservableCollection<PieChartElement>();
        List<Color> _colorModel = new List<Color>();
        int previousYear;
        int currentYear;
        Color _colorSelectedPoint;
        PieChartElement _selectedPiece;
        /// <summary>
        /// Kept as a string; "300" unless the parent constructor finds a tablet, which sets "600".
        /// </summary>
        string _hauteurPieChart = "300";
        string _chartTitle;
        string _libelle;
        double _previousValue;
        double _currentValue;
        bool _displayPreviousYear = false;
        AccordionViewModel _parent;

        public ObservableCollection<PieChartElement> PieSeriesData
        {
            get
            {
                return _pieChartSource;
            }
            set
            {
                _pieChartSource = value;
                OnPropertyChanged("PieSeriesData");
            }
        }

        public List<Color> ColorModel
        {
            get { return _colorModel; }
            set
            {
                _colorModel = value;
                OnPropertyChanged("ColorModel");
            }
        }
        public Color ColorSelectedPoint
        {
            get { return _colorSelectedPoint; }
            set
            {
                _colorSelectedPoint = value;
                OnPropertyChanged("ColorSelectedPoint");
            }
        }

        public string ChartTitle
        {
            get {
                return _chartTitle;
            }
            set
            {
                _chartTitle = value;
                OnPropertyChanged("ChartTitle");
            }
        }

        public PieChartElement SelectedPiece
        {
            get
            {
                return _selectedPiece;
            }
            // SelectedPieceChanged runs before the SelectedPiece notification, so views reacting
            // to it already see the new Libelle and values. A null value throws there, since it
            // reads SelectedPiece.Libelle.
            set
            {
                _selectedPiece = value;

                SelectedPieceChanged();

                OnPropertyChanged("SelectedPiece");
            }
        }

        public int PreviousYear
        {
            get
            {
                return previousYear;
            }
            set
            {
                previousYear = value;
                OnPropertyChanged("PreviousYear");
            }
        }

        public int CurrentYear
        {
            get
            {
                return currentYear;
            }
            set
            {
                currentYear = value;
                OnPropertyChanged("CurrentYear");
            }
        }

        public string Libelle
        {
            get
            {
                return _libelle;
            }
            set
            {
                _libelle = value;
                OnPropertyChanged("Libelle");
            }
        }

        /// <summary>
        /// Unlike the other properties it raises no change notification, so a bound view only sees
        /// the value it reads first.
        /// </summary>
        public string HauteurPieChart { get => _hauteurPieChart; set => _hauteurPieChart = value; }

        public double PreviousValue
        {
            get
            {
                return _previousValue;
            }
            set
            {
                _previousValue = value;
                OnPropertyChanged("PreviousValue");
            }
        }

        public double CurrentValue
        {
            get
            {
                return _currentValue;
            }
            set
            {
                _currentValue = value;
                OnPropertyChanged("CurrentValue");
            }
        }

        public bool DisplayPreviousYear
        {
            get { return _displayPreviousYear; }
            set
            {
                _displayPreviousYear = value;
                OnPropertyChanged("DisplayPreviousYear");
            }
        }

        public AccordionViewModel Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
                OnPropertyChanged("Parent");
            }
        }

        /// <summary>
        /// Leaves Parent null and the height at "300".
        /// </summary>
        public PieChartViewModel()
        {

        }

        public PieChartViewModel(AccordionViewModel _parent)
        {
            _hauteurPieChart = Device.Idiom == TargetIdiom.Tablet ? "600" : "300";
            Parent = _parent;
        }

        /// <summary>
        /// CurrentValue and PreviousValue both come from the same slice Value, scaled to percent
        /// and rounded to one decimal: 0.1234 gives 12.3. The year properties get fixed values and
        /// the previous-year display is turned off.
        /// </summary>
        void SelectedPieceChanged()
        {
            PreviousYear = 2017;
            CurrentYear = 2018;
            DisplayPreviousYear = false;
            Libelle = SelectedPiece.Libelle;
            CurrentValue = Math.Round(SelectedPiece.Value * 100, 1);
            PreviousValue = Math.Round(SelectedPiece.Value * 100, 1);
        }

        /// <summary>
        /// Adds to the existing PieSeriesData without clearing it, so each call puts its slices
        /// after the ones already there.
        /// </summary>
        public void ConvertFromCAS(List<QUOICAS> collection)
        {
            foreach (QUOICAS q in collection)
            {
                // A record is dropped only when both shares round to 0.0 % or less. Courant 0.0004
                // (0.04, rounded to 0.0) with Prec 0 is dropped, while Courant 0 with Prec 0.01 is
                // kept as a zero-sized slice. The slice stores the raw share, not the percentage.
                if (Math.Round(q.PartSejours.Courant * 100, 1) <= 0 && Math.Round(q.PartSejours.Prec * 100, 1) <= 0)
                {
                    continue;
                }
                    PieSeriesData.Add(new PieChartElement
                    {
                        Libelle = q.Categorie,
                        Value = q.PartSejours.Courant
                    });
            }

            // The colour list is replaced after all slices are added, not merged with the previous
            // one.
            ColorModel = ColorsUtilities.GetDefaultListColor();
        }

        /// <summary>
        /// Same filtering and colouring as ConvertFromCAS, for records labelled by their Mode.
        /// </summary>
        public void ConvertFromParcours(List<OUMode> collection)
        {
            foreach (OUMode q in collection)
            {
                if (Math.Round(q.PartSejours.Courant * 100, 1) <= 0 && Math.Round(q.PartSejours.Prec * 100, 1) <= 0)
                {
                    continue;
                }

                PieSeriesData.Add(new PieChartElement
                {
                    Libelle = q.Mode,
                    Value = q.PartSejours.Courant
                });
            }

            ColorModel = ColorsUtilities.GetDefaultListColor();
        }
    }
}
