/*
 * Holds one vertical-chart point as a Category and a Value, both kept as strings, with no change
 * notification.
 */
namespace BrasaTra.ListElement
{
    using BrasaTra.ViewModel;
    using System;

    public class VerticalChartData
    {
        #region Attributes 

        private String _category;

        private String _value;

        #endregion

        #region Properties

        public String Category
        {
            get { return this._category; }
            set { this._category = value; }
        }

        public String Value
        {
            get { return this._value; }
            set { this._value = value; }
        }
        #endregion
    }
}
