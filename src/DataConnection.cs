/*
 * Static fields hold the school identity, connection settings and the shared SqlConnection that
 * the book issue form runs its queries through.
 */
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LIBRARYPANEL
{
    public static class DataConnection
	{
        public static int SchoolId;
        public static string SchoolName;
        public static string connstring;
         public static string Server;
        public static string Database;
        public static string User;
        public static string Password;
        public static SqlConnection cn;
	}
}
