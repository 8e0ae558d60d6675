/*
 * Creates only the Patients and Lieux tabs, so the tab bar grid gets just two columns.
 */
using BrasaTra.View.Composant;
using Xamarin.Forms;

namespace BrasaTra.View.Pages.TOUS
{
    public partial class TOUSPage
    {
        StackLayout StackContent;
        TOUSPatient Patients;
        TOUSLieu Lieux;

        void InitializeComponent()
        {
            Patients = new TOUSPatient();
            Lieux = new TOUSLieu();
            StackContent = new StackLayout();
            Layouts.TabPage(this, StackContent, "Patients", "Lieux");
        }
    }
}
