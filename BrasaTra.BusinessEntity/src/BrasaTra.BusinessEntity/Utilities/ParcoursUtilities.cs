/*
 * Gives each ParcoursEnum value a French label and a chart color, and parses CSV text back into
 * ParcoursEnum for CsvHelper. The converter's accepted strings are exactly the labels
 * GetLibelleForEnum returns, so those two must change together.
 */
namespace BrasaTra.BusinessEntity.Utilities
{
    using CsvHelper;
    using CsvHelper.Configuration;
    using CsvHelper.TypeConversion;
    using System;
    using Xamarin.Forms;

    public static class ParcoursUtilities
    {
        /// <summary>
        /// Five named cases; any other value, such as a cast integer, gives an empty string.
        /// </summary>
        public static string GetLibelleForEnum(ParcoursEnum valeur)
        {
            switch (valeur)
            {
                case ParcoursEnum.Domicile:
                    return "Domicile";
                case ParcoursEnum.MutationTransfertAutres:
                    return "Mutation/Transfert Autres";
                case ParcoursEnum.MutationTransfertMCO:
                    return "Mutation/Transfert MCO";
                case ParcoursEnum.Deces:
                    return "Décès";
                case ParcoursEnum.NonRenseigne:
                    return "Non renseigné";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The five colors are the first five entries of ColorsUtilities.GetDefaultListColor,
        /// assigned in the order Deces, Domicile, MutationTransfertAutres, MutationTransfertMCO,
        /// NonRenseigne, which differs from the label switch above. Unknown values get white.
        /// </summary>
        public static Color GetColorForEnum(ParcoursEnum parcoursEnum)
        {
            switch (parcoursEnum)
            {
                case ParcoursEnum.Deces:
                    return Color.FromHex("#E8FAFE");

                case ParcoursEnum.Domicile:
                    return Color.FromHex("#BAF0FC");

                case ParcoursEnum.MutationTransfertAutres:
                    return Color.FromHex("#73E1F8");

                case ParcoursEnum.MutationTransfertMCO:
                    return Color.FromHex("#0AC0E8");

                case ParcoursEnum.NonRenseigne:
                    return Color.FromHex("#2092C6");

                default:
                    return Color.White;
            }
        }
    }

    public class ParcoursConverter : ITypeConverter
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
        /// Exact, case-sensitive match with no trimming; "Décès" must carry its accents, so "Deces"
        /// falls to the default.
        /// </summary>
        public object ConvertFromString(string text, IReaderRow row, MemberMapData memberMapData)
        {
            switch (text)
            {
                case "Domicile":
                    return ParcoursEnum.Domicile;

                case "Mutation/Transfert Autres":
                    return ParcoursEnum.MutationTransfertAutres;

                case "Mutation/Transfert MCO":
                    return ParcoursEnum.MutationTransfertMCO;

                case "Décès":
                    return ParcoursEnum.Deces;

                case "Non renseigné":
                    return ParcoursEnum.NonRenseigne;

                // Anything unmatched, including empty or null text, becomes NonRenseigne, the same
                // value as an explicit "Non renseigné". After reading, bad input cannot be told
                // apart from a real unreported value.
                default:
                    return ParcoursEnum.NonRenseigne;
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
