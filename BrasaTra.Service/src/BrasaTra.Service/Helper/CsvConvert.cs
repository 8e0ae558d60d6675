/*
 * Converts semicolon-delimited CSV resources into lists of business objects, with one parser per
 * row type. Each list parser opens a reader through CsvFileReader.GetReader, which has already
 * consumed the header. It then loops on Read, fills a new object per row from named columns, and
 * adds that object to the result; the using block disposes the reader. Text columns are copied as
 * read and enum columns go through a converter. Each numeric measure is a pair of columns sharing
 * a prefix, which GetBaseValueStructureFromCSV turns into a BaseValueStructure. The IK-by-age
 * parser differs: it reads columns by position and takes its labels from the header.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.Utilities;
using CsvHelper;
using CsvHelper.Configuration;
using CsvHelper.TypeConversion;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;

namespace BrasaTra.Service.Helper
{
    public static class CsvConvert
    {
        /// <summary>
        /// Reads the columns named prefix + "Courant" and prefix + "Prec" from the current row and
        /// parses each as a double with invariant culture. A value that does not parse yields -1
        /// instead of throwing, so -1 marks a blank or non-numeric cell. No sign style is allowed,
        /// so a cell such as "-2" also becomes -1.
        /// </summary>
        public static BaseValueStructure GetBaseValueStructureFromCSV(CsvReader _csv, string _prefix)
        {
            try
            {
                double courant;
                double prec;

                // Column names are built by suffixing the prefix: prefix "NbrPatients" reads
                // "NbrPatientsCourant" and "NbrPatientsPrec".
                string courantColumn = _prefix + "Courant";
                string precColumn = _prefix + "Prec";

                var myTmp = new BaseValueStructure();

                string tmpString = string.Empty;
                _csv.TryGetField<string>(courantColumn, out tmpString);
                // Spaces are removed first because the invariant group separator is a comma: "12
                // 345.6" becomes "12345.6" and parses to 12345.6, while "1,234" parses to 1234
                // thanks to AllowThousands. A cell such as "n/a" fails TryParse and stores -1.
                myTmp.Courant = Double.TryParse(tmpString.Replace(" ", ""), NumberStyles.AllowThousands | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out courant) ? courant : -1;

                // tmpString is reused and now holds the Prec column's text instead of the Courant
                // one.
                _csv.TryGetField<string>(precColumn, out tmpString);
                myTmp.Prec = Double.TryParse(tmpString.Replace(" ", ""), NumberStyles.AllowThousands | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out prec) ? prec : -1;
                return myTmp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds one OUMode per data row, taking Mode as text and PartSejours from its
        /// Courant/Prec pair. A resource with only a header row yields an empty list; a missing
        /// resource makes GetReader throw before any row is read.
        /// </summary>
        public static List<OUMode> GetOUModeFromCSV(string _path)
        {
            var collection = new List<OUMode>();
            using (var csv = CsvFileReader.GetReader(_path))
            {
                // Read returns false at the end of the data, and because GetReader already
                // consumed the header, the first iteration handles the first data row.
                while (csv.Read())
                {
                    var myTmpEntity = new OUMode();
                    myTmpEntity.Mode = csv.GetField("Mode");
                    myTmpEntity.PartSejours = GetBaseValueStructureFromCSV(csv, "PartSejours");
                    collection.Add(myTmpEntity);
                }
            }
            return collection;
        }

        public static List<OURegion> GetOURegionFromCSV(string _path)
        {
            var collection = new List<OURegion>();
            using (var csv = CsvFileReader.GetReader(_path))
            {
                while (csv.Read())
                {
                    var myTmpEntity = new OURegion();
                    // The Region text is mapped to RegionEnum through RegionConverter rather than
                    // through CsvHelper's default enum conversion.
                    myTmpEntity.Region = csv.GetField<RegionEnum>("Region", new RegionConverter());
                    myTmpEntity.TauxBrut = GetBaseValueStructureFromCSV(csv, "TauxBrut");
                    myTmpEntity.TauxStandardise = GetBaseValueStructureFromCSV(csv, "TauxStandardise");
                    myTmpEntity.NbrSejourJourneesPatientsActes = GetBaseValueStructureFromCSV(csv, "NbrSejourJourneesPatientsActes");
                    collection.Add(myTmpEntity);
                }
                // Returning inside the using block still disposes the reader, because Dispose runs
                // as the method leaves the block.
                return collection;
            }

        }

        /// <summary>
        /// Secteur is read as text, and NbrEtablissement, NbrPatients and NbrJournees each come
        /// from their own Courant/Prec pair.
        /// </summary>
        public static List<OUSecteurFinancement> GetOUSecteurFinancementFromCSV(string _path)
        {
            var collection = new List<OUSecteurFinancement>();
            using (var csv = CsvFileReader.GetReader(_path))
            {
                while (csv.Read())
                {
                    var myTmpEntity = new OUSecteurFinancement();
                    myTmpEntity.Secteur = csv.GetField("Secteur");
                    myTmpEntity.NbrEtablissement = GetBaseValueStructureFromCSV(csv, "NbrEtablissement");
                    myTmpEntity.NbrPatients = GetBaseValueStructureFromCSV(csv, "NbrPatients");
                    myTmpEntity.NbrJournees = GetBaseValueStructureFromCSV(csv, "NbrJournees");
                    collection.Add(myTmpEntity);
                }
                return collection;
            }

        }
        /// <summary>
        /// Column names must match the header text exactly, because both GetField by name and the
        /// prefixed lookups resolve against the header that GetReader read.
        /// </summary>
        public static List<OUStatutJuridique> GetOUStatutJuridiqueFromCSV(string _path)
        {
            var collection = new List<OUStatutJuridique>();
            using (var csv = CsvFileReader.GetReader(_path))
            {
                while (csv.Read())
                {
                    var myTmpEntity = new OUStatutJuridique();
                    myTmpEntity.Statut = csv.GetField("Statut");
                    myTmpEntity.NbrEtablissement = GetBaseValueStructureFromCSV(csv, "NbrEtablissement");
                    myTmpEntity.NbrPatients = GetBaseValueStructureFromCSV(csv, "NbrPatients");
                    myTmpEntity.NbrSejourJournees = GetBaseValueStructureFromCSV(csv, "NbrSejourJournees");
                    collection.Add(myTmpEntity);
                }
                return collection;
            }

        }
        public static List<QUIClasseAge> GetQUIClasseAgeFromCSV(string _path)
        {
            var collection = new List<QUIClasseAge>();
            using (var csv = CsvFileReader.GetReader(_path))
            {
                while (csv.Read())
                {
                    var myTmpEntity = new QUIClasseAge();
                    // ClasseAge goes through ClasseAgeConverter, while the four measures use the
                    // same -1 fallback as every other pair.
                    myTmpEntity.ClasseAge = csv.GetField<ClasseAgeEnum>("ClasseAge", new ClasseAgeConverter());
                    myTmpEntity.NbrSejourJournees = GetBaseValueStructureFromCSV(csv, "NbrSejourJournees");
                    myTmpEntity.PartSejoursJournees = GetBaseValueStructureFromCSV(csv, "PartSejoursJournees");
                    myTmpEntity.NbrPatients = GetBaseValueStructureFromCSV(csv, "NbrPatients");
                    myTmpEntity.PartPatients = GetBaseValueStructureFromCSV(csv, "PartPatients");
                    collection.Add(myTmpEntity);
                }
                return collection;
            }

        }

        /// <summary>
        /// Categorie is plain text, and each row gives one QUOICAS holding NbrSejours and
        /// PartSejours pairs.
        /// </summary>
        public static List<QUOICAS> GetQUOICASFromCSV(string _path)
        {
            var collection = new List<QUOICAS>();
            using (var csv = CsvFileReader.GetReader(_path))
            {
                while (csv.Read())
                {
                    var myTmpEntity = new QUOICAS();
                    myTmpEntity.Categorie = csv.GetField("Categorie");
                    myTmpEntity.NbrSejours = GetBaseValueStructureFromCSV(csv, "NbrSejours");
                    myTmpEntity.PartSejours = GetBaseValueStructureFromCSV(csv, "PartSejours");
                    collection.Add(myTmpEntity);
                }
                return collection;
            }

        }
        /// <summary>
        /// Code and label are separate text columns, CMCode and CMLibelle, kept side by side in
        /// each QUOICM.
        /// </summary>
        public static List<QUOICM> GetQUOICMFromCSV(string _path)
        {
            var collection = new List<QUOICM>();
            using (var csv = CsvFileReader.GetReader(_path))
            {
                while (csv.Read())
                {
                    var myTmpEntity = new QUOICM();
                    myTmpEntity.CMCode = csv.GetField("CMCode");
                    myTmpEntity.CMLibelle = csv.GetField("CMLibelle");
                    myTmpEntity.NbrJournees = GetBaseValueStructureFromCSV(csv, "NbrJournees");
                    myTmpEntity.PartJournees = GetBaseValueStructureFromCSV(csv, "PartJournees");
                    collection.Add(myTmpEntity);
                }
                return collection;
            }

        }
        /// <summary>
        /// Diagnostic is text, and NbrJourneesActes, NbrPatients and PartActivites each come from a
        /// Courant/Prec pair.
        /// </summary>
        public static List<QUOIDiag> GetQUOIDiagFromCSV(string _path)
        {
            var collection = new List<QUOIDiag>();
            using (var csv = CsvFileReader.GetReader(_path))
            {
                while (csv.Read())
                {
                    var myTmpEntity = new QUOIDiag();
                    myTmpEntity.Diagnostic = csv.GetField("Diagnostic");
                    myTmpEntity.NbrJourneesActes = GetBaseValueStructureFromCSV(csv, "NbrJourneesActes");
                    myTmpEntity.NbrPatients = GetBaseValueStructureFromCSV(csv, "NbrPatients");
                    myTmpEntity.PartActivites = GetBaseValueStructureFromCSV(csv, "PartActivites");
                    collection.Add(myTmpEntity);
                }
                return collection;
            }
        }
        public static List<QUOIDoAc> GetQUOIDoAcFromCSV(string _path)
        {
            var collection = new List<QUOIDoAc>();
            using (var csv = CsvFileReader.GetReader(_path))
            {
                while (csv.Read())
                {
                    var myTmpEntity = new QUOIDoAc();
                    myTmpEntity.DoAcCode = csv.GetField("DoAcCode");
                    myTmpEntity.DoAcLibelle = csv.GetField("DoAcLibelle");
                    myTmpEntity.NbrSejours = GetBaseValueStructureFromCSV(csv, "NbrSejours");
                    myTmpEntity.PartSejours = GetBaseValueStructureFromCSV(csv, "PartSejours");
                    collection.Add(myTmpEntity);
                }
                return collection;
            }
        }
        public static List<QUOIHospitalisation> GetQUOIHospitalisationFromCSV(string _path)
        {
            var collection = new List<QUOIHospitalisation>();
            using (var csv = CsvFileReader.GetReader(_path))
            {
                while (csv.Read())
                {
                    var myTmpEntity = new QUOIHospitalisation();
                    myTmpEntity.TypeHospitalisation = csv.GetField("TypeHospitalisation");
                    myTmpEntity.NbrPatients = GetBaseValueStructureFromCSV(csv, "NbrPatients");
                    myTmpEntity.NbrSejoursJournees = GetBaseValueStructureFromCSV(csv, "NbrSejoursJournees");
                    collection.Add(myTmpEntity);
                }
                return collection;
            }
        }
        public static List<QUOIIK> GetQUOIIKFromCSV(string _path)
        {
            var collection = new List<QUOIIK>();
            using (var csv = CsvFileReader.GetReader(_path))
            {
                while (csv.Read())
                {
                    var myTmpEntity = new QUOIIK();
                    // IndiceIK is parsed with KarnofskyConverter, named with its full
                    // BusinessEntity.Utilities namespace, while LibelleIK keeps the row's text
                    // label.
                    myTmpEntity.IndiceIK = csv.GetField<BusinessEntity.Utilities.IK>("IndiceIK", new BusinessEntity.Utilities.KarnofskyConverter());
                    myTmpEntity.LibelleIK = csv.GetField("LibelleIK");
                    myTmpEntity.NbrJournees = GetBaseValueStructureFromCSV(csv, "NbrJournees");
                    myTmpEntity.PartJournees = GetBaseValueStructureFromCSV(csv, "PartJournees");
                    collection.Add(myTmpEntity);
                }
                return collection;
            }
        }
        public static List<QUOIMPP> GetQUOIMPPFromCSV(string _path)
        {
            var collection = new List<QUOIMPP>();
            using (var csv = CsvFileReader.GetReader(_path))
            {
                while (csv.Read())
                {
                    var myTmpEntity = new QUOIMPP();
                    myTmpEntity.Mode = csv.GetField("Mode");
                    myTmpEntity.NbrJournees = GetBaseValueStructureFromCSV(csv, "NbrJournees");
                    myTmpEntity.PartActivites = GetBaseValueStructureFromCSV(csv, "PartActivites");
                    collection.Add(myTmpEntity);
                }
                return collection;
            }
        }
        /// <summary>
        /// DoAc, Code and Racine are three independent text columns copied as read, with no
        /// cross-check between them.
        /// </summary>
        public static List<QUOIRacines> GetQUOIRacinesFromCSV(string _path)
        {
            var collection = new List<QUOIRacines>();
            using (var csv = CsvFileReader.GetReader(_path))
            {
                while (csv.Read())
                {
                    var myTmpEntity = new QUOIRacines();
                    myTmpEntity.DoAc = csv.GetField("DoAc");
                    myTmpEntity.Code = csv.GetField("Code");
                    myTmpEntity.Racine = csv.GetField("Racine");
                    myTmpEntity.NbrSejours = GetBaseValueStructureFromCSV(csv, "NbrSejours");
                    myTmpEntity.PartSejours = GetBaseValueStructureFromCSV(csv, "PartSejours");
                    collection.Add(myTmpEntity);
                }
                return collection;
            }
        }
        public static List<QUOIRacinesH> GetQUOIRacinesHFromCSV(string _path)
        {
            var collection = new List<QUOIRacinesH>();
            using (var csv = CsvFileReader.GetReader(_path))
            {
                while (csv.Read())
                {
                    var myTmpEntity = new QUOIRacinesH();
                    myTmpEntity.CMCode = csv.GetField("CMCode");
                    myTmpEntity.RacineCode = csv.GetField("RacineCode");
                    myTmpEntity.RacineLibelle = csv.GetField("RacineLibelle");
                    myTmpEntity.NbrJournees = GetBaseValueStructureFromCSV(csv, "NbrJournees");
                    myTmpEntity.PartJournees = GetBaseValueStructureFromCSV(csv, "PartJournees");
                    collection.Add(myTmpEntity);
                }
                return collection;
            }
        }
        /// <summary>
        /// NbrMoyen is read like the counts, with the same -1 fallback, and is not derived here
        /// from NbrSeance or NbrPatients.
        /// </summary>
        public static List<QUOISeance> GetQUOISeanceFromCSV(string _path)
        {
            var collection = new List<QUOISeance>();
            using (var csv = CsvFileReader.GetReader(_path))
            {
                while (csv.Read())
                {
                    var myTmpEntity = new QUOISeance();
                    myTmpEntity.Seances = csv.GetField("Seances");
                    myTmpEntity.NbrPatients = GetBaseValueStructureFromCSV(csv, "NbrPatients");
                    myTmpEntity.NbrSeance = GetBaseValueStructureFromCSV(csv, "NbrSeance");
                    myTmpEntity.NbrMoyen = GetBaseValueStructureFromCSV(csv, "NbrMoyen");
                    collection.Add(myTmpEntity);
                }
                return collection;
            }

        }
        /// <summary>
        /// Reads a wide table by position. Column 0 is the age class, followed by five Courant/Prec
        /// pairs in columns 1-2, 3-4, 5-6, 7-8 and 9-10. Each pair becomes an IKClasseAgeStruct
        /// labelled from its Courant header, so every row yields five entries. The header must have
        /// at least ten fields, or indexing HeaderRecord throws.
        /// </summary>
        public static List<QUOIIKClasseAge> GetQUOIIKClasseAgeFromCSV(string _path)
        {
            var collection = new List<QUOIIKClasseAge>();
            using (var csv = CsvFileReader.GetReader(_path))
            {
                while (csv.Read())
                {
                    // The age class comes from the first column by position, not by header name,
                    // and is converted with ClasseAgeConverter's static ConvertFromString.
                    ClasseAgeEnum classDAge = ClasseAgeConverter.ConvertFromString(csv.GetField<string>(0));
                    List<IKClasseAgeStruct> listValue = new List<IKClasseAgeStruct>();
                    // i takes the values 1, 3, 5, 7 and 9: column i is the Courant value and
                    // column i + 1 its Prec partner, so the last pair read is columns 9 and 10.
                    for (int i = 1; i < 10; i += 2)
                    {
                        // The range label is the Courant header with the text "Courant" removed,
                        // so a header "ACourant" gives "A".
                        string fourchette = csv.Context.HeaderRecord[i].Replace("Courant", "");
                        double Courant;
                        double Prec;
                        
                        // Unlike GetBaseValueStructureFromCSV, a cell that fails double conversion
                        // leaves 0 rather than -1, because TryGetField sets its out value to the
                        // default on failure. Blank cells here therefore look the same as real
                        // zeros.
                        csv.TryGetField<double>(i, out Courant);
                        csv.TryGetField<double>(i+1, out Prec);

                        listValue.Add(new IKClasseAgeStruct() { fourchette = fourchette, value = new BaseValueStructure() { Courant = Courant, Prec = Prec } });
                    }
                    collection.Add(new QUOIIKClasseAge()
                    {
                        ClasseDAge = classDAge,
                        ListValue = listValue
                    });
                }
                return collection;
            }

        }
    }
}
