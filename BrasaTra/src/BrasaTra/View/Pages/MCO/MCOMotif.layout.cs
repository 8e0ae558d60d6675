/*
 * Builds four accordions; the Seances and Hospitalisation lists each get a toggle bound to Parent.
 */
using BrasaTra.View.Composant;

namespace BrasaTra.View.Pages.MCO
{
    public partial class MCOMotif
    {
        ToggleButton SeanceToggle;
        ToggleButton HospitalisationToggle;

        void InitializeComponent()
        {
            SeanceToggle = new ToggleButton().BindContext("Parent");
            HospitalisationToggle = new ToggleButton().BindContext("Parent");
            Content = Layouts.TabContent(
                Layouts.Accordion("CASVM", new PieChart().BindContext("Parent.CASChartVM")),
                Layouts.Accordion("DoAcVM", new AlternativeListview().BindContext("Parent.DoAcListVM")),
                Layouts.Accordion("SeancesVM", SeanceToggle, new AlternativeListview().BindContext("Parent.SeancesListVM")),
                Layouts.Accordion("HospitalisationVM", HospitalisationToggle, new AlternativeListview().BindContext("Parent.HospitalisationListVM")));
        }
    }
}
