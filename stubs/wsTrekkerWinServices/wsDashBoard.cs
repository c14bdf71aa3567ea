// Stand-in for the Trekker server's wsDashBoard web service, over the Store's data file.
using System;
using System.Data;
using System.Linq;

namespace wsTrekkerWinServices
{
    public class wsDashBoard
    {
        // Tables[0] the dashboard, Tables[1] its chart series rows, Tables[2] its button rows.
        public DataSet wsGetDashBoard(long DashBoardID)
        {
            DataSet store = Store.Load();
            DataSet ds = new DataSet();
            ds.Tables.Add(Store.Rows(store.Tables["tblDashBoard_Mas"], "PKDashBoardID=" + DashBoardID));
            ds.Tables.Add(Store.Rows(store.Tables["tblDashBoard_Det"], "FKDashBoardID=" + DashBoardID, "ChartID, ChSeriesID"));
            ds.Tables.Add(Store.Rows(store.Tables["tblDashBoard_Btn"], "FKDashBoardID=" + DashBoardID, "BtnSrNo"));
            return ds;
        }

        // A dashboard with PKDashBoardID 0 gets a new id; its series and button rows are replaced by those given.
        public bool wsSaveDashBoard(DataSet ds)
        {
            DataRow dr = ds.Tables[0].Rows[0];
            string name = Convert.ToString(dr["DashBoard"]).Trim();
            if (name.Length == 0)
                return false;
            DataSet store = Store.Load();
            DataTable mas = store.Tables["tblDashBoard_Mas"];
            long id = Convert.ToInt64(dr["PKDashBoardID"]);
            DataRow row = mas.Select("PKDashBoardID=" + id).FirstOrDefault();
            if (row == null)
            {
                id = mas.Rows.Cast<DataRow>().Select(r => (long)r["PKDashBoardID"]).DefaultIfEmpty(0).Max() + 1;
                row = mas.Rows.Add();
                row["PKDashBoardID"] = id;
            }
            row["DashBoard"] = name;
            row["IsSelected"] = dr["IsSelected"];
            row["FKuserID"] = dr["FKuserID"];
            if (Convert.ToBoolean(dr["IsSelected"]))
                foreach (DataRow other in mas.Select("PKDashBoardID<>" + id))
                    other["IsSelected"] = false;
            Replace(store.Tables["tblDashBoard_Det"], ds.Tables[1], id);
            Replace(store.Tables["tblDashBoard_Btn"], ds.Tables[2], id);
            Store.Save(store);
            return true;
        }

        public void wsDeleteDashBoard(long DashBoardID)
        {
            DataSet store = Store.Load();
            foreach (DataRow dr in store.Tables["tblDashBoard_Mas"].Select("PKDashBoardID=" + DashBoardID))
                dr.Delete();
            Replace(store.Tables["tblDashBoard_Det"], null, DashBoardID);
            Replace(store.Tables["tblDashBoard_Btn"], null, DashBoardID);
            Store.Save(store);
        }

        private static void Replace(DataTable Table, DataTable Rows, long DashBoardID)
        {
            foreach (DataRow dr in Table.Select("FKDashBoardID=" + DashBoardID))
                dr.Delete();
            if (Rows == null)
                return;
            foreach (DataRow dr in Rows.Select())
            {
                DataRow row = Table.NewRow();
                foreach (DataColumn dc in Table.Columns)
                    if (Rows.Columns.Contains(dc.ColumnName))
                        row[dc] = dr[dc.ColumnName];
                row["FKDashBoardID"] = DashBoardID;
                Table.Rows.Add(row);
            }
        }
    }
}
