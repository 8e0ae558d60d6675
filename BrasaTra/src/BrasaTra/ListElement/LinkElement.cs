/*
 * Holds a link's label, color and image, with the target page given as a Type.
 */
namespace BrasaTra.ListElement
{
    using System;
    using Xamarin.Forms;

    public class LinkElement
    {

        public String LinkLabel { get; set; }
        public Color ColorLabel { get; set; }
        public ImageSource LinkImageSource { get; set; }

        public Type Page { get; set; }
    }
}
