/*
 * Defines record types for CSV rows and the CsvHelper ClassMaps that fill them. Each map binds
 * plain text columns by property name. Each BaseValueStructure property is handed to
 * BaseValueStructureMap with its own header prefix, so one row can carry several such values side
 * by side. Only the IK index column goes through a custom converter. The two age-class types get
 * no map here; they group a list of bracket and value pairs under one ClasseAgeEnum value.
 */
using System.Collections.Generic;
using BrasaTra.Utilities;
using CsvHelper.Configuration;
using CsvHelper.TypeConversion;
using BrasaTra.BusinessEntity.Utilities;

namespace BrasaTra.BusinessEntity.BusinessObject
{
    public class QUOIIK
    {
        public IK IndiceIK { get; set; }
        public string LibelleIK { get; set; }
        public BaseValueStructure NbrJournees { get; set; }
        public BaseValueStructure PartJournees { get; set; }
    }

    public sealed class QUOIIKMap : ClassMap<QUOIIK>
    {
        public QUOIIKMap()
        {
            // KarnofskyConverter, not CsvHelper's default enum handling, turns this column's text
            // into an IK value from IK_10 to IK_100.
            Map(m => m.IndiceIK).TypeConverter<KarnofskyConverter>();
            Map(m => m.LibelleIK);
            // The prefix lets one BaseValueStructureMap read two separate column groups. Without
            // distinct prefixes, NbrJournees and PartJournees would bind to the same header names.
            References<BaseValueStructureMap>(m => m.NbrJournees).Prefix("NbrJournees");
            References<BaseValueStructureMap>(m => m.PartJournees).Prefix("PartJournees");
        }
    }

    /// <summary>
    /// One entry of an age breakdown: a bracket label in fourchette paired with its value.
    /// </summary>
    public class IKClasseAgeStruct
    {
        public string fourchette { get; set; }
        public BaseValueStructure value { get; set; }
    }
    /// <summary>
    /// Groups bracket entries under one age class. ListValue has no initializer, so it stays null
    /// until a caller assigns a list.
    /// </summary>
    public class QUOIIKClasseAge
    {
        private ClasseAgeEnum _classeDAge;
        private List<IKClasseAgeStruct> _listValue;

        public ClasseAgeEnum ClasseDAge
        {
            get { return _classeDAge; }
            set { _classeDAge = value; }
        }

        public List<IKClasseAgeStruct> ListValue
        {
            get { return _listValue; }
            set { _listValue = value; }
        }
    }

    public class QUOIMPP
    {
        public string Mode { get; set; }
        public BaseValueStructure NbrJournees { get; set; }
        public BaseValueStructure PartActivites { get; set; }
    }

    public sealed class QUOIMPPMap : ClassMap<QUOIMPP>
    {
        public QUOIMPPMap()
        {
            // No name is given, so CsvHelper's default matching ties this to a header named Mode.
            Map(m => m.Mode);
            References<BaseValueStructureMap>(m => m.NbrJournees).Prefix("NbrJournees");
            References<BaseValueStructureMap>(m => m.PartActivites).Prefix("PartActivites");
        }
    }

    public class QUOISeance
    {
        public string Seances { get; set; }
        public BaseValueStructure NbrPatients { get; set; }
        public BaseValueStructure NbrSeance { get; set; }
        public BaseValueStructure NbrMoyen { get; set; }
    }

    public sealed class QUOISeanceMap : ClassMap<QUOISeance>
    {
        public QUOISeanceMap()
        {
            Map(m => m.Seances);
            // Three prefixed references, so each row holds three BaseValueStructure column groups,
            // one per distinct prefix.
            References<BaseValueStructureMap>(m => m.NbrPatients).Prefix("NbrPatients");
            References<BaseValueStructureMap>(m => m.NbrSeance).Prefix("NbrSeance");
            References<BaseValueStructureMap>(m => m.NbrMoyen).Prefix("NbrMoyen");
        }
    }

    public class QUOIHospitalisation
    {
        public string TypeHospitalisation { get; set; }
        public BaseValueStructure NbrPatients { get; set; }
        public BaseValueStructure NbrSejoursJournees { get; set; }
    }

    public sealed class QUOIHospitalisationMap : ClassMap<QUOIHospitalisation>
    {
        public QUOIHospitalisationMap()
        {
            // The type label is read as raw text with no conversion, unlike the IK column.
            Map(m => m.TypeHospitalisation);
            References<BaseValueStructureMap>(m => m.NbrPatients).Prefix("NbrPatients");
            References<BaseValueStructureMap>(m => m.NbrSejoursJournees).Prefix("NbrSejoursJournees");
        }
    }

    public class QUOIRacines
    {
        public string DoAc { get; set; }
        public string Code { get; set; }
        public string Racine { get; set; }
        public BaseValueStructure NbrSejours { get; set; }
        public BaseValueStructure PartSejours { get; set; }
    }

    public sealed class QUOIRacinesMap : ClassMap<QUOIRacines>
    {
        public QUOIRacinesMap()
        {
            // Three text columns are read as plain strings, matched by property name.
            Map(m => m.DoAc);
            Map(m => m.Code);
            Map(m => m.Racine);
            References<BaseValueStructureMap>(m => m.NbrSejours).Prefix("NbrSejours");
            References<BaseValueStructureMap>(m => m.PartSejours).Prefix("PartSejours");
        }
    }

    public class QUOIRacinesH
    {
        public string CMCode { get; set; }
        public string RacineCode { get; set; }
        public string RacineLibelle { get; set; }
        public BaseValueStructure NbrJournees { get; set; }
        public BaseValueStructure PartJournees { get; set; }
    }

    public sealed class QUOIRacinesHMap : ClassMap<QUOIRacinesH>
    {
        public QUOIRacinesHMap()
        {
            // Codes and label stay strings, so leading zeros or letters in codes are kept as
            // written.
            Map(m => m.CMCode);
            Map(m => m.RacineCode);
            Map(m => m.RacineLibelle);
            // Same prefix pattern as QUOIIKMap: day counts and day shares come from separate
            // prefixed column groups.
            References<BaseValueStructureMap>(m => m.NbrJournees).Prefix("NbrJournees");
            References<BaseValueStructureMap>(m => m.PartJournees).Prefix("PartJournees");
        }
    }

}
