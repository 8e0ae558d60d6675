/*
 * Declares the three-value TabBarStatut enum and an empty TabBarStatus class.
 */
namespace BrasaTra.Helper
{
    public enum TabBarStatut { Patients, Lieux, Motifs };
    public class TabBarStatus
    {
    }
}
