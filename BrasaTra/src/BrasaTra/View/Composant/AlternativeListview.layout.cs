namespace BrasaTra.View.Composant
{
    public partial class AlternativeListview
    {
        // Les lignes sont construites par le code-behind à chaque changement d'ItemSource
        void InitializeComponent()
        {
        }
    }
}
