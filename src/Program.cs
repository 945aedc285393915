/*
 * Reads the database settings from App.config into DataConnection, then runs FrmBook_Issue as the
 * main window; Connect has to come first because the data context and the form read
 * DataConnection.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LIBRARYPANEL
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Connect();
            Application.EnableVisualStyles();
            Application.Run(new FrmBook_Issue());
        }

        /// <summary>
        /// Fills DataConnection from App.config's appSettings and creates the shared connection.
        /// </summary>
        internal static void Connect()
        {
            NameValueCollection settings = ConfigurationManager.AppSettings;
            DataConnection.Server = settings["Server"];
            DataConnection.Database = settings["Database"];
            DataConnection.User = settings["User"];
            DataConnection.Password = settings["Password"];
            // int.Parse throws when SchoolId is missing or not a number, so the program stops
            // before any window opens.
            DataConnection.SchoolId = int.Parse(settings["SchoolId"]);
            DataConnection.connstring = "Data Source=" + DataConnection.Server + ";Initial Catalog=" + DataConnection.Database + ";User ID=" + DataConnection.User + ";Password=" + DataConnection.Password;
            DataConnection.cn = new SqlConnection(DataConnection.connstring);
        }
    }
}
