/*
 * Maps one row of dbo.Stu_Registration for LINQ to SQL: a student's identity key, first and last
 * names and class. It also carries the student's Book_IssueRecieve loans, matched on Stu_Id, and a
 * foreign-key reference to the Class_Master row named by CLASS_Id. Setters raise PropertyChanging
 * before and PropertyChanged after a real change so a tracking DataContext can see it. The
 * Class_Master setter and the loan set's attach and detach callbacks keep both ends of each link
 * in step, and CLASS_Id may be set directly only while that reference is neither loaded nor
 * assigned.
 */
#pragma warning disable 1591

namespace LIBRARYPANEL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Stu_Registration")]
	public partial class Stu_Registration : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _STU_ID;
		
		private string _FNAME;
		
		private string _LNAME;
		
		private int _CLASS_Id;
		
		private EntitySet<Book_IssueRecieve> _Book_IssueRecieves;
		
		private EntityRef<Class_Master> _Class_Master;
		
		public Stu_Registration()
		{
			this._Book_IssueRecieves = new EntitySet<Book_IssueRecieve>(new Action<Book_IssueRecieve>(this.attach_Book_IssueRecieves), new Action<Book_IssueRecieve>(this.detach_Book_IssueRecieves));
			// A default EntityRef holds no loaded or assigned value, which is what lets CLASS_Id
			// be set directly on a new student.
			this._Class_Master = default(EntityRef<Class_Master>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STU_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int STU_ID
		{
			get
			{
				return this._STU_ID;
			}
			set
			{
				if ((this._STU_ID != value))
				{
					this.SendPropertyChanging();
					this._STU_ID = value;
					this.SendPropertyChanged("STU_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FNAME", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string FNAME
		{
			get
			{
				return this._FNAME;
			}
			set
			{
				if ((this._FNAME != value))
				{
					this.SendPropertyChanging();
					this._FNAME = value;
					this.SendPropertyChanged("FNAME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LNAME", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string LNAME
		{
			get
			{
				return this._LNAME;
			}
			set
			{
				if ((this._LNAME != value))
				{
					this.SendPropertyChanging();
					this._LNAME = value;
					this.SendPropertyChanged("LNAME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLASS_Id", DbType="Int NOT NULL")]
		public int CLASS_Id
		{
			get
			{
				return this._CLASS_Id;
			}
			set
			{
				if ((this._CLASS_Id != value))
				{
					// As for the loan's keys, the class can only be changed through Class_Master
					// once that reference is loaded or assigned.
					if (this._Class_Master.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CLASS_Id = value;
					this.SendPropertyChanged("CLASS_Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Stu_Registration_Book_IssueRecieve", Storage="_Book_IssueRecieves", ThisKey="STU_ID", OtherKey="Stu_Id")]
		public EntitySet<Book_IssueRecieve> Book_IssueRecieves
		{
			get
			{
				return this._Book_IssueRecieves;
			}
			set
			{
				// Assign replaces the set's contents, so each loan it adds is pointed at this
				// student through attach_Book_IssueRecieves.
				this._Book_IssueRecieves.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Class_Master_Stu_Registration", Storage="_Class_Master", ThisKey="CLASS_Id", OtherKey="Class_ID", IsForeignKey=true)]
		public Class_Master Class_Master
		{
			get
			{
				return this._Class_Master.Entity;
			}
			set
			{
				Class_Master previousValue = this._Class_Master.Entity;
				// The second test lets the first assignment through even when it matches the
				// current value, so setting null on a new student still marks the reference
				// assigned and sets CLASS_Id to 0.
				if (((previousValue != value) 
							|| (this._Class_Master.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this student leaves the old class's
						// list, so a call back into this setter during that removal finds no
						// previous class to remove again.
						this._Class_Master.Entity = null;
						previousValue.Stu_Registrations.Remove(this);
					}
					this._Class_Master.Entity = value;
					if ((value != null))
					{
						value.Stu_Registrations.Add(this);
						// The key is written to the field, not through CLASS_Id, whose setter
						// would throw now that the reference is assigned; a class with Class_ID 2
						// makes CLASS_Id 2.
						this._CLASS_Id = value.Class_ID;
					}
					else
					{
						this._CLASS_Id = default(int);
					}
					this.SendPropertyChanged("Class_Master");
				}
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
		
		private void attach_Book_IssueRecieves(Book_IssueRecieve entity)
		{
			this.SendPropertyChanging();
			entity.Stu_Registration = this;
		}
		
		private void detach_Book_IssueRecieves(Book_IssueRecieve entity)
		{
			this.SendPropertyChanging();
			entity.Stu_Registration = null;
		}
	}
}
#pragma warning restore 1591
