// Stand-in for the Trekker server's wsQueryDesigner web service: runs a step of a Query Designer query over
// the Store's voucher rows between @FromDate and @ToDate. A step grouped by EntryDate gives a row a period of
// @RptType (D a date, M a month, Q a quarter, H a half, Y an April-March year), one grouped by a column a row
// a value of it; each row carries the decimal columns' sums. With @IsAnalysis true the rows come ungrouped.
using System;
using System.Data;
using System.Globalization;
using System.Linq;

namespace wsTrekkerWinServices
{
    public class wsQueryDesigner
    {
        public DataSet wsGetQuery(string[] ParamNames, object[] ParamValues, int ParamCount, long QueryID, int StepID, DataSet ds)
        {
            Func<string, object> param = name => ParamValues[Array.IndexOf(ParamNames, name)];
            string rptType = Convert.ToString(param("@RptType"));
            DateTime from = Convert.ToDateTime(param("@FromDate")), to = Convert.ToDateTime(param("@ToDate"));
            DataSet store = Store.Load();
            DataRow step = store.Tables["tblQuery"].Select("PKQueryID=" + QueryID + " AND StepID=" + StepID).FirstOrDefault();
            if (step == null)
                return ds;
            DataTable vouchers = store.Tables[(string)step["Source"]];
            DataRow[] rows = vouchers.Rows.Cast<DataRow>().Where(r => (DateTime)r["EntryDate"] >= from && (DateTime)r["EntryDate"] <= to)
                .OrderBy(r => (DateTime)r["EntryDate"]).ToArray();
            DataTable result;
            if (Convert.ToBoolean(param("@IsAnalysis")))
            {
                result = vouchers.Clone();
                foreach (DataRow dr in rows)
                    result.ImportRow(dr);
            }
            else
            {
                string groupBy = (string)step["GroupBy"];
                bool byPeriod = groupBy == "EntryDate";
                Func<DataRow, object> key = r => byPeriod ? Period((DateTime)r["EntryDate"], rptType) : r[groupBy];
                DataColumn[] sums = vouchers.Columns.Cast<DataColumn>().Where(c => c.DataType == typeof(decimal)).ToArray();
                result = new DataTable();
                result.Columns.Add(groupBy, byPeriod ? (rptType == "D" ? typeof(DateTime) : typeof(string)) : vouchers.Columns[groupBy].DataType);
                foreach (DataColumn dc in sums)
                    result.Columns.Add(dc.ColumnName, typeof(decimal));
                var groups = rows.GroupBy(key);
                foreach (var g in byPeriod ? groups : groups.OrderBy(g => g.Key))
                    result.Rows.Add(new[] { g.Key }.Concat(sums.Select(dc => (object)g.Sum(r => (decimal)r[dc]))).ToArray());
            }
            ds.Tables.Add(result);
            return ds;
        }

        private static object Period(DateTime Date, string RptType)
        {
            int yearStart = Date.Month > 3 ? Date.Year : Date.Year - 1;
            int monthOfYear = (Date.Month + 8) % 12;
            switch (RptType)
            {
                case "M": return CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(Date.Month);
                case "Q": return "Quarter" + (monthOfYear / 3 + 1);
                case "H": return monthOfYear < 6 ? "1st Half" : "2nd Half";
                case "Y": return yearStart + "-" + (yearStart + 1);
                default: return Date.Date;
            }
        }
    }
}
