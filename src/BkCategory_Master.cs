/*
 * Maps one row of dbo.BkCategory_Master for LINQ to SQL: a category's identity key, its name and
 * the Book_Registration rows whose BK_CATID matches it. Each setter raises PropertyChanging before
 * storing a new value and PropertyChanged after it, which lets a DataContext tracking this object
 * record it as changed. Books added to or removed from the set are linked to or unlinked from this
 * category by the attach and detach callbacks.
 */
#pragma warning disable 1591

namespace LIBRARYPANEL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BkCategory_Master")]
	public partial class BkCategory_Master : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _BK_CATID;
		
		private string _BK_CATNAME;
		
		private EntitySet<Book_Registration> _Book_Registrations;
		
		public BkCategory_Master()
		{
			this._Book_Registrations = new EntitySet<Book_Registration>(new Action<Book_Registration>(this.attach_Book_Registrations), new Action<Book_Registration>(this.detach_Book_Registrations));
		}
		
		/// <summary>
		/// The database assigns this key on insert, and AutoSync.OnInsert copies it back after
		/// SubmitChanges, so a new category reads 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BK_CATID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int BK_CATID
		{
			get
			{
				return this._BK_CATID;
			}
			set
			{
				// Assigning the value already held raises no events, so the object is not marked
				// changed.
				if ((this._BK_CATID != value))
				{
					this.SendPropertyChanging();
					this._BK_CATID = value;
					this.SendPropertyChanged("BK_CATID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BK_CATNAME", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string BK_CATNAME
		{
			get
			{
				return this._BK_CATNAME;
			}
			set
			{
				if ((this._BK_CATNAME != value))
				{
					this.SendPropertyChanging();
					this._BK_CATNAME = value;
					this.SendPropertyChanged("BK_CATNAME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="BkCategory_Master_Book_Registration", Storage="_Book_Registrations", ThisKey="BK_CATID", OtherKey="BK_CATID")]
		public EntitySet<Book_Registration> Book_Registrations
		{
			get
			{
				return this._Book_Registrations;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set itself, so
				// the attach and detach callbacks wired in the constructor keep running.
				this._Book_Registrations.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_Book_Registrations(Book_Registration entity)
		{
			this.SendPropertyChanging();
			entity.BkCategory_Master = this;
		}
		
		private void detach_Book_Registrations(Book_Registration entity)
		{
			this.SendPropertyChanging();
			entity.BkCategory_Master = null;
		}
	}
}
#pragma warning restore 1591
