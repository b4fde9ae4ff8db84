/*
 * Maps the CCYPAPP database for LINQ to SQL. CCYPAPPDataContext connects through a configured
 * connection string and exposes one Table<T> per mapped type, and each entity class binds its
 * backing fields to columns through Table and Column attributes. Queries built on those tables run
 * when enumerated, and the context tracks the keyed objects it returns so SubmitChanges can write
 * their edits. Every entity setter follows one order: return if the value is unchanged, raise
 * PropertyChanging, store, raise PropertyChanged. Review, ReviewStat, SearchList and ReportLog
 * each key on a database-generated ID; Business declares no key.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace WelmeTra
{
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name = "CCYPAPP")]
    public class CCYPAPPDataContext : System.Data.Linq.DataContext
    {
        /// <summary>
        /// Static, so all CCYPAPPDataContext instances share one AttributeMappingSource, which
        /// builds the model from the Table and Column attributes once and reuses it instead of
        /// every new context reading the attributes again.
        /// </summary>
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// Reads the CCYPAPPConnectionString entry from the application configuration. If that
        /// entry is missing, the indexer yields null and reading ConnectionString throws
        /// NullReferenceException, so the failure shows at construction, not at the first query.
        /// Each instance has its own connection and its own set of tracked objects, so an entity
        /// loaded by one context is unknown to another.
        /// </summary>
        public CCYPAPPDataContext() :
                base(global::System.Configuration.ConfigurationManager.ConnectionStrings["CCYPAPPConnectionString"].ConnectionString, mappingSource)
        {
        }

        /// <summary>
        /// GetTable hands back the context's table for the mapped type; composing Where or Select
        /// on it sends nothing to the database until the result is enumerated or materialized, for
        /// example by ToList.
        /// </summary>
        public System.Data.Linq.Table<Image> Images
        {
            get
            {
                return this.GetTable<Image>();
            }
        }

        /// <summary>
        /// A query like Reviews.Where(r =&gt; r.BranchID == 5).ToList() becomes one SELECT on
        /// dbo.Reviews, with the filter applied in SQL.
        /// </summary>
        public System.Data.Linq.Table<Review> Reviews
        {
            get
            {
                return this.GetTable<Review>();
            }
        }

        /// <summary>
        /// No association joins ReviewStats to Reviews in these mappings, so the context itself
        /// does nothing to a ReviewStat row when a Review is saved.
        /// </summary>
        public System.Data.Linq.Table<ReviewStat> ReviewStats
        {
            get
            {
                return this.GetTable<ReviewStat>();
            }
        }

        /// <summary>
        /// Objects read from Businesses are not tracked because the type has no key column: edits
        /// to them are never written by SubmitChanges, and InsertOnSubmit on this table throws
        /// InvalidOperationException.
        /// </summary>
        public System.Data.Linq.Table<Business> Businesses
        {
            get
            {
                return this.GetTable<Business>();
            }
        }

        /// <summary>
        /// A SearchList passed to InsertOnSubmit is written on the next SubmitChanges, which also
        /// fills its ID from the identity column.
        /// </summary>
        public System.Data.Linq.Table<SearchList> SearchLists
        {
            get
            {
                return this.GetTable<SearchList>();
            }
        }

        /// <summary>
        /// Reports are filtered through the lower-case branchID property, for example
        /// ReportLogs.Where(r =&gt; r.branchID == 9).
        /// </summary>
        public System.Data.Linq.Table<ReportLog> ReportLogs
        {
            get
            {
                return this.GetTable<ReportLog>();
            }
        }
    }

    /// <summary>
    /// One user's review of one branch: three scores and their weighted average.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Reviews")]
    public class Review : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// The Column attributes name these fields through Storage, so when LINQ to SQL loads a row
        /// it writes the fields directly and no setter or event runs; the setters and their events
        /// fire only when code assigns a property.
        /// </summary>
        private int _ID;
        private int _UserID;
        /// <summary>
        /// Nullable to match the nullable Int columns: a NULL BranchID or ListID reads back as
        /// null, not 0.
        /// </summary>
        private System.Nullable<int> _BranchID;
        private System.Nullable<int> _ListID;
        /// <summary>
        /// Not nullable because the column is NOT NULL. An unset PublishTime stays
        /// DateTime.MinValue, which lies below the range SQL Server's datetime type accepts, so it
        /// must be set before the row is inserted.
        /// </summary>
        private System.DateTime _PublishTime;
        private string _ReviewContent;
        /// <summary>
        /// Taste, Service and Amb hold whatever integers are assigned; the mapping puts no range on
        /// them, and each may be NULL.
        /// </summary>
        private System.Nullable<int> _Taste;
        private System.Nullable<int> _Service;
        private System.Nullable<int> _Amb;
        /// <summary>
        /// Avg is a separate stored column: assigning Taste, Service or Amb does not touch it, so
        /// code that changes a score has to set Avg as well for the row to stay consistent.
        /// </summary>
        private System.Nullable<double> _Avg;

        public Review()
        {
        }

        /// <summary>
        /// IsDbGenerated leaves ID out of the INSERT statement, and AutoSync.OnInsert copies the
        /// identity the database assigned back into ID after SubmitChanges; before that, a new
        /// Review reads ID 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Assigning the value already held returns here, so no event fires and the context
                // sees no change to write.
                if ((this._ID != value))
                {
                    // PropertyChanging has to come before the store: the context snapshots the
                    // object's original values on the first such event and compares against that
                    // snapshot to choose which columns to update.
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// A new Review whose UserID is never set inserts 0, since the column does not accept NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserID", DbType = "Int NOT NULL")]
        public int UserID
        {
            get
            {
                return this._UserID;
            }
            set
            {
                if ((this._UserID != value))
                {
                    this.SendPropertyChanging();
                    this._UserID = value;
                    this.SendPropertyChanged("UserID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchID", DbType = "Int")]
        public System.Nullable<int> BranchID
        {
            get
            {
                return this._BranchID;
            }
            set
            {
                // For nullable ints the comparison is lifted: null against null counts as equal
                // and returns early, while null against 5 counts as different and raises both
                // events.
                if ((this._BranchID != value))
                {
                    this.SendPropertyChanging();
                    this._BranchID = value;
                    this.SendPropertyChanged("BranchID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ListID", DbType = "Int")]
        public System.Nullable<int> ListID
        {
            get
            {
                return this._ListID;
            }
            set
            {
                if ((this._ListID != value))
                {
                    this.SendPropertyChanging();
                    this._ListID = value;
                    this.SendPropertyChanged("ListID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PublishTime", DbType = "DateTime NOT NULL")]
        public System.DateTime PublishTime
        {
            get
            {
                return this._PublishTime;
            }
            set
            {
                if ((this._PublishTime != value))
                {
                    this.SendPropertyChanging();
                    this._PublishTime = value;
                    this.SendPropertyChanged("PublishTime");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) places no fixed length limit on the review text in this mapping.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ReviewContent", DbType = "NVarChar(MAX)")]
        public string ReviewContent
        {
            get
            {
                return this._ReviewContent;
            }
            set
            {
                // For strings != compares content, so assigning an equal but separate string
                // instance raises no events.
                if ((this._ReviewContent != value))
                {
                    this.SendPropertyChanging();
                    this._ReviewContent = value;
                    this.SendPropertyChanged("ReviewContent");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Taste", DbType = "Int")]
        public System.Nullable<int> Taste
        {
            get
            {
                return this._Taste;
            }
            set
            {
                if ((this._Taste != value))
                {
                    this.SendPropertyChanging();
                    this._Taste = value;
                    this.SendPropertyChanged("Taste");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Service", DbType = "Int")]
        public System.Nullable<int> Service
        {
            get
            {
                return this._Service;
            }
            set
            {
                if ((this._Service != value))
                {
                    this.SendPropertyChanging();
                    this._Service = value;
                    this.SendPropertyChanged("Service");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Amb", DbType = "Int")]
        public System.Nullable<int> Amb
        {
            get
            {
                return this._Amb;
            }
            set
            {
                if ((this._Amb != value))
                {
                    this.SendPropertyChanging();
                    this._Amb = value;
                    this.SendPropertyChanged("Amb");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Avg", DbType = "Float")]
        public System.Nullable<double> Avg
        {
            get
            {
                return this._Avg;
            }
            set
            {
                // NaN never equals itself, so assigning double.NaN raises both events on every
                // call, even when Avg already holds NaN.
                if ((this._Avg != value))
                {
                    this.SendPropertyChanging();
                    this._Avg = value;
                    this.SendPropertyChanged("Avg");
                }
            }
        }

        /// <summary>
        /// A DataContext listens to PropertyChanging on the Review objects it tracks; other code
        /// may subscribe to either event as well.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes the shared empty-name args rather than the property name, so a PropertyChanging
        /// listener learns that the object is about to change but not which member.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds fresh args holding the property name on each call, so PropertyChanged listeners
        /// can tell, for example, "Taste" from "Avg".
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            // With no handler attached this does nothing, so an unsubscribed Review pays only the
            // null check.
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// One static instance, created with the type, is reused by every SendPropertyChanging call
        /// on every Review, so raising the event allocates nothing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }

    /// <summary>
    /// The review count and mean rating of one branch, recomputed from its reviews after each change.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.ReviewStats")]
    public class ReviewStat : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// ID is the only key; nothing in this mapping makes BranchID unique, so two ReviewStat
        /// rows for one branch would both load.
        /// </summary>
        private int _ID;
        private System.Nullable<int> _BranchID;
        /// <summary>
        /// ReviewCount and RateAVG are stored as written; this class does not derive them from
        /// Reviews, and a NULL in either reads back as null, not 0.
        /// </summary>
        private System.Nullable<int> _ReviewCount;
        private System.Nullable<double> _RateAVG;

        public ReviewStat()
        {
        }

        /// <summary>
        /// Same identity mapping as Review.ID: a fresh ReviewStat reads ID 0 until SubmitChanges
        /// inserts it and copies the generated value back.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchID", DbType = "Int")]
        public System.Nullable<int> BranchID
        {
            get
            {
                return this._BranchID;
            }
            set
            {
                // With BranchID 3 stored, assigning 3 again returns at once; assigning null counts
                // as a change, raises both events and writes NULL on the next submit.
                if ((this._BranchID != value))
                {
                    this.SendPropertyChanging();
                    this._BranchID = value;
                    this.SendPropertyChanged("BranchID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ReviewCount", DbType = "Int")]
        public System.Nullable<int> ReviewCount
        {
            get
            {
                return this._ReviewCount;
            }
            set
            {
                if ((this._ReviewCount != value))
                {
                    // Only a different ReviewCount reaches this point, so each such assignment
                    // raises PropertyChanging exactly once before the new count is stored.
                    this.SendPropertyChanging();
                    this._ReviewCount = value;
                    this.SendPropertyChanged("ReviewCount");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RateAVG", DbType = "Float")]
        public System.Nullable<double> RateAVG
        {
            get
            {
                return this._RateAVG;
            }
            set
            {
                // Float is SQL Server's double-precision type, so a RateAVG of 4.25 round-trips
                // through the database unchanged.
                if ((this._RateAVG != value))
                {
                    this.SendPropertyChanging();
                    this._RateAVG = value;
                    this.SendPropertyChanged("RateAVG");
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

        /// <summary>
        /// Called after the store, so a PropertyChanged handler reading RateAVG or ReviewCount
        /// already sees the new value.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Each entity class keeps its own static empty-name args instance; none is shared across
        /// classes.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }

    /// <summary>
    /// A listing's branch as the app shows it. It has no key, so it is read only.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Business")]
    public class Business : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// No field is marked as key, and every value-type field is nullable, so rows with NULL in
        /// any column load without error.
        /// </summary>
        private System.Nullable<int> _BranchID;
        private System.Nullable<int> _ListID;
        /// <summary>
        /// Both names come from NVarChar(80) columns, so a loaded name is at most 80 characters.
        /// </summary>
        private string _ChineseName;
        private string _EnglishName;
        private string _Street;
        private string _City;
        private string _State;
        private string _ZipCode;
        private string _Phone;
        private string _Fax;
        private string _Email;
        private string _Website;
        private string _OpenHour;
        private string _Tags;
        /// <summary>
        /// Latitude and Longitude load as nullable doubles, while DALNORIADetail holds strings, so
        /// copying one into the other needs a format and a rule for null.
        /// </summary>
        private System.Nullable<double> _Latitude;
        private System.Nullable<double> _Longitude;

        public Business()
        {
        }

        /// <summary>
        /// Without a key the context keeps no identity cache for Business, so two queries returning
        /// the same BranchID give two separate objects rather than one shared one.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchID", DbType = "Int")]
        public System.Nullable<int> BranchID
        {
            get
            {
                return this._BranchID;
            }
            set
            {
                if ((this._BranchID != value))
                {
                    this.SendPropertyChanging();
                    this._BranchID = value;
                    this.SendPropertyChanged("BranchID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ListID", DbType = "Int")]
        public System.Nullable<int> ListID
        {
            get
            {
                return this._ListID;
            }
            set
            {
                if ((this._ListID != value))
                {
                    this.SendPropertyChanging();
                    this._ListID = value;
                    this.SendPropertyChanged("ListID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ChineseName", DbType = "NVarChar(80)")]
        public string ChineseName
        {
            get
            {
                return this._ChineseName;
            }
            set
            {
                if ((this._ChineseName != value))
                {
                    this.SendPropertyChanging();
                    this._ChineseName = value;
                    this.SendPropertyChanged("ChineseName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EnglishName", DbType = "NVarChar(80)")]
        public string EnglishName
        {
            get
            {
                return this._EnglishName;
            }
            set
            {
                if ((this._EnglishName != value))
                {
                    this.SendPropertyChanging();
                    this._EnglishName = value;
                    this.SendPropertyChanged("EnglishName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Street", DbType = "NVarChar(50)")]
        public string Street
        {
            get
            {
                return this._Street;
            }
            set
            {
                if ((this._Street != value))
                {
                    this.SendPropertyChanging();
                    this._Street = value;
                    this.SendPropertyChanged("Street");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_City", DbType = "NVarChar(50)")]
        public string City
        {
            get
            {
                return this._City;
            }
            set
            {
                if ((this._City != value))
                {
                    this.SendPropertyChanging();
                    this._City = value;
                    this.SendPropertyChanged("City");
                }
            }
        }

        /// <summary>
        /// Column sizes bound the text: State up to 5 characters, ZipCode 10, Phone and Fax 14
        /// each.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_State", DbType = "NVarChar(5)")]
        public string State
        {
            get
            {
                return this._State;
            }
            set
            {
                if ((this._State != value))
                {
                    this.SendPropertyChanging();
                    this._State = value;
                    this.SendPropertyChanged("State");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ZipCode", DbType = "NVarChar(10)")]
        public string ZipCode
        {
            get
            {
                return this._ZipCode;
            }
            set
            {
                if ((this._ZipCode != value))
                {
                    this.SendPropertyChanging();
                    this._ZipCode = value;
                    this.SendPropertyChanged("ZipCode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Phone", DbType = "NVarChar(14)")]
        public string Phone
        {
            get
            {
                return this._Phone;
            }
            set
            {
                if ((this._Phone != value))
                {
                    this.SendPropertyChanging();
                    this._Phone = value;
                    this.SendPropertyChanged("Phone");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Fax", DbType = "NVarChar(14)")]
        public string Fax
        {
            get
            {
                return this._Fax;
            }
            set
            {
                if ((this._Fax != value))
                {
                    this.SendPropertyChanging();
                    this._Fax = value;
                    this.SendPropertyChanged("Fax");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Email", DbType = "NVarChar(100)")]
        public string Email
        {
            get
            {
                return this._Email;
            }
            set
            {
                if ((this._Email != value))
                {
                    this.SendPropertyChanging();
                    this._Email = value;
                    this.SendPropertyChanged("Email");
                }
            }
        }

        /// <summary>
        /// Spelled Website here but WebSite on DALNORIADetail, so name-based copying between the
        /// two must map this pair by hand.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Website", DbType = "NVarChar(100)")]
        public string Website
        {
            get
            {
                return this._Website;
            }
            set
            {
                if ((this._Website != value))
                {
                    this.SendPropertyChanging();
                    this._Website = value;
                    this.SendPropertyChanged("Website");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OpenHour", DbType = "NVarChar(100)")]
        public string OpenHour
        {
            get
            {
                return this._OpenHour;
            }
            set
            {
                if ((this._OpenHour != value))
                {
                    this.SendPropertyChanging();
                    this._OpenHour = value;
                    this.SendPropertyChanged("OpenHour");
                }
            }
        }

        /// <summary>
        /// Tags is one NVarChar(100) string; the mapping does not split it into separate values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tags", DbType = "NVarChar(100)")]
        public string Tags
        {
            get
            {
                return this._Tags;
            }
            set
            {
                if ((this._Tags != value))
                {
                    this.SendPropertyChanging();
                    this._Tags = value;
                    this.SendPropertyChanged("Tags");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Latitude", DbType = "Float")]
        public System.Nullable<double> Latitude
        {
            get
            {
                return this._Latitude;
            }
            set
            {
                if ((this._Latitude != value))
                {
                    this.SendPropertyChanging();
                    this._Latitude = value;
                    this.SendPropertyChanged("Latitude");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Longitude", DbType = "Float")]
        public System.Nullable<double> Longitude
        {
            get
            {
                return this._Longitude;
            }
            set
            {
                if ((this._Longitude != value))
                {
                    this.SendPropertyChanging();
                    this._Longitude = value;
                    this.SendPropertyChanged("Longitude");
                }
            }
        }

        /// <summary>
        /// These events still fire when code assigns a property, but since the context does not
        /// track Business objects, no change reaches the database through SubmitChanges.
        /// </summary>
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

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }

    /// <summary>
    /// One search as it was made, and whether it found nothing.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.SearchList")]
    public class SearchList : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// ID is the identity key; Name holds the search text up to 100 characters, and the other
        /// two columns accept NULL.
        /// </summary>
        private int _ID;
        private string _Name;
        private System.Nullable<System.DateTime> _SearchTime;
        /// <summary>
        /// Nullable Bit, so NoResult has three states: true, false, and null when the column is
        /// NULL.
        /// </summary>
        private System.Nullable<bool> _NoResult;

        public SearchList()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Name", DbType = "NVarChar(100)")]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if ((this._Name != value))
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Nullable, unlike Review.PublishTime, so a SearchList saved without a time stores NULL
        /// instead of DateTime.MinValue, and the insert does not depend on it being set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SearchTime", DbType = "DateTime")]
        public System.Nullable<System.DateTime> SearchTime
        {
            get
            {
                return this._SearchTime;
            }
            set
            {
                if ((this._SearchTime != value))
                {
                    this.SendPropertyChanging();
                    this._SearchTime = value;
                    this.SendPropertyChanged("SearchTime");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NoResult", DbType = "Bit")]
        public System.Nullable<bool> NoResult
        {
            get
            {
                return this._NoResult;
            }
            set
            {
                // Null against false counts as different, so moving NoResult from null to false
                // raises both events.
                if ((this._NoResult != value))
                {
                    this.SendPropertyChanging();
                    this._NoResult = value;
                    this.SendPropertyChanged("NoResult");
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

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }

    /// <summary>
    /// A user's report on a branch.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.ReportLog")]
    public class ReportLog : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// The Column attributes give no Name, so LINQ to SQL uses the member names as column
        /// names: branchID, mark and comment are the exact SQL column names, lower case included.
        /// </summary>
        private int _ID;
        private System.Nullable<int> _branchID;
        private string _mark;
        private string _comment;

        public ReportLog()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_branchID", DbType = "Int")]
        public System.Nullable<int> branchID
        {
            get
            {
                return this._branchID;
            }
            set
            {
                if ((this._branchID != value))
                {
                    this.SendPropertyChanging();
                    this._branchID = value;
                    // The event carries the name in the same lower case, so a listener checking
                    // for "BranchID" never matches it.
                    this.SendPropertyChanged("branchID");
                }
            }
        }

        /// <summary>
        /// mark is capped at 50 characters by its column, comment at 500.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_mark", DbType = "NVarChar(50)")]
        public string mark
        {
            get
            {
                return this._mark;
            }
            set
            {
                if ((this._mark != value))
                {
                    this.SendPropertyChanging();
                    this._mark = value;
                    this.SendPropertyChanged("mark");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_comment", DbType = "NVarChar(500)")]
        public string comment
        {
            get
            {
                return this._comment;
            }
            set
            {
                if ((this._comment != value))
                {
                    this.SendPropertyChanging();
                    this._comment = value;
                    this.SendPropertyChanged("comment");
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
                // Raised after the store, so a handler reading mark or comment sees the new text.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
