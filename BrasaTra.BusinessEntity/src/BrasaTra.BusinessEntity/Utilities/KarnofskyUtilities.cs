/*
 * Translates the IK enum between three forms: a percentage code such as "90%", a French
 * descriptive label, and the CSV text the reader sees. KarnofskyUtilities does the enum-to-text
 * lookups, and KarnofskyConverter plugs into CsvHelper to parse cells back into IK values. Both
 * sides cover the same ten steps from 10 to 100. Writing through the converter produces empty
 * fields, so the conversion only works in the reading direction.
 */
namespace BrasaTra.BusinessEntity.Utilities
{
    using CsvHelper;
    using CsvHelper.Configuration;
    using CsvHelper.TypeConversion;
    using System;

    public static class KarnofskyUtilities
    {
        /// <summary>
        /// Returns the percentage code for each of the ten IK values; any other value, such as an
        /// integer cast to IK, gives an empty string.
        /// </summary>
        public static string GetCodeForIK(IK _enum)
        {
            switch (_enum)
            {
                case IK.IK_100:
                    return "100%";

                case IK.IK_90:
                    return "90%";

                case IK.IK_80:
                    return "80%";

                case IK.IK_70:
                    return "70%";

                case IK.IK_60:
                    return "60%";

                case IK.IK_50:
                    return "50%";

                case IK.IK_40:
                    return "40%";

                case IK.IK_30:
                    return "30%";

                case IK.IK_20:
                    return "20%";

                case IK.IK_10:
                    return "10%";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Uses the same ten cases as GetCodeForIK but returns the long French label meant for
        /// display instead of the short code; unknown values give an empty string.
        /// </summary>
        public static string GetLabelForIK(IK _enum)
        {
            switch (_enum)
            {
                case IK.IK_100:
                    return "Le patient ne présente aucun signe ou symptôme de maladie)";

                case IK.IK_90:
                    return "Le patient est capable de réaliser les activités normales de la vie quotidienne, symptômes ou signes mineurs de la maladie";

                case IK.IK_80:
                    return "Le patient est capable de réaliser les activités normales de la vie quotidienne avec effort, quelques symptômes ou signes mineurs";

                case IK.IK_70:
                    return "Le patient est capable de se prendre en charge, mais est incapable de mener une vie normale ou de travailler";

                case IK.IK_60:
                    return "Le patient nécessite une aide occasionnelle, mais peut prendre en charge la plupart des soins personnels";

                case IK.IK_50:
                    return "Le patient nécessite une aide suivie et des soins médicaux fréquents";

                case IK.IK_40:
                    return "Le patient est handicapé et nécessite une aide et des soins particuliers";

                case IK.IK_30:
                    return "Le patient est sévèrement handicapé";

                case IK.IK_20:
                    return "Le patient, très malade, nécessite un traitement de soutien actif";

                case IK.IK_10:
                    return "Le patient est moribond, le processus fatal progressant rapidement";

                default:
                    return string.Empty;
            }
        }
    }

    /// <summary>
    /// CanConvertFrom and CanConvertTo accept every type, so CsvHelper never rejects this converter
    /// on type grounds.
    /// </summary>
    public class KarnofskyConverter : ITypeConverter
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
        /// Matches the raw cell exactly, with no trimming or case folding, against either the
        /// percent form or the decimal fraction form. For example, "0.7" and "70%" both give IK_70,
        /// while " 70%" or "0.70" do not match.
        /// </summary>
        public object ConvertFromString(string text, IReaderRow row, MemberMapData memberMapData)
        {
            switch (text)
            {
                case "10%":
                case "0.1":
                    return IK.IK_10;

                case "20%":
                case "0.2":
                    return IK.IK_20;

                case "30%":
                case "0.3":
                    return IK.IK_30;

                case "40%":
                case "0.4":
                    return IK.IK_40;

                case "50%":
                case "0.5":
                    return IK.IK_50;

                case "60%":
                case "0.6":
                    return IK.IK_60;

                case "70%":
                case "0.7":
                    return IK.IK_70;

                case "80%":
                case "0.8":
                    return IK.IK_80;

                case "90%":
                case "0.9":
                    return IK.IK_90;

                // The fraction form for the full score is "1", so "1.0" does not match.
                case "100%":
                case "1":
                    return IK.IK_100;

                // Unmatched text yields null rather than an IK value.
                default:
                    return null;
            }
        }

        public string ConvertToString(object value, IWriterRow row, MemberMapData memberMapData)
        {
            return string.Empty;
        }

        /// <summary>
        /// Static helper that returns the descriptive label from GetLabelForIK, not the percentage
        /// code.
        /// </summary>
        public static string ConvertToString(IK _enum)
        {
            return KarnofskyUtilities.GetLabelForIK(_enum);
        }
    }
}
