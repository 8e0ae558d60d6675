/*
 * Builds three list accordions; only the hospitalisation list has a toggle.
 */
using BrasaTra.View.Composant;

namespace BrasaTra.View.Pages.SSR
{
    public partial class SSRMotif
    {
        ToggleButton HospitalisationToggle;

        void InitializeComponent()
        {
            HospitalisationToggle = new ToggleButton().BindContext("Parent");
            Content = Layouts.TabContent(
                Layouts.Accordion("CMHCVM", new AlternativeListview().BindContext("Parent.CMHCListVM")),
                Layouts.Accordion("CMHTPVM", new AlternativeListview().BindContext("Parent.CMHTPListVM")),
                Layouts.Accordion("HospitalisationVM", HospitalisationToggle, new AlternativeListview().BindContext("Parent.HospitalisationListVM")));
        }
    }
}
