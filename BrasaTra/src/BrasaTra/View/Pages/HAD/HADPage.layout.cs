/*
 * Creates the three tab views, but the layout here shows only the tab bar and an empty
 * StackContent.
 */
using BrasaTra.View.Composant;
using Xamarin.Forms;

namespace BrasaTra.View.Pages.HAD
{
    public partial class HADPage
    {
        StackLayout StackContent;
        HADPatient Patients;
        HADLieu Lieux;
        HADMotif Motifs;

        void InitializeComponent()
        {
            Patients = new HADPatient();
            Lieux = new HADLieu();
            Motifs = new HADMotif();
            StackContent = new StackLayout();
            Layouts.TabPage(this, StackContent, "Patients", "Lieux", "Motifs");
        }
    }
}
