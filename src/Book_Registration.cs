namespace LIBRARYPANEL
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Table(Name="dbo.Book_Registration")]
    public class Book_Registration : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared empty-named argument serves every PropertyChanging raise, so listeners learn
        /// only that the book is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        private string _AUTHER_NAME;
        private string _BOOK_NAME;
        private Binary _BOOK_IMAGE;
        private int _BOOK_ID;
        /// <summary>
        /// Nullable because a book may have no category; clearing BkCategory_Master sets it to
        /// null.
        /// </summary>
        private Nullable<int> _BK_CATID;
        private string _ISBN;
        private Nullable<DateTime> _PUBLISHER_YEAR;
        private string _PUBLISHER;
        private string _RACK_NO;
        private int _Sc_id;
        private int _STATUS;
        private EntitySet<Book_IssueRecieve> _Book_IssueRecieves;
        private EntityRef<BkCategory_Master> _BkCategory_Master;

        public Book_Registration()
        {
            this._Book_IssueRecieves = new EntitySet<Book_IssueRecieve>(new Action<Book_IssueRecieve>(this.attach_Book_IssueRecieves), new Action<Book_IssueRecieve>(this.detach_Book_IssueRecieves));
            // Starts with no loaded or assigned value, which is what lets BK_CATID be set directly
            // until the category itself is touched.
            this._BkCategory_Master = new EntityRef<BkCategory_Master>();
        }

        /// <summary>
        /// Given by the database on insert and read back through AutoSync, so a new book holds 0
        /// until submit.
        /// </summary>
        [Column(Storage="_BOOK_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int BOOK_ID
        {
            get
            {
                return this._BOOK_ID;
            }
            set
            {
                if (this._BOOK_ID != value)
                {
                    this.SendPropertyChanging();
                    this._BOOK_ID = value;
                    this.SendPropertyChanged("BOOK_ID");
                }
            }
        }

        [Column(Storage="_ISBN", DbType="VarChar(16) NOT NULL", CanBeNull=false)]
        public string ISBN
        {
            get
            {
                return this._ISBN;
            }
            set
            {
                if (this._ISBN != value)
                {
                    this.SendPropertyChanging();
                    this._ISBN = value;
                    this.SendPropertyChanged("ISBN");
                }
            }
        }

        [Column(Storage="_RACK_NO", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
        public string RACK_NO
        {
            get
            {
                return this._RACK_NO;
            }
            set
            {
                if (this._RACK_NO != value)
                {
                    this.SendPropertyChanging();
                    this._RACK_NO = value;
                    this.SendPropertyChanged("RACK_NO");
                }
            }
        }

        [Column(Storage="_BOOK_NAME", DbType="VarChar(150) NOT NULL", CanBeNull=false)]
        public string BOOK_NAME
        {
            get
            {
                return this._BOOK_NAME;
            }
            set
            {
                if (this._BOOK_NAME != value)
                {
                    this.SendPropertyChanging();
                    this._BOOK_NAME = value;
                    this.SendPropertyChanged("BOOK_NAME");
                }
            }
        }

        [Column(Storage="_AUTHER_NAME", DbType="VarChar(50)")]
        public string AUTHER_NAME
        {
            get
            {
                return this._AUTHER_NAME;
            }
            set
            {
                if (this._AUTHER_NAME != value)
                {
                    this.SendPropertyChanging();
                    this._AUTHER_NAME = value;
                    this.SendPropertyChanged("AUTHER_NAME");
                }
            }
        }

        [Column(Storage="_PUBLISHER", DbType="VarChar(200)")]
        public string PUBLISHER
        {
            get
            {
                return this._PUBLISHER;
            }
            set
            {
                if (this._PUBLISHER != value)
                {
                    this.SendPropertyChanging();
                    this._PUBLISHER = value;
                    this.SendPropertyChanged("PUBLISHER");
                }
            }
        }

        [Column(Storage="_BK_CATID", DbType="Int")]
        public Nullable<int> BK_CATID
        {
            get
            {
                return this._BK_CATID;
            }
            set
            {
                if (this._BK_CATID != value)
                {
                    // Once the category reference is loaded or assigned, the key follows it and
                    // can only change through BkCategory_Master; setting it here throws.
                    if (this._BkCategory_Master.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._BK_CATID = value;
                    this.SendPropertyChanged("BK_CATID");
                }
            }
        }

        [Column(Storage="_PUBLISHER_YEAR", DbType="DateTime")]
        public Nullable<DateTime> PUBLISHER_YEAR
        {
            get
            {
                return this._PUBLISHER_YEAR;
            }
            set
            {
                if (this._PUBLISHER_YEAR != value)
                {
                    this.SendPropertyChanging();
                    this._PUBLISHER_YEAR = value;
                    this.SendPropertyChanged("PUBLISHER_YEAR");
                }
            }
        }

        [Column(Storage="_STATUS", DbType="Int NOT NULL")]
        public int STATUS
        {
            get
            {
                return this._STATUS;
            }
            set
            {
                if (this._STATUS != value)
                {
                    this.SendPropertyChanging();
                    this._STATUS = value;
                    this.SendPropertyChanged("STATUS");
                }
            }
        }

        /// <summary>
        /// Left out of the optimistic concurrency check on update, since image columns cannot be
        /// compared in a WHERE clause.
        /// </summary>
        [Column(Storage="_BOOK_IMAGE", DbType="Image", UpdateCheck=UpdateCheck.Never)]
        public Binary BOOK_IMAGE
        {
            get
            {
                return this._BOOK_IMAGE;
            }
            set
            {
                if (this._BOOK_IMAGE != value)
                {
                    this.SendPropertyChanging();
                    this._BOOK_IMAGE = value;
                    this.SendPropertyChanged("BOOK_IMAGE");
                }
            }
        }

        [Column(Storage="_Sc_id", DbType="Int NOT NULL")]
        public int Sc_id
        {
            get
            {
                return this._Sc_id;
            }
            set
            {
                if (this._Sc_id != value)
                {
                    this.SendPropertyChanging();
                    this._Sc_id = value;
                    this.SendPropertyChanged("Sc_id");
                }
            }
        }

        /// <summary>
        /// Loans whose Book_Id equals this BOOK_ID. Setting the property replaces the set's
        /// contents through the attach and detach callbacks.
        /// </summary>
        [Association(Name="Book_Registration_Book_IssueRecieve", Storage="_Book_IssueRecieves", ThisKey="BOOK_ID", OtherKey="Book_Id")]
        public EntitySet<Book_IssueRecieve> Book_IssueRecieves
        {
            get
            {
                return this._Book_IssueRecieves;
            }
            set
            {
                this._Book_IssueRecieves.Assign(value);
            }
        }

        [Association(Name="BkCategory_Master_Book_Registration", Storage="_BkCategory_Master", ThisKey="BK_CATID", OtherKey="BK_CATID", IsForeignKey=true)]
        public BkCategory_Master BkCategory_Master
        {
            get
            {
                return this._BkCategory_Master.Entity;
            }
            set
            {
                BkCategory_Master entity = this._BkCategory_Master.Entity;
                // Also runs when the value is unchanged but nothing was loaded or assigned yet. On
                // a new book with BK_CATID 3, assigning null still marks the reference assigned
                // and sets BK_CATID to null.
                if ((entity != value) || !this._BkCategory_Master.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (entity != null)
                    {
                        // The reference is cleared before leaving the old category's set, so the
                        // detach callback's own assignment of null finds nothing to change and
                        // does not come back through here.
                        this._BkCategory_Master.Entity = null;
                        entity.Book_Registrations.Remove(this);
                    }
                    // Assigned before joining the new set for the same reason: the attach callback
                    // then assigns a value already held.
                    this._BkCategory_Master.Entity = value;
                    if (value != null)
                    {
                        value.Book_Registrations.Add(this);
                        // Written to the field, not the property, because the BK_CATID setter
                        // throws once the reference is assigned. A new category whose key is not
                        // yet set gives 0 here.
                        this._BK_CATID = value.BK_CATID;
                    }
                    else
                    {
                        this._BK_CATID = null;
                    }
                    this.SendPropertyChanged("BkCategory_Master");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        private void attach_Book_IssueRecieves(Book_IssueRecieve entity)
        {
            // Raised before the loan is pointed back at this book, so this book too is marked as
            // changing.
            this.SendPropertyChanging();
            entity.Book_Registration = this;
        }

        private void detach_Book_IssueRecieves(Book_IssueRecieve entity)
        {
            this.SendPropertyChanging();
            entity.Book_Registration = null;
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
    }
}
