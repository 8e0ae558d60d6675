/*
 * Holds shared Xamarin.Forms Style objects and preset SwitchImage instances as static fields,
 * built once when StaticStyle is first used, so pages can assign them directly instead of
 * repeating setters. The styles cover a selected and unselected tab header pair, year, age and
 * percentage labels, a plain button and detail labels; some colours come from
 * ColorsUtilities.GetColor with ColorTheme.GrisClair. Each SwitchImage pairs an ImageOn and
 * ImageOff embedded image with a UniteCompteEnum value. The same file also declares
 * SwitchImageStatus in the ListElement namespace. Each field is one shared object, so mutating it
 * through any page affects every other place that references it.
 */
using BrasaTra.Utilities;
using Xamarin.Forms;

namespace BrasaTra.ListElement
{
    /// <summary>
    /// Three named image states, declared in the ListElement namespace beside SwitchImage rather
    /// than in Helper with the styles below.
    /// </summary>
    public enum SwitchImageStatus { Image1, Image2, Image3 }
}

namespace BrasaTra.Helper
{
    public static class StaticStyle
    {
        #region Tabb Style
        /// <summary>
        /// Unselected tab label has bold, centred GrisClair text; TabbSelectedLabel uses white
        /// text, and the layout styles below use the opposite background colour for each, so the
        /// two states swap the same pair of colours.
        /// </summary>
        public static Style TabbUnselectedLabel = new Style(typeof(Label))
        {
            Setters =
            {
                new Setter {Property = Label.TextColorProperty, Value = ColorsUtilities.GetColor(Utilities.ColorTheme.GrisClair)},
                new Setter {Property = Label.FontAttributesProperty, Value = FontAttributes.Bold},
                new Setter {Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center}
            }
        };

        /// <summary>
        /// Pairs with TabbUnselectedLabel, putting a white background under GrisClair text.
        /// </summary>
        public static Style TabbUnselected = new Style(typeof(StackLayout))
        {
            Setters =
            {
                new Setter {Property = StackLayout.BackgroundColorProperty, Value = Color.White}
            }
        };

        /// <summary>
        /// Pairs with TabbSelectedLabel, putting a GrisClair background under white text, the
        /// inverse of the unselected pair.
        /// </summary>
        public static Style TabbSelected = new Style(typeof(StackLayout))
        {
            Setters =
            {
                new Setter {Property = StackLayout.BackgroundColorProperty, Value = ColorsUtilities.GetColor(Utilities.ColorTheme.GrisClair)}
            }
        };

        /// <summary>
        /// Keeps the same bold and centred setters as TabbUnselectedLabel and changes only
        /// TextColor, so weight and alignment stay the same when a tab changes state.
        /// </summary>
        public static Style TabbSelectedLabel = new Style(typeof(Label))
        {
            Setters =
            {
                new Setter {Property = Label.TextColorProperty, Value = Color.White},
                new Setter {Property = Label.FontAttributesProperty, Value = FontAttributes.Bold},
                new Setter {Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center}
            }
        };
        #endregion

        #region Category Style
        /// <summary>
        /// Category labels share black text and grow in size from age (12) to year (14, bold) to
        /// percentage (20, bold).
        /// </summary>
        public static Style LabelYear = new Style(typeof(Label))
        {
            Setters =
            {
                new Setter {Property = Label.TextColorProperty, Value = Color.Black},
                new Setter {Property = Label.FontSizeProperty, Value = 14},
                new Setter {Property = Label.FontAttributesProperty, Value = FontAttributes.Bold},
            }
        };
        public static Style LabelAge = new Style(typeof(Label))
        {
            Setters =
            {
                new Setter {Property = Label.TextColorProperty, Value = Color.Black},
                new Setter {Property = Label.FontSizeProperty, Value = 12}
            }
        };
        public static Style LabelPercentage = new Style(typeof(Label))
        {
            Setters =
            {
                new Setter {Property = Label.TextColorProperty, Value = Color.Black},
                new Setter {Property = Label.FontSizeProperty, Value = 20},
                new Setter {Property = Label.FontAttributesProperty, Value = FontAttributes.Bold},
            }
        };
        #endregion

        #region Button Style
        /// <summary>
        /// Black text at size 12 with BorderRadius 0, so the corners are square; no background
        /// setter is given, so the button keeps its default.
        /// </summary>
        public static Style PlainButton = new Style(typeof(Button))
        {
            Setters =
            {
                    new Setter {Property = Button.TextColorProperty, Value = Color.Black},
                    new Setter {Property = Button.BorderRadiusProperty, Value = 0},
                    new Setter {Property = Button.FontSizeProperty, Value = 12}
            }
        };
        #endregion

        #region Detail Style
        /// <summary>
        /// Detail values use GrisClair at size 15, while CodeStyle below sets only bold, so its
        /// colour and size come from the Label defaults.
        /// </summary>
        public static Style ValueStyle = new Style(typeof(Label))
        {
            Setters =
            {
                new Setter {Property = Label.TextColorProperty, Value = ColorsUtilities.GetColor(Utilities.ColorTheme.GrisClair)},
                new Setter {Property = Label.FontSizeProperty, Value = 15},
            }
        };

        public static Style CodeStyle = new Style(typeof(Label))
        {
            Setters =
            {
                new Setter {Property = Label.FontAttributesProperty, Value = FontAttributes.Bold},
            }
        };
        #endregion

        #region switch Style
        /// <summary>
        /// ImageOn and ImageOff are separate FromResource calls, so each button holds its own
        /// ImageSource objects even where resource names repeat across buttons.
        /// </summary>
        public static ListElement.SwitchImage PatientButton = new ListElement.SwitchImage
        {
            ImageOn = ImageSource.FromResource("BrasaTra.Image.Icons.unitecompte.nbre_patients_bleu.png"),
            ImageOff = ImageSource.FromResource("BrasaTra.Image.Icons.unitecompte.nbre_patients_blanc.png"),
            UniteCompte = BusinessEntity.Utilities.UniteCompteEnum.Patient
        };

        public static ListElement.SwitchImage EtablissementButton = new ListElement.SwitchImage
        {
            ImageOn = ImageSource.FromResource("BrasaTra.Image.Icons.unitecompte.nbre_etablissements_bleu.png"),
            ImageOff = ImageSource.FromResource("BrasaTra.Image.Icons.unitecompte.nbre_etablissements_blanc.png"),
            UniteCompte = BusinessEntity.Utilities.UniteCompteEnum.Etablissement
        };

        public static ListElement.SwitchImage SejourButton = new ListElement.SwitchImage
        {
            ImageOn = ImageSource.FromResource("BrasaTra.Image.Icons.unitecompte.nbre_sejour_bleu.png"),
            ImageOff = ImageSource.FromResource("BrasaTra.Image.Icons.unitecompte.nbre_sejour_blanc.png"),
            UniteCompte = BusinessEntity.Utilities.UniteCompteEnum.Sejour
        };

        /// <summary>
        /// Seances, Acte and Journee reuse the sejour icon names of SejourButton, so UniteCompte
        /// alone tells these four buttons apart.
        /// </summary>
        public static ListElement.SwitchImage SeanceButton = new ListElement.SwitchImage
        {
            ImageOn = ImageSource.FromResource("BrasaTra.Image.Icons.unitecompte.nbre_sejour_bleu.png"),
            ImageOff = ImageSource.FromResource("BrasaTra.Image.Icons.unitecompte.nbre_sejour_blanc.png"),
            UniteCompte = BusinessEntity.Utilities.UniteCompteEnum.Seances
        };

        public static ListElement.SwitchImage ActeButton = new ListElement.SwitchImage
        {
            ImageOn = ImageSource.FromResource("BrasaTra.Image.Icons.unitecompte.nbre_sejour_bleu.png"),
            ImageOff = ImageSource.FromResource("BrasaTra.Image.Icons.unitecompte.nbre_sejour_blanc.png"),
            UniteCompte = BusinessEntity.Utilities.UniteCompteEnum.Acte
        };

        public static ListElement.SwitchImage JourneeButton = new ListElement.SwitchImage
        {
            ImageOn = ImageSource.FromResource("BrasaTra.Image.Icons.unitecompte.nbre_sejour_bleu.png"),
            ImageOff = ImageSource.FromResource("BrasaTra.Image.Icons.unitecompte.nbre_sejour_blanc.png"),
            UniteCompte = BusinessEntity.Utilities.UniteCompteEnum.Journee
        };

        /// <summary>
        /// MCOMotifsSeancesPatient and Patient_PSYMotifAmbu reuse the patient icon names of
        /// PatientButton and differ from it only in UniteCompte.
        /// </summary>
        public static ListElement.SwitchImage MCOMotifsSeancesPatientButton = new ListElement.SwitchImage
        {
            ImageOn = ImageSource.FromResource("BrasaTra.Image.Icons.unitecompte.nbre_patients_bleu.png"),
            ImageOff = ImageSource.FromResource("BrasaTra.Image.Icons.unitecompte.nbre_patients_blanc.png"),
            UniteCompte = BusinessEntity.Utilities.UniteCompteEnum.MCOMotifsSeancesPatient
        };

        public static ListElement.SwitchImage PatientPSYMotifAmbuButton = new ListElement.SwitchImage
        {
            ImageOn = ImageSource.FromResource("BrasaTra.Image.Icons.unitecompte.nbre_patients_bleu.png"),
            ImageOff = ImageSource.FromResource("BrasaTra.Image.Icons.unitecompte.nbre_patients_blanc.png"),
            UniteCompte = BusinessEntity.Utilities.UniteCompteEnum.Patient_PSYMotifAmbu
        };
        #endregion
    }
}
