/*
 * Models one bar of a stacked chart: a Label and the StackChartElement segments in ValuesBar, both
 * notifying on assignment.
 */
namespace BrasaTra.ListElement
{
    using BrasaTra.ViewModel;
    using System;
    using System.Collections.ObjectModel;

    public class StackBar : ViewModelBase
    {
        #region Attributes

        private string _label;
        private ObservableCollection<StackChartElement> _valuesBar;

        #endregion

        #region Properties
        public string Label
        {
            get { return this._label; }
            set { this._label = value; OnPropertyChanged("Label"); }
        }

        /// <summary>
        /// Notifies only when the collection is replaced; adding or removing segments is reported
        /// by the ObservableCollection itself.
        /// </summary>
        public ObservableCollection<StackChartElement> ValuesBar
        {
            get { return this._valuesBar; }
            set { this._valuesBar = value; OnPropertyChanged("ValuesBar"); }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Leaves Label and ValuesBar null until they are set.
        /// </summary>
        public StackBar()
        {

        }

        public StackBar(String _label, ObservableCollection<StackChartElement> _values)
        {
            this.Label = _label;
            this.ValuesBar = _values;
        }
        #endregion
    }
}
