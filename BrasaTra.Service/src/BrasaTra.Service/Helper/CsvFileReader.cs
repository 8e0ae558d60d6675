/*
 * Opens CSV data stored as embedded resources of this assembly, decoded as windows-1252 and split
 * on semicolons with invariant culture. GetReader returns a CsvReader positioned past the header
 * for CsvConvert's row-by-row parsers. GetList maps all rows at once through a CsvHelper ClassMap
 * into an ObservableCollection.
 */
using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace BrasaTra.Service.Helper
{
    public static class CsvFileReader
    {
        /// <summary>
        /// Registering the code-pages provider makes Encoding.GetEncoding("windows-1252") available
        /// on .NET Core, where the call otherwise throws.
        /// </summary>
        static CsvFileReader()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        /// <summary>
        /// Takes a manifest resource name such as "BrasaTra.Service.Data.HAD.HAD_QuoiIK.csv", not a
        /// file path. An unknown name gives null, which both readers turn into an exception naming
        /// the path.
        /// </summary>
        public static Stream GetEmbeddedResourceStream(string resourceFileName)
        {
            return typeof(CsvFileReader).GetTypeInfo().Assembly.GetManifestResourceStream(resourceFileName);
        }

        public static ObservableCollection<T> GetList<T, U>(string _path) where U : ClassMap
        {
            try
            {
                ObservableCollection<T> myList = null;
                Stream myStream = GetEmbeddedResourceStream(_path);
                if (myStream != null)
                {
                    using (var reader = new StreamReader(myStream, Encoding.GetEncoding("windows-1252")))
                    {
                        var csv = new CsvReader(reader);
                        csv.Configuration.Delimiter = ";";
                        csv.Configuration.CultureInfo = CultureInfo.InvariantCulture;
                        csv.Configuration.RegisterClassMap<U>();
                        // ToList forces every row to be read before the StreamReader is disposed
                        // at the end of the using block.
                        myList = new ObservableCollection<T>(csv.GetRecords<T>().ToList());
                    }
                    return myList;
                }
                throw new Exception(string.Format("stream can not be null \n path : {0}", _path));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static CsvReader GetReader(string _path)
        {
            try
            {
                Stream myStream = GetEmbeddedResourceStream(_path);
                if (myStream != null)
                {
                    var csv = new CsvReader(new StreamReader(myStream, Encoding.GetEncoding("windows-1252")))
                    {
                        Configuration =
                        {
                            Delimiter = ";",
                            CultureInfo = CultureInfo.InvariantCulture
                        }
                    };
                    // Reading the first row and calling ReadHeader consumes the header, so the
                    // caller's first Read lands on data and fields can be fetched by name. The
                    // caller owns the returned reader and must dispose it.
                    csv.Read();
                    csv.ReadHeader();
                    return csv;
                }
                throw new Exception(string.Format("stream can not be null \n path : {0}", _path));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
