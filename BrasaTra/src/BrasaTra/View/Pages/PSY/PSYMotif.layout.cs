/*
 * Builds three accordions, each with a toggle above its list, and binds every toggle to Parent.
 */
using BrasaTra.View.Composant;

namespace BrasaTra.View.Pages.PSY
{
    public partial class PSYMotif
    {
        ToggleButton DiagHCToggle;
        ToggleButton DiagAmbuToggle;
        ToggleButton TypeHospitalisationToggle;

        void InitializeComponent()
        {
            DiagHCToggle = new ToggleButton().BindContext("Parent");
            DiagAmbuToggle = new ToggleButton().BindContext("Parent");
            TypeHospitalisationToggle = new ToggleButton().BindContext("Parent");
            Content = Layouts.TabContent(
                Layouts.Accordion("DiagHCVM", DiagHCToggle, new AlternativeListview().BindContext("Parent.DiagHCListVM")),
                Layouts.Accordion("DiagAmbuVM", DiagAmbuToggle, new AlternativeListview().BindContext("Parent.DiagAmbuListVM")),
                Layouts.Accordion("TypeHospitalisationVM", TypeHospitalisationToggle, new AlternativeListview().BindContext("Parent.TypeHospitalisationListVM")));
        }
    }
}
