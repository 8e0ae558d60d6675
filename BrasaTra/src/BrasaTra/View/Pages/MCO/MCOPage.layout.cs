/*
 * Creates the three tab views, but the layout here shows only the tab bar and an empty
 * StackContent.
 */
using BrasaTra.View.Composant;
using Xamarin.Forms;

namespace BrasaTra.View.Pages.MCO
{
    public partial class MCOPage
    {
        StackLayout StackContent;
        MCOPatient Patients;
        MCOLieu Lieux;
        MCOMotif Motifs;

        void InitializeComponent()
        {
            Patients = new MCOPatient();
            Lieux = new MCOLieu();
            Motifs = new MCOMotif();
            StackContent = new StackLayout();
            Layouts.TabPage(this, StackContent, "Patients", "Lieux", "Motifs");
        }
    }
}
