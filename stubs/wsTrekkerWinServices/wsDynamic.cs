// Stand-in for the Trekker server's wsDynamic web service, over the Store's data file.
using System;
using System.Data;
using System.Linq;

namespace wsTrekkerWinServices
{
    public class wsDynamic
    {
        // Tables[0] the Selected dashboard's series rows with ChartCount, Tables[1] its button rows.
        public DataSet wsDynamicDashBoardFrmGet()
        {
            DataSet store = Store.Load();
            DataRow selected = store.Tables["tblDashBoard_Mas"].Select("IsSelected=true").FirstOrDefault();
            long id = selected == null ? -1 : (long)selected["PKDashBoardID"];
            DataSet ds = new DataSet();
            DataTable series = Store.Rows(store.Tables["tblDashBoard_Det"], "FKDashBoardID=" + id, "ChartID, ChSeriesID");
            series.Columns.Add("ChartCount", typeof(int));
            object count = series.Compute("Max(ChartID)", "");
            foreach (DataRow dr in series.Rows)
                dr["ChartCount"] = count;
            ds.Tables.Add(series);
            ds.Tables.Add(Store.Rows(store.Tables["tblDashBoard_Btn"], "FKDashBoardID=" + id, "BtnSrNo"));
            return ds;
        }

        // Every dashboard, with PKID the id of its system-menu item.
        public DataSet wsGetDashBoard()
        {
            DataTable dt = Store.Load().Tables["tblDashBoard_Mas"].Copy();
            dt.Columns.Add("PKID", typeof(long), "PKDashBoardID");
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        public void wsSetSelectedDashBoard(long DashBoardID)
        {
            DataSet store = Store.Load();
            foreach (DataRow dr in store.Tables["tblDashBoard_Mas"].Rows)
                dr["IsSelected"] = (long)dr["PKDashBoardID"] == DashBoardID;
            Store.Save(store);
        }

        // The distinct value and display columns of a table, for a combo or a drop-down.
        public DataSet wsGetComboData(string TableName, string ValueField, string DisplayField)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(new DataView(Store.Load().Tables[TableName], "", ValueField, DataViewRowState.CurrentRows).ToTable(true, ValueField, DisplayField));
            return ds;
        }
    }
}
