/*
 * Maps a dbo.Class_Master row, holding a class, a section and an Sc_id, to an object for LINQ to
 * SQL, along with the collection of Stu_Registration rows that point to it. Scalar setters skip
 * unchanged values and wrap each write in the partial hooks and the
 * PropertyChanging/PropertyChanged events. The constructor gives the collection two callbacks, so
 * adding a student sets that student's Class_Master to this object and removing one sets it to
 * null.
 */
#pragma warning disable 1591

namespace LIBRARYPANEL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Class_Master")]
	public partial class Class_Master : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Class_ID;
		
		private string _CLASS;
		
		private string _SECTION;
		
		private int _Sc_id;
		
		/// <summary>
		/// Holds the Stu_Registration rows whose CLASS_Id matches this Class_ID, per the
		/// association on Stu_Registrations.
		/// </summary>
		private EntitySet<Stu_Registration> _Stu_Registrations;
		
		#region Extensibility Method Definitions
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void OnClass_IDChanging(int value);
		partial void OnClass_IDChanged();
		partial void OnCLASSChanging(string value);
		partial void OnCLASSChanged();
		partial void OnSECTIONChanging(string value);
		partial void OnSECTIONChanged();
		partial void OnSc_idChanging(int value);
		partial void OnSc_idChanged();
		#endregion
		
		public Class_Master()
		{
			// The EntitySet calls attach_Stu_Registrations for each item added and
			// detach_Stu_Registrations for each item removed, which keeps each student's
			// back-reference in step with this collection.
			this._Stu_Registrations = new EntitySet<Stu_Registration>(new Action<Stu_Registration>(this.attach_Stu_Registrations), new Action<Stu_Registration>(this.detach_Stu_Registrations));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Class_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Class_ID
		{
			get
			{
				return this._Class_ID;
			}
			set
			{
				// An unchanged value raises nothing, so assigning the same ID does not mark the
				// object as modified.
				if ((this._Class_ID != value))
				{
					this.OnClass_IDChanging(value);
					this.SendPropertyChanging();
					this._Class_ID = value;
					this.SendPropertyChanged("Class_ID");
					this.OnClass_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLASS", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string CLASS
		{
			get
			{
				return this._CLASS;
			}
			set
			{
				if ((this._CLASS != value))
				{
					this.OnCLASSChanging(value);
					this.SendPropertyChanging();
					this._CLASS = value;
					this.SendPropertyChanged("CLASS");
					this.OnCLASSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SECTION", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string SECTION
		{
			get
			{
				return this._SECTION;
			}
			set
			{
				if ((this._SECTION != value))
				{
					this.OnSECTIONChanging(value);
					this.SendPropertyChanging();
					this._SECTION = value;
					this.SendPropertyChanged("SECTION");
					this.OnSECTIONChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sc_id", DbType="Int NOT NULL")]
		public int Sc_id
		{
			get
			{
				return this._Sc_id;
			}
			set
			{
				if ((this._Sc_id != value))
				{
					this.OnSc_idChanging(value);
					this.SendPropertyChanging();
					this._Sc_id = value;
					this.SendPropertyChanged("Sc_id");
					this.OnSc_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Class_Master_Stu_Registration", Storage="_Stu_Registrations", ThisKey="Class_ID", OtherKey="CLASS_Id")]
		public EntitySet<Stu_Registration> Stu_Registrations
		{
			get
			{
				return this._Stu_Registrations;
			}
			set
			{
				// Assign replaces the set's contents but keeps the same EntitySet instance, so the
				// attach and detach callbacks still run for the items involved.
				this._Stu_Registrations.Assign(value);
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
		
		/// <summary>
		/// PropertyChanging is raised on this object first, and then the student is pointed at this
		/// class, so the student's Class_Master matches membership in this set.
		/// </summary>
		private void attach_Stu_Registrations(Stu_Registration entity)
		{
			this.SendPropertyChanging();
			entity.Class_Master = this;
		}
		
		/// <summary>
		/// Runs the same steps as attach, except the student's Class_Master is set to null.
		/// </summary>
		private void detach_Stu_Registrations(Stu_Registration entity)
		{
			this.SendPropertyChanging();
			entity.Class_Master = null;
		}
	}
}
#pragma warning restore 1591
