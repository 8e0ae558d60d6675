/*
 * Handles the ClasseAgeEnum age bands: ClasseAgeUtilities turns a band into a French display label
 * and a chart color, and ClasseAgeConverter lets CsvHelper parse the band from a cell, as
 * QUIClasseAgeMap does. The parser's strings are the short form without the leading "de", so they
 * are not the same strings GetLibelleforClasseAge produces.
 */
namespace BrasaTra.Utilities
{
    using CsvHelper;
    using CsvHelper.Configuration;
    using CsvHelper.TypeConversion;
    using System;
    using Xamarin.Forms;

    public class ClasseAgeUtilities
    {
        /// <summary>
        /// Eight cases, each with a "de" prefix except the last band; values outside the enum's
        /// named members give an empty string.
        /// </summary>
        public static string GetLibelleforClasseAge(ClasseAgeEnum _enum)
        {
            switch (_enum)
            {
                case ClasseAgeEnum.de0a4:
                    return "de 0 à 4 ans";
                case ClasseAgeEnum.de5a17:
                    return "de 5 à 17 ans";
                case ClasseAgeEnum.de18a39:
                    return "de 18 à 39 ans";
                case ClasseAgeEnum.de40a64:
                    return "de 40 à 64 ans ";
                case ClasseAgeEnum.de65a69:
                    return "de 65 à 69 ans";
                case ClasseAgeEnum.de70a74:
                    return "de 70 à 74 ans";
                case ClasseAgeEnum.de75a79:
                    return "de 75 à 79 ans";
                case ClasseAgeEnum.de80etplus:
                    return "80 ans et plus";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Uses the same eight colors, in the same band order, as
        /// ColorsUtilities.GetDefaultListColor, so a chart built from that list matches these bands
        /// index by index. Unknown values get white.
        /// </summary>
        public static Color GetColorForClasseAge(ClasseAgeEnum classeDage)
        {
            switch (classeDage)
            {
                case ClasseAgeEnum.de0a4:
                    return Color.FromHex("#E8FAFE");

                case ClasseAgeEnum.de5a17:
                    return Color.FromHex("#BAF0FC");

                case ClasseAgeEnum.de18a39:
                    return Color.FromHex("#73E1F8");

                case ClasseAgeEnum.de40a64:
                    return Color.FromHex("#0AC0E8");

                case ClasseAgeEnum.de65a69:
                    return Color.FromHex("#2092C6");

                case ClasseAgeEnum.de70a74:
                    return Color.FromHex("#4F455E");

                case ClasseAgeEnum.de75a79:
                    return Color.FromHex("#55AA35");

                case ClasseAgeEnum.de80etplus:
                    return Color.FromHex("#407E28");

                default:
                    return Color.White;
            }
        }
    }

    public class ClasseAgeConverter : ITypeConverter
    {
        public bool CanConvertFrom(Type type)
        {
            return true;
        }

        public bool CanConvertTo(Type type)
        {
            return true;
        }

        /// <summary>
        /// CsvHelper entry point; it forwards to the static overload, which always returns a band
        /// and never null.
        /// </summary>
        public object ConvertFromString(string text, IReaderRow row, MemberMapData memberMapData)
        {
            return ConvertFromString(text);
        }

        /// <summary>
        /// Trims before an exact match, so " 18 à 39 ans " gives de18a39, but "de 18 à 39 ans" or
        /// "18 a 39 ans" falls to the default. A null text throws on Trim.
        /// </summary>
        public static ClasseAgeEnum ConvertFromString(string text)
        {
            switch (text.Trim())
            {
                case "0 à 4 ans":
                    return ClasseAgeEnum.de0a4;

                case "5 à 17 ans":
                    return ClasseAgeEnum.de5a17;

                case "18 à 39 ans":
                    return ClasseAgeEnum.de18a39;

                case "40 à 64 ans":
                    return ClasseAgeEnum.de40a64;

                case "65 à 69 ans":
                    return ClasseAgeEnum.de65a69;

                case "70 à 74 ans":
                    return ClasseAgeEnum.de70a74;

                case "75 à 79 ans":
                    return ClasseAgeEnum.de75a79;

                case "80 ans et plus":
                    return ClasseAgeEnum.de80etplus;

                // Unknown or empty text silently becomes de0a4, so a misspelt label counts toward
                // the youngest band.
                default:
                    return ClasseAgeEnum.de0a4;
            }
        }

        /// <summary>
        /// Writing through CsvHelper always emits an empty field.
        /// </summary>
        public string ConvertToString(object value, IWriterRow row, MemberMapData memberMapData)
        {
            return string.Empty;
        }
    }
}
