/*
 * Moves region data between three shapes: CSV cells parsed into RegionEnum by RegionConverter,
 * OURegion rows read through OURegionMap, and flat RegionData records built by RegionUtilities for
 * display. Reading comes first; then ConvertOURegionRegionData copies the current values out of
 * each row and pairs them with a French region name from GetRegionStringByEnum. The converter
 * accepts many spellings and numeric codes per region but throws on anything else, while the name
 * lookup silently returns an empty string for unknown values.
 */
namespace BrasaTra.Utilities
{
    using CsvHelper;
    using CsvHelper.Configuration;
    using CsvHelper.TypeConversion;
    using BusinessEntity.BusinessObject;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Flat, mutable record with one display name, two rates, a count and the region's integer id;
    /// the properties only wrap their backing fields and add no checks.
    /// </summary>
    public class RegionData
    {
        private string _nomRegion;
        private double _tauxBrut;
        private double _tauxStandardise;
        private double _nbSejours;
        private int _fIDRegion;

        public string NomRegion
        {
            get
            {
                return _nomRegion;
            }

            set
            {
                _nomRegion = value;
            }
        }

        public double TauxBrut
        {
            get
            {
                return _tauxBrut;
            }

            set
            {
                _tauxBrut = value;
            }
        }

        public double TauxStandardise
        {
            get
            {
                return _tauxStandardise;
            }

            set
            {
                _tauxStandardise = value;
            }
        }

        public double NbSejours
        {
            get
            {
                return _nbSejours;
            }

            set
            {
                _nbSejours = value;
            }
        }

        /// <summary>
        /// Set from the RegionEnum value cast to int, so it changes if the enum's numbering
        /// changes.
        /// </summary>
        public int FIDRegion
        {
            get
            {
                return _fIDRegion;
            }

            set
            {
                _fIDRegion = value;
            }
        }
    }


    public class RegionUtilities
    {
        /// <summary>
        /// Maps each region to a French display name; for example, ACAL gives "Grand-Est" and LRMP
        /// gives "Occitanie". Tout is the national total row. Values outside the named members give
        /// an empty string.
        /// </summary>
        public static string GetRegionStringByEnum(RegionEnum valeur)
        {
            switch (valeur)
            {
                case RegionEnum.ACAL:
                    return "Grand-Est";
                case RegionEnum.ALPC:
                    return "Nouvelle-Aquitaine";
                case RegionEnum.ARA:
                    return "Auvergne Rhône-Alpes";
                case RegionEnum.BFC:
                    return "Bourgogne Franche-Comté";
                case RegionEnum.Bretagne:
                    return "Bretagne";
                case RegionEnum.CVdeL:
                    return "Centre Val de Loire";
                case RegionEnum.Corse:
                    return "Corse";
                case RegionEnum.Guadeloupe:
                    return "Guadeloupe";
                case RegionEnum.Guyane:
                    return "Guyane";
                case RegionEnum.IDF:
                    return "Île-de-France";
                case RegionEnum.Reunion:
                    return "La Réunion";
                case RegionEnum.LRMP:
                    return "Occitanie";
                case RegionEnum.Martinique:
                    return "Martinique";
                case RegionEnum.Mayotte:
                    return "Mayotte";
                case RegionEnum.NPdeCP:
                    return "Hauts-de-France";
                case RegionEnum.Normandie:
                    return "Normandie";
                case RegionEnum.PdeL:
                    return "Pays de la Loire";
                case RegionEnum.PACA:
                    return "Provence-Alpes-Côte d'Azur";
                case RegionEnum.Tout:
                    return "Total France (hors Mayotte, Iles du Nord, TOM et patients étrangers)";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Builds one RegionData per OURegion, in input order, copying only the Courant side of
        /// each pair and dropping Prec and Zone. A pair whose columns were empty carries -1 into
        /// the result. A null list or a null pair property throws NullReferenceException.
        /// </summary>
        public static List<RegionData> ConvertOURegionRegionData(List<OURegion> listOURegions)
        {
            List<RegionData> t = new List<RegionData>();
            foreach (OURegion item in listOURegions)
            {
                RegionData s = new RegionData();
                s.NomRegion = GetRegionStringByEnum(item.Region);
                s.NbSejours = item.NbrSejourJourneesPatientsActes.Courant;
                s.TauxBrut = item.TauxBrut.Courant;
                s.TauxStandardise = item.TauxStandardise.Courant;
                s.FIDRegion = (int)item.Region;
                t.Add(s);
            }
            return t;
        }

    }

    /// <summary>
    /// CsvHelper type converter used by OURegionMap for the Region column; it only reads, and
    /// writing always yields an empty field.
    /// </summary>
    public class RegionConverter : ITypeConverter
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
        /// Wraps the lookup in a try whose catch rethrows the same exception, so every failure,
        /// including a null cell, reaches the CsvHelper read call.
        /// </summary>
        public object ConvertFromString(string text, IReaderRow row, MemberMapData memberMapData)
        {
            try
            {
                // Normalises before matching: trims, lowercases with the current culture, and
                // removes hyphens and spaces, but keeps accents and apostrophes. For example,
                // "Île-de-France" becomes "îledefrance" and " Grand Est " becomes "grandest".
                // Because accents survive, several accented names have a separate unaccented case.
                switch (text.Trim().ToLower().Replace("-", "").Replace(" ", ""))
                {
                    // Each region accepts its number as written plus one or more name forms;
                    // single-digit numbers are accepted with or without a leading zero, so "4" and
                    // "04" both give Reunion.
                    case "44":
                    case "grandest":
                    case "alsacechampagneardennelorraine":
                        return RegionEnum.ACAL;
                    case "75":
                    case "nouvelleaquitaine":
                    case "aquitainelimousinpoitoucharentes":
                        return RegionEnum.ALPC;
                    case "84":
                    case "auvergnerhônealpes":
                    case "auvergnerhonealpes":
                        return RegionEnum.ARA;
                    case "27":
                    case "bourgognefranchecomté":
                        return RegionEnum.BFC;
                    case "53":
                    case "bretagne":
                        return RegionEnum.Bretagne;
                    case "24":
                    case "centrevaldeloire":
                    case "centre":
                        return RegionEnum.CVdeL;
                    case "1":
                    case "01":
                    case "zzguadeloupe":
                    case "guadeloupe":
                        return RegionEnum.Guadeloupe;
                    case "2":
                    case "02":
                    case "zzmartinique":
                    case "martinique":
                        return RegionEnum.Martinique;
                    case "3":
                    case "03":
                    case "zzguyane":
                    case "guyane":
                        return RegionEnum.Guyane;
                    case "4":
                    case "04":
                    case "zzréunion":
                    case "laréunion":
                    case "reunion":
                        return RegionEnum.Reunion;
                    case "6":
                    case "06":
                    case "mayotte":
                        return RegionEnum.Mayotte;
                    case "94":
                    case "corse":
                        return RegionEnum.Corse;
                    case "11":
                    case "îledefrance":
                    case "iledefrance":
                        return RegionEnum.IDF;
                    case "76":
                    case "languedocroussillonmidipyrénées":
                    case "languedocroussillonmidipyrenees":
                    case "occitanie":
                        return RegionEnum.LRMP;
                    case "32":
                    case "nordpasdecalaispicardie":
                    case "hautsdefrance":
                        return RegionEnum.NPdeCP;
                    case "28":
                    case "normandie":
                        return RegionEnum.Normandie;
                    case "52":
                    case "paysdelaloire":
                        return RegionEnum.PdeL;
                    case "93":
                    case "paca":
                    case "provencealpescôted'azur":
                    case "provencealpescoted'azur":
                        return RegionEnum.PACA;
                    // National totals: "fra", "france", "total" and two total-France forms all map
                    // to Tout.
                    case "fra":
                    case "totalfrance":
                    case "zzztotalfrance":
                    case "france":
                    case "total":
                        return RegionEnum.Tout;
                    // Any other text, including an empty cell, throws with a French message asking
                    // to check the source data.
                    default:
                        throw new Exception("Le nom de la région n'est pas valide. Veuillez verifier vos sources.");
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Writing a region through CsvHelper always gives an empty field, so exported files lose
        /// the region column's content.
        /// </summary>
        public string ConvertToString(object value, IWriterRow row, MemberMapData memberMapData)
        {
            return string.Empty;
        }
    }
}
