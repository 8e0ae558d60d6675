/*
 * Creates the three tab views, but the layout here shows only the tab bar and an empty
 * StackContent.
 */
using BrasaTra.View.Composant;
using Xamarin.Forms;

namespace BrasaTra.View.Pages.PSY
{
    public partial class PSYPage
    {
        StackLayout StackContent;
        PSYPatients Patients;
        PSYLieu Lieux;
        PSYMotif Motifs;

        void InitializeComponent()
        {
            Patients = new PSYPatients();
            Lieux = new PSYLieu();
            Motifs = new PSYMotif();
            StackContent = new StackLayout();
            Layouts.TabPage(this, StackContent, "Patients", "Lieux", "Motifs");
        }
    }
}
