/*
 * Creates the three tab views, but the layout here shows only the tab bar and an empty
 * StackContent.
 */
using BrasaTra.View.Composant;
using Xamarin.Forms;

namespace BrasaTra.View.Pages.SSR
{
    public partial class SSRPage
    {
        StackLayout StackContent;
        SSRPatient Patients;
        SSRLieu Lieux;
        SSRMotif Motifs;

        void InitializeComponent()
        {
            Patients = new SSRPatient();
            Lieux = new SSRLieu();
            Motifs = new SSRMotif();
            StackContent = new StackLayout();
            Layouts.TabPage(this, StackContent, "Patients", "Lieux", "Motifs");
        }
    }
}
