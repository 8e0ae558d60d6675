/*
 * Central color table for the Xamarin.Forms screens: themed colors come as both Color values and
 * hex strings, and IK ranges map to five fixed colors. A default eight-color list gives a series
 * palette shared with the age-band and parcours lookups.
 */
namespace BrasaTra.Utilities
{
    using System.Collections.Generic;
    using Xamarin.Forms;

    public static class ColorsUtilities
    {
        /// <summary>
        /// The RGB triples here must stay in step with the hex strings in GetColorHex; for example,
        /// OrangeMCO is (244, 99, 0), written "#f46300" there. AubergineHAD and Aubergine share the
        /// same value. Unknown themes give white.
        /// </summary>
        public static Color GetColor(ColorTheme _colorTheme)
        {
            switch (_colorTheme)
            {
                case ColorTheme.GrisClair:
                    return Color.FromRgb(241, 241, 241);

                case ColorTheme.OrangeMCO:
                    return Color.FromRgb(244, 99, 0);

                case ColorTheme.AubergineHAD:
                    return Color.FromRgb(95, 88, 112);

                case ColorTheme.VertSSR:
                    return Color.FromRgb(93, 168, 29);

                case ColorTheme.TurquoisePSY:
                    return Color.FromRgb(1, 153, 174);

                case ColorTheme.Bleu:
                    return Color.FromRgb(19, 154, 216);

                case ColorTheme.Aubergine:
                    return Color.FromRgb(95, 88, 112);

                case ColorTheme.LieDeVin:
                    return Color.FromRgb(172, 45, 107);

                default:
                    return Color.White;
            }
        }

        /// <summary>
        /// Hex form of GetColor, lowercase with a leading '#'; unknown themes give "#ffffff",
        /// matching the white fallback of GetColor.
        /// </summary>
        public static string GetColorHex(ColorTheme _colorTheme)
        {
            switch (_colorTheme)
            {
                case ColorTheme.GrisClair:
                    return "#f1f1f1";

                case ColorTheme.OrangeMCO:
                    return "#f46300";

                case ColorTheme.AubergineHAD:
                    return "#5f5870";

                case ColorTheme.VertSSR:
                    return "#5da81d";

                case ColorTheme.TurquoisePSY:
                    return "#0199ae";

                case ColorTheme.Bleu:
                    return "#139ad8";

                case ColorTheme.Aubergine:
                    return "#5f5870";

                case ColorTheme.LieDeVin:
                    return "#ac2d6b";

                default:
                    return "#ffffff";
            }
        }

        /// <summary>
        /// Takes the range text itself, matched exactly, so only the five listed ten-point pairs
        /// such as "30-40%" get a color. Any other string, including a single step like "30%" from
        /// GetCodeForIK, gives white.
        /// </summary>
        public static Color GetColorforIK(string fourchette)
        {
            switch (fourchette)
            {
                case "10-20%":
                    return Xamarin.Forms.Color.FromHex("#BAF0FC");

                case "30-40%":
                    return Xamarin.Forms.Color.FromHex("#73E1F8");

                case "50-60%":
                    return Xamarin.Forms.Color.FromHex("#0AC0E8");

                case "70-80%":
                    return Xamarin.Forms.Color.FromHex("#2092C6");

                case "90-100%":
                    return Xamarin.Forms.Color.FromHex("#4F455E");

                default:
                    return Color.White;
            }
        }

        /// <summary>
        /// Builds a new list on each call, so callers may change it without affecting others;
        /// entries 1 to 5 are the colors GetColorforIK uses.
        /// </summary>
        public static List<Color> GetDefaultListColor()
        {
            List<Color> s = new List<Color>();
            s.Add(Xamarin.Forms.Color.FromHex("#E8FAFE"));
            s.Add(Xamarin.Forms.Color.FromHex("#BAF0FC"));
            s.Add(Xamarin.Forms.Color.FromHex("#73E1F8"));
            s.Add(Xamarin.Forms.Color.FromHex("#0AC0E8"));
            s.Add(Xamarin.Forms.Color.FromHex("#2092C6"));
            s.Add(Xamarin.Forms.Color.FromHex("#4F455E"));
            s.Add(Xamarin.Forms.Color.FromHex("#55AA35"));
            s.Add(Xamarin.Forms.Color.FromHex("#407E28"));
            return s;
        }
    }
}
