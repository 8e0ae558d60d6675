/*
 * Builds three accordions; the third one holds a legend grid and a graph stack, both created
 * empty.
 */
using BrasaTra.View.Composant;
using Xamarin.Forms;

namespace BrasaTra.View.Pages.HAD
{
    public partial class HADMotif
    {
        StackLayout IKGraph;
        Grid Legend;

        void InitializeComponent()
        {
            IKGraph = new StackLayout();
            Legend = new Grid();
            Content = Layouts.TabContent(
                Layouts.Accordion("IKVM", new AlternativeListview().BindContext("Parent.IKListVM")),
                Layouts.Accordion("MPPVM", new AlternativeListview().BindContext("Parent.MPPListVM")),
                Layouts.Accordion("IKByAVM", Legend, IKGraph));
        }
    }
}
