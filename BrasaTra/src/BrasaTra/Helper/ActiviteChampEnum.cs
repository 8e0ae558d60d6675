/*
 * Names the five field codes that the home page also offers.
 */
namespace BrasaTra.Helper
{
    public enum ActiviteChampEnum { HAD, MCO, SSR, PSY, TOUS };
}
