/*
 * Label subclass that adds no behaviour of its own beyond the base Label.
 */
using BrasaTra.Helper;
using Xamarin.Forms;

namespace BrasaTra.View.Composant
{
    public class CustomLabel : Label
    {
        public CustomLabel()
        {
        }
    }
}
