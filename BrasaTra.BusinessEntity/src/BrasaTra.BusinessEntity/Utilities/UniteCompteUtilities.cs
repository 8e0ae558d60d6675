/*
 * Declares an empty public class in the shared utilities namespace.
 */
namespace BrasaTra.BusinessEntity.Utilities
{
    public class UniteCompteUtilities
    {
    }
}
