/*
 * Starts the application. It fills the shared system settings from the appSettings keys
 * CurrFRDate, CurrTODate (both parsed with the invariant culture), DateFormat and UserID, then
 * runs the DashBoard form. A missing or unparsable key throws before any window opens.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Windows.Forms;
using SystemClass;

namespace Trekker07
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            General.objSystemDef = new SystemDef
            {
                CurrFRDate = DateTime.Parse(ConfigurationManager.AppSettings["CurrFRDate"], CultureInfo.InvariantCulture),
                CurrTODate = DateTime.Parse(ConfigurationManager.AppSettings["CurrTODate"], CultureInfo.InvariantCulture),
                DateFormat = ConfigurationManager.AppSettings["DateFormat"],
                UserID = long.Parse(ConfigurationManager.AppSettings["UserID"])
            };
            Application.Run(new Dashboard.DashBoard());
        }
    }
}
