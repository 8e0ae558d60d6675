/*
 * ListView that loads its XAML and sets a white background; an exception during loading is logged
 * instead of thrown.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BrasaTra.View.Composant
{
    public partial class CustomListView : ListView
    {
        public CustomListView()
        {
            try
            {
                InitializeComponent();
                BackgroundColor = Color.White;
            }
            catch (Exception e)
            {
                ErrorLogger.ErrorLogg(e);
            }
        }
    }
}
