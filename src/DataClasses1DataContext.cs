#pragma warning disable 1591

namespace LIBRARYPANEL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	public partial class DataClasses1DataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		/// <summary>
		/// Starts on DataConnection's connection string, which Program fills before any form is
		/// made; FrmBook_Issue's Load sets it again from DataConnection.cn.
		/// </summary>
		public DataClasses1DataContext() : 
				base(DataConnection.connstring, mappingSource)
		{
		}
		
		public System.Data.Linq.Table<Book_Registration> Book_Registrations
		{
			get
			{
				return this.GetTable<Book_Registration>();
			}
		}
		
		public System.Data.Linq.Table<Book_IssueRecieve> Book_IssueRecieves
		{
			get
			{
				return this.GetTable<Book_IssueRecieve>();
			}
		}
	}
}
#pragma warning restore 1591
