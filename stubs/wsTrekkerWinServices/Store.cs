// Stand-in for the Trekker server's database: one XML file (a DataSet with its schema) that every web-service
// stand-in reads and writes. The file is TrekkerStore.xml beside this source, or the path in TREKKER_STORE.
using System;
using System.Data;
using System.Linq;
using System.Reflection;

namespace wsTrekkerWinServices
{
    internal static class Store
    {
        internal static string FileName
        {
            get
            {
                return Environment.GetEnvironmentVariable("TREKKER_STORE")
                    ?? typeof(Store).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "TrekkerStore").Value;
            }
        }

        internal static DataSet Load()
        {
            DataSet store = new DataSet();
            store.ReadXml(FileName, XmlReadMode.ReadSchema);
            return store;
        }

        internal static void Save(DataSet Store)
        {
            Store.AcceptChanges();
            Store.WriteXml(FileName, XmlWriteMode.WriteSchema);
        }

        // The rows of a table that match a filter, as a table of their own with every column.
        internal static DataTable Rows(DataTable Table, string Filter, string Sort = "")
        {
            return new DataView(Table, Filter, Sort, DataViewRowState.CurrentRows).ToTable();
        }
    }
}
