/*
 * Replaces the typeface of the Android text view behind each Xamarin.Forms label with a font read
 * from the app assets, choosing a bold or regular file from the label's font attributes. The
 * assembly attribute maps CustomLabel elements to the first renderer, and the second renderer does
 * the same with other font files.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Graphics;

[assembly: ExportRenderer(typeof(BrasaTra.View.Composant.CustomLabel), typeof(BrasaTra.Droid.CustomLabelRenderer))]

namespace BrasaTra.Droid
{
    public class CustomLabelRenderer : LabelRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            // The base call creates the native view, so Control can only be used after it.
            base.OnElementChanged(e);
            var textView = Control;
            Typeface font;
            // This is an exact equality test, so a label that is both Bold and Italic gets the
            // regular font.
            if (e.NewElement.FontAttributes == (FontAttributes.Bold))
            {
                font = Typeface.CreateFromAsset(Forms.Context.Assets, "Raleway-Bold.ttf");
                
            }
            else
            {
                font = Typeface.CreateFromAsset(Forms.Context.Assets, "Raleway-Regular.ttf");


            }
            textView.Typeface = font;
        }


    }

    class LabelVerdana : LabelRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            var textView = Control;
            Typeface font;
            if (e.NewElement.FontAttributes == (FontAttributes.Bold))
            {
                font = Typeface.CreateFromAsset(Forms.Context.Assets, "verdanab.ttf");
            }
            else
            {
                font = Typeface.CreateFromAsset(Forms.Context.Assets, "verdana.ttf");
            }
            textView.Typeface = font;
        }


    }
}
