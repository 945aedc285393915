/*
 * Maps one row of the dbo.Book_IssueRecieve table to an object for LINQ to SQL, with scalar
 * columns and two foreign-key links, one to a Book_Registration and one to a Stu_Registration.
 * Each scalar setter runs the same sequence: skip when the value is unchanged, call the partial
 * Changing hook, raise PropertyChanging, write the field, raise PropertyChanged, then call the
 * partial Changed hook. The two association setters keep the link, the parent's Book_IssueRecieves
 * collection and the raw key field in step. Once a link is loaded or assigned, the matching key
 * can no longer be set directly.
 */
#pragma warning disable 1591

namespace LIBRARYPANEL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Book_IssueRecieve")]
	public partial class Book_IssueRecieve : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// raise, so listeners learn only that some property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The database assigns this identity primary key, and AutoSync.OnInsert reads it back
		/// after an insert, so it normally comes from loading or inserting rather than from user
		/// code.
		/// </summary>
		private int _IR_ID;
		
		private string _Issue_Id;
		
		private int _Stu_Id;
		
		private int _Book_Id;
		
		private System.DateTime _Issue_Date;
		
		private System.DateTime _Return_Date;
		
		private System.DateTime _Recieve_Date;
		
		private int _Status;
		
		private int _Sc_id;

        /// <summary>
        /// Holds the related book row, which is either loaded or assigned; the default value means
        /// nothing has been loaded or assigned yet.
        /// </summary>
        private EntityRef<Book_Registration> _Book_Registration;
        
		private EntityRef<Stu_Registration> _Stu_Registration;


                #region Extensibility Method Definitions
		/// <summary>
		/// These hooks have no body here, so unless another part of the partial class implements
		/// them, calls to them do nothing.
		/// </summary>
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void OnIR_IDChanging(int value);
		partial void OnIR_IDChanged();
		partial void OnIssue_IdChanging(string value);
		partial void OnIssue_IdChanged();
		partial void OnStu_IdChanging(int value);
		partial void OnStu_IdChanged();
		partial void OnBook_IdChanging(int value);
		partial void OnBook_IdChanged();
		partial void OnIssue_DateChanging(System.DateTime value);
		partial void OnIssue_DateChanged();
		partial void OnReturn_DateChanging(System.DateTime value);
		partial void OnReturn_DateChanged();
		partial void OnRecieve_DateChanging(System.DateTime value);
		partial void OnRecieve_DateChanged();
		partial void OnStatusChanging(int value);
		partial void OnStatusChanged();
		partial void OnSc_idChanging(int value);
		partial void OnSc_idChanged();
		#endregion
		
		public Book_IssueRecieve()
		{
			this._Book_Registration = default(EntityRef<Book_Registration>);
			this._Stu_Registration = default(EntityRef<Stu_Registration>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IR_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IR_ID
		{
			get
			{
				return this._IR_ID;
			}
			set
			{
				// Assigning the current value raises no events and calls no hooks, so the change
				// tracker sees no change.
				if ((this._IR_ID != value))
				{
					this.OnIR_IDChanging(value);
					// PropertyChanging is raised before the field is written, so a listener can
					// still read the old value.
					this.SendPropertyChanging();
					this._IR_ID = value;
					this.SendPropertyChanged("IR_ID");
					this.OnIR_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Issue_Id", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Issue_Id
		{
			get
			{
				return this._Issue_Id;
			}
			set
			{
				// String != compares contents, so assigning an equal string held in another
				// instance is still treated as no change.
				if ((this._Issue_Id != value))
				{
					this.OnIssue_IdChanging(value);
					this.SendPropertyChanging();
					this._Issue_Id = value;
					this.SendPropertyChanged("Issue_Id");
					this.OnIssue_IdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stu_Id", DbType="Int NOT NULL")]
		public int Stu_Id
		{
			get
			{
				return this._Stu_Id;
			}
			set
			{
				if ((this._Stu_Id != value))
				{
					// Once the student reference is loaded or assigned, the key can only change
					// through Stu_Registration. For example, a record loaded with its student
					// throws here on Stu_Id = 7, while Stu_Registration = otherStudent updates
					// _Stu_Id itself.
					if (this._Stu_Registration.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnStu_IdChanging(value);
					this.SendPropertyChanging();
					this._Stu_Id = value;
					this.SendPropertyChanged("Stu_Id");
					this.OnStu_IdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Book_Id", DbType="Int NOT NULL")]
		public int Book_Id
		{
			get
			{
				return this._Book_Id;
			}
			set
			{
				if ((this._Book_Id != value))
				{
					// Uses the same rule as Stu_Id: with the book reference loaded or assigned,
					// change the book through Book_Registration instead.
					if (this._Book_Registration.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnBook_IdChanging(value);
					this.SendPropertyChanging();
					this._Book_Id = value;
					this.SendPropertyChanged("Book_Id");
					this.OnBook_IdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Issue_Date", DbType="DateTime NOT NULL")]
		public System.DateTime Issue_Date
		{
			get
			{
				return this._Issue_Date;
			}
			set
			{
				if ((this._Issue_Date != value))
				{
					this.OnIssue_DateChanging(value);
					this.SendPropertyChanging();
					this._Issue_Date = value;
					this.SendPropertyChanged("Issue_Date");
					this.OnIssue_DateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Return_Date", DbType="DateTime NOT NULL")]
		public System.DateTime Return_Date
		{
			get
			{
				return this._Return_Date;
			}
			set
			{
				if ((this._Return_Date != value))
				{
					this.OnReturn_DateChanging(value);
					this.SendPropertyChanging();
					this._Return_Date = value;
					this.SendPropertyChanged("Return_Date");
					this.OnReturn_DateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Recieve_Date", DbType="DateTime NOT NULL")]
		public System.DateTime Recieve_Date
		{
			get
			{
				return this._Recieve_Date;
			}
			set
			{
				if ((this._Recieve_Date != value))
				{
					this.OnRecieve_DateChanging(value);
					this.SendPropertyChanging();
					this._Recieve_Date = value;
					this.SendPropertyChanged("Recieve_Date");
					this.OnRecieve_DateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="Int NOT NULL")]
		public int Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.OnStatusChanging(value);
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
					this.OnStatusChanged();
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Book_Registration_Book_IssueRecieve", Storage="_Book_Registration", ThisKey="Book_Id", OtherKey="BOOK_ID", IsForeignKey=true)]
        public Book_Registration Book_Registration
		{
			get
			{
				return this._Book_Registration.Entity;
			}
			set
			{
                Book_Registration previousValue = this._Book_Registration.Entity;
				// The body also runs when the reference was never loaded or assigned, so even a
				// first assignment of null marks it as assigned and resets the key.
				if (((previousValue != value) 
							|| (this._Book_Registration.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Entity is cleared before the record is removed from the old book's
					// collection. If that Remove calls back into this setter with null, the guard
					// then sees null == null and stops.
					if ((previousValue != null))
					{
						this._Book_Registration.Entity = null;
						previousValue.Book_IssueRecieves.Remove(this);
					}
					this._Book_Registration.Entity = value;
					if ((value != null))
					{
                        // The key is written to the field, not through Book_Id, because that
                        // setter would throw now that the reference is assigned. For example, a
                        // book with BOOK_ID 12 leaves _Book_Id at 12, and only "Book_Registration"
                        // is reported as changed.
                        value.Book_IssueRecieves.Add(this);
						this._Book_Id = value.BOOK_ID;
					}
					else
					{
						// Clearing the link resets the key to 0.
						this._Book_Id = default(int);
					}
					this.SendPropertyChanged("Book_Registration");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Stu_Registration_Book_IssueRecieve", Storage="_Stu_Registration", ThisKey="Stu_Id", OtherKey="STU_ID", IsForeignKey=true)]
		public Stu_Registration Stu_Registration
		{
			get
			{
				return this._Stu_Registration.Entity;
			}
			set
			{
				// Runs the same steps as Book_Registration, using the student's Book_IssueRecieves
				// collection and its STU_ID key.
				Stu_Registration previousValue = this._Stu_Registration.Entity;
				if (((previousValue != value) 
							|| (this._Stu_Registration.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Stu_Registration.Entity = null;
						previousValue.Book_IssueRecieves.Remove(this);
					}
					this._Stu_Registration.Entity = value;
					if ((value != null))
					{
                        value.Book_IssueRecieves.Add(this);
						this._Stu_Id = value.STU_ID;
					}
					else
					{
						this._Stu_Id = default(int);
					}
					this.SendPropertyChanged("Stu_Registration");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// When nothing is subscribed, the method returns without raising anything.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new argument object is built for each call because each one carries the
				// property name, unlike the shared changing args.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
