/*
 * Maps SQL tables onto LINQ to SQL entity classes and provides a data context that hands out typed
 * tables over one database. Each entity setter skips equal values; otherwise it raises
 * PropertyChanging, stores the field, then raises PropertyChanged, which is how the context's
 * change tracker learns what to write back on SubmitChanges. DALNORIA is the parent and
 * DALNORIABranch the child of a one-to-many association joined on ListID. The EntitySet callbacks
 * on the parent and the EntityRef setter on the child call each other so that the collection, the
 * child's reference and the child's ListID stay in agreement. Once a branch's parent is loaded or
 * assigned, its ListID is changed only by assigning a new parent.
 */
using Microsoft.AspNet.Identity.EntityFramework;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Mail;
using System.Web;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace WelmeTra
{
    /// <summary>
    /// Maps dbo.Images. It declares no associations, so BranchID, ListID and UserID are plain
    /// nullable integers. Nothing here loads or follows the rows they refer to, and nothing keeps
    /// them in step with other entities.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Images")]
    public class Image : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// The Storage names in the Column attributes refer to these fields by string. When LINQ to
        /// SQL fills an entity from a row, it writes these fields directly, bypassing the setters
        /// and their events. Renaming a field without also changing its Storage string breaks the
        /// mapping.
        /// </summary>
        private int _ID;
        private System.Nullable<int> _BranchID;
        private System.Nullable<int> _ListID;
        private System.Nullable<int> _UserID;
        private System.Nullable<System.DateTime> _PublishTime;
        private string _ImageName;

        /// <summary>
        /// LINQ to SQL needs a parameterless constructor to build Image objects from query results;
        /// the fields keep their defaults until a row is read.
        /// </summary>
        public Image()
        {
        }

        /// <summary>
        /// The database generates this identity value. AutoSync.OnInsert reads the value back after
        /// the row is inserted, so a new Image reports ID 0 until SubmitChanges has run.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Assigning the value the property already holds returns here without raising
                // either event, so the tracker does not record a change for it.
                if ((_ID != value))
                {
                    // PropertyChanging must fire before the field changes. The change tracker can
                    // then take its copy of the original values while they still hold the old
                    // state.
                    this.SendPropertyChanging();
                    this._ID = value;
                    // The string passed here has to match the property name exactly, or listeners
                    // bound to ID will not refresh.
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchID", DbType = "Int")]
        public System.Nullable<int> BranchID
        {
            get
            {
                return _BranchID;
            }
            set
            {
                // The comparison is the lifted != on int?. Null against null counts as equal, and
                // null against 3 counts as different. Clearing an already null BranchID therefore
                // raises no events.
                if ((_BranchID != value))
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
                return _ListID;
            }
            set
            {
                if ((_ListID != value))
                {
                    this.SendPropertyChanging();
                    this._ListID = value;
                    this.SendPropertyChanged("ListID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserID", DbType = "Int")]
        public System.Nullable<int> UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                if ((_UserID != value))
                {
                    this.SendPropertyChanging();
                    this._UserID = value;
                    this.SendPropertyChanged("UserID");
                }
            }
        }

        /// <summary>
        /// The column is a nullable DateTime, so null means no publish time is stored. The setter
        /// applies no range or time zone handling to the value it is given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PublishTime", DbType = "DateTime")]
        public System.Nullable<System.DateTime> PublishTime
        {
            get
            {
                return _PublishTime;
            }
            set
            {
                if ((_PublishTime != value))
                {
                    this.SendPropertyChanging();
                    this._PublishTime = value;
                    this.SendPropertyChanged("PublishTime");
                }
            }
        }

        /// <summary>
        /// VarChar(50) is a non-Unicode column. The setter does not check length or characters, so
        /// an oversized value is held in memory and only meets the column limit when changes are
        /// submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImageName", DbType = "VarChar(50)")]
        public string ImageName
        {
            get
            {
                return _ImageName;
            }
            set
            {
                // String != compares text, not references, so assigning an equal string from
                // another instance raises no events.
                if ((_ImageName != value))
                {
                    this.SendPropertyChanging();
                    this._ImageName = value;
                    this.SendPropertyChanged("ImageName");
                }
            }
        }

        /// <summary>
        /// The DataContext subscribes to this event for tracked entities, which is how it learns
        /// that a change is about to happen.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The args instance is shared and carries an empty property name, so a listener cannot
        /// tell which property is about to change. It learns only that the object is about to
        /// change.
        /// </summary>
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
                // A new args object is created for each change so that it carries the name of the
                // property that changed.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// This is created once for the class and reused by every SendPropertyChanging call, since
        /// it carries no per-call data.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
    /// <summary>
    /// The static db property builds a fresh context on each read. Two reads of db therefore give
    /// two contexts with separate change tracking. Entities loaded through one instance have to be
    /// changed and submitted through that same instance. Each instance is a DataContext and so is
    /// disposable by whoever reads it.
    /// </summary>
    public class CCYPAPPDBM
    {
        public static CCYPAPPDataContext db
        {
            get { return new CCYPAPPDataContext(); }
        }

        /// <summary>
        /// The class keeps no instance state; its only member is the static db property.
        /// </summary>
        public CCYPAPPDBM()
        {
        }



    }
    /// <summary>
    /// The Database attribute supplies the database name for the attribute mapping. Tables are
    /// reached through GetTable, which maps each entity type by the attributes on its class.
    /// </summary>
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name = "ZENMEMEX")]
    public class CCYPDBDataContext : System.Data.Linq.DataContext
    {
        /// <summary>
        /// One AttributeMappingSource is shared by the constructors that do not take their own. The
        /// mapping model built by reflecting over the entity attributes is then reused across
        /// context instances rather than rebuilt each time.
        /// </summary>
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
        /// <summary>
        /// This reads the entry named ZENMEMEXConnectionString at each construction. If that entry
        /// is missing, the indexer returns null and this throws NullReferenceException before the
        /// context exists.
        /// </summary>
        public CCYPDBDataContext() :
                base(global::System.Configuration.ConfigurationManager.ConnectionStrings["ZENMEMEXConnectionString"].ConnectionString, mappingSource)
        {
        }

        /// <summary>
        /// This uses the given connection string or database file path directly and skips the
        /// configuration lookup.
        /// </summary>
        public CCYPDBDataContext(string connection) :
                base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Queries run over the supplied connection object instead of one built from a string.
        /// </summary>
        public CCYPDBDataContext(System.Data.IDbConnection connection) :
                base(connection, mappingSource)
        {
        }

        /// <summary>
        /// The parameter named mappingSource hides the static field, so this overload passes the
        /// caller's mapping rather than the shared attribute one. Any other MappingSource changes
        /// how all the tables below are mapped.
        /// </summary>
        public CCYPDBDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) :
                base(connection, mappingSource)
        {
        }

        /// <summary>
        /// As in the previous overload, the caller's mapping source replaces the shared static one,
        /// here together with an existing connection.
        /// </summary>
        public CCYPDBDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) :
                base(connection, mappingSource)
        {
        }

        /// <summary>
        /// GetTable returns the context's table for the type. Queries composed on it run only when
        /// enumerated, and rows they return are tracked by this context for later SubmitChanges.
        /// </summary>
        public System.Data.Linq.Table<DALNORIABranch> DALNORIABranches
        {
            get
            {
                return this.GetTable<DALNORIABranch>();
            }
        }

        /// <summary>
        /// This property is named CCYPs but returns the DALNORIA table.
        /// </summary>
        public System.Data.Linq.Table<DALNORIA> CCYPs
        {
            get
            {
                return this.GetTable<DALNORIA>();
            }
        }

        /// <summary>
        /// Categories and the properties after it follow the same pattern: each returns this
        /// context's table for its entity type and adds no filtering of its own.
        /// </summary>
        public System.Data.Linq.Table<Category> Categories
        {
            get
            {
                return this.GetTable<Category>();
            }
        }

        public System.Data.Linq.Table<DALNORIAIndex> DALNORIAIndexes
        {
            get
            {
                return this.GetTable<DALNORIAIndex>();
            }
        }

        public System.Data.Linq.Table<CIND> CINDs
        {
            get
            {
                return this.GetTable<CIND>();
            }
        }

        public System.Data.Linq.Table<ZenmemexRegion> ZenmemexRegions
        {
            get
            {
                return this.GetTable<ZenmemexRegion>();
            }
        }
    }

    /// <summary>
    /// One branch location of a listing. It points to its listing through ListID and the DALNORIA
    /// reference, which are kept in step.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.DALNORIABranch")]
    public class DALNORIABranch : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Database-generated identity of the branch row, read back after insert like the other
        /// identity columns.
        /// </summary>
        private int _BranchID;

        /// <summary>
        /// Raw foreign key to the parent listing. It is written by the DALNORIA setter below and
        /// also by the ListID setter, but the ListID setter refuses once the reference holds a
        /// value.
        /// </summary>
        private System.Nullable<int> _ListID;

        private string _Street;

        private string _City;

        private string _State;

        private string _ZipCode;

        private string _County;

        private string _Phone;

        private string _Fax;

        private string _OpenHour;

        /// <summary>
        /// Latitude and Longitude map to SQL Float as nullable doubles. Neither setter checks the
        /// range of the coordinates.
        /// </summary>
        private System.Nullable<double> _Latitude;

        private System.Nullable<double> _Longitude;

        private System.Nullable<int> _BranchOrder;

        private System.Nullable<int> _Priority;

        /// <summary>
        /// Holds the parent listing. A branch read from the database can have its parent fetched
        /// lazily, by ListID, the first time DALNORIA is read.
        /// </summary>
        private EntityRef<DALNORIA> _DALNORIA;

        public DALNORIABranch()
        {
            // A default EntityRef holds no entity and nothing loaded or assigned, which is what
            // lets ListID be set directly on a branch built in code.
            this._DALNORIA = default(EntityRef<DALNORIA>);
        }

        /// <summary>
        /// Identity primary key with AutoSync.OnInsert; a new branch reports BranchID 0 until its
        /// insert has run.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int BranchID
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
                    // Once the parent reference is loaded or assigned, the key may only change
                    // through the DALNORIA property. Otherwise the key and the loaded parent could
                    // point at different rows, so this throws instead. Change the parent by
                    // assigning DALNORIA, which rewrites _ListID itself.
                    if (this._DALNORIA.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    // The events fire only after the foreign key guard has passed, so a rejected
                    // assignment changes nothing and notifies no one.
                    this.SendPropertyChanging();
                    this._ListID = value;
                    this.SendPropertyChanged("ListID");
                }
            }
        }

        /// <summary>
        /// The string columns of this class (Street, City, State, ZipCode, County, Phone, Fax,
        /// OpenHour) carry NVarChar lengths of 5 to 100. Their setters do not enforce those
        /// lengths.
        /// </summary>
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_County", DbType = "NVarChar(50)")]
        public string County
        {
            get
            {
                return this._County;
            }
            set
            {
                if ((this._County != value))
                {
                    this.SendPropertyChanging();
                    this._County = value;
                    this.SendPropertyChanged("County");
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
        /// With double?, NaN != NaN is true, so assigning NaN twice in a row raises the change
        /// events both times instead of being skipped as equal.
        /// </summary>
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
        /// BranchOrder and Priority are nullable integers with no rule in the setter; any value,
        /// including null or a negative number, is stored as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchOrder", DbType = "Int")]
        public System.Nullable<int> BranchOrder
        {
            get
            {
                return this._BranchOrder;
            }
            set
            {
                if ((this._BranchOrder != value))
                {
                    this.SendPropertyChanging();
                    this._BranchOrder = value;
                    this.SendPropertyChanged("BranchOrder");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Priority", DbType = "Int")]
        public System.Nullable<int> Priority
        {
            get
            {
                return this._Priority;
            }
            set
            {
                if ((this._Priority != value))
                {
                    this.SendPropertyChanging();
                    this._Priority = value;
                    this.SendPropertyChanged("Priority");
                }
            }
        }

        /// <summary>
        /// IsForeignKey marks this side as holding the key: ThisKey ListID on the branch matches
        /// OtherKey ListID on DALNORIA. DeleteRule only states the rule that goes into a database
        /// created from this mapping; it does not make the context delete branches when a listing
        /// is deleted in memory.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "DALNORIA_DALNORIABranch", Storage = "_DALNORIA", ThisKey = "ListID", OtherKey = "ListID", IsForeignKey = true, DeleteRule = "CASCADE")]
        public DALNORIA DALNORIA
        {
            get
            {
                // Reading Entity can trigger the deferred load of the parent, which marks the
                // reference as loaded. After that, setting ListID directly throws.
                return this._DALNORIA.Entity;
            }
            set
            {
                // The old parent is captured before any change so that it can be told to drop this
                // branch from its collection.
                DALNORIA previousValue = this._DALNORIA.Entity;
                // The second test lets an assignment through even when value equals the current
                // null entity, as long as nothing has been loaded or assigned yet. Assigning null
                // to a fresh branch therefore still marks the reference assigned and resets ListID
                // to null. Example: a new branch given ListID 5 directly, then DALNORIA = null,
                // ends with ListID null.
                if (((previousValue != value)
                            || (this._DALNORIA.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove because Remove calls
                        // detach_DALNORIABranches, which sets this property to null again. With
                        // Entity already null and the reference marked assigned, that nested call
                        // passes neither test and returns, so the set is not entered twice.
                        this._DALNORIA.Entity = null;
                        previousValue.DALNORIABranches.Remove(this);
                    }
                    // Entity is set before Add for the same reason. Add calls
                    // attach_DALNORIABranches, which assigns this parent back here, and the nested
                    // call sees previousValue equal to value and does nothing.
                    this._DALNORIA.Entity = value;
                    if ((value != null))
                    {
                        value.DALNORIABranches.Add(this);
                        // The key is copied from the new parent at assignment time. A parent not
                        // yet inserted still has ListID 0, so the branch's ListID reads 0 until
                        // the parent's identity exists. Example: assigning a loaded listing with
                        // ListID 7 sets this branch's ListID to 7.
                        this._ListID = value.ListID;
                    }
                    else
                    {
                        // Clearing the parent also clears the key to null, so the branch row no
                        // longer points at any listing.
                        this._ListID = default(Nullable<int>);
                    }
                    // Only the name DALNORIA is reported, although _ListID may also have changed
                    // within this same assignment.
                    this.SendPropertyChanged("DALNORIA");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same shared empty args as in Image: listeners learn that the branch is about to change,
        /// not which column.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raised after a change with the property's name, including "DALNORIA" from the
        /// association setter.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// One instance serves all DALNORIABranch objects, since it carries no property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }

    /// <summary>
    /// Maps dbo.DALNORIA. It is the parent of two collections joined on its ListID, and its scalar
    /// columns all use the same skip-if-equal, notify-around-store setter pattern.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.DALNORIA")]
    public class DALNORIA : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Identity primary key, generated by the database. It is the value both child collections
        /// use as their join key.
        /// </summary>
        private int _ListID;

        /// <summary>
        /// ListIDOld is a plain nullable column; neither association uses it.
        /// </summary>
        private System.Nullable<int> _ListIDOld;

        private string _ContractNo;

        private string _ContractNoCYP;

        private string _EnglishName;

        private string _OtherName;

        private string _SimplifiedName;

        private string _Note;

        private string _Filename;

        private string _FilenameCYP;

        private string _WebURL;

        private string _WebEmail;

        private string _Description;

        private string _WebYoutube;

        private string _WebKeyword;

        private string _AboutUsTitle;

        private string _AboutUsDesc;

        private string _AboutUsFilename;

        private System.Nullable<int> _PageType;

        private System.Nullable<int> _PushQty;

        private System.Nullable<int> _BrowseQty;

        private System.Nullable<bool> _InternetOnly;

        private string _Area;

        private System.Nullable<int> _VendorID;

        private string _Tags;

        private System.Nullable<int> _CommentBlock;

        private System.Nullable<int> _StreetViewBlock;

        private System.Nullable<int> _HomePageStyle;

        private string _BoldListing;

        private string _BoldListingCYP;

        /// <summary>
        /// Branches whose ListID equals this listing's ListID; the constructor wires its attach and
        /// detach callbacks.
        /// </summary>
        private EntitySet<DALNORIABranch> _DALNORIABranches;

        /// <summary>
        /// Index rows joined to this listing by ListID; the constructor wires its callbacks in the
        /// same way as for branches.
        /// </summary>
        private EntitySet<DALNORIAIndex> _DALNORIAIndexes;

        public DALNORIA()
        {
            // These callbacks run on every Add and Remove on the two sets, including those made by
            // Assign. They set the child's DALNORIA reference, so both sides of each association
            // stay in step.
            this._DALNORIABranches = new EntitySet<DALNORIABranch>(new System.Action<DALNORIABranch>(this.attach_DALNORIABranches), new System.Action<DALNORIABranch>(this.detach_DALNORIABranches));
            this._DALNORIAIndexes = new EntitySet<DALNORIAIndex>(new System.Action<DALNORIAIndex>(this.attach_DALNORIAIndexes), new System.Action<DALNORIAIndex>(this.detach_DALNORIAIndexes));
        }

        /// <summary>
        /// Changing ListID here does not touch the children: a branch copies its parent's ListID
        /// only when it is attached, through the DALNORIA setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ListID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ListID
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ListIDOld", DbType = "Int")]
        public System.Nullable<int> ListIDOld
        {
            get
            {
                return this._ListIDOld;
            }
            set
            {
                if ((this._ListIDOld != value))
                {
                    this.SendPropertyChanging();
                    this._ListIDOld = value;
                    this.SendPropertyChanged("ListIDOld");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ContractNo", DbType = "NVarChar(50)")]
        public string ContractNo
        {
            get
            {
                return this._ContractNo;
            }
            set
            {
                if ((this._ContractNo != value))
                {
                    this.SendPropertyChanging();
                    this._ContractNo = value;
                    this.SendPropertyChanged("ContractNo");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ContractNoCYP", DbType = "NVarChar(50)")]
        public string ContractNoCYP
        {
            get
            {
                return this._ContractNoCYP;
            }
            set
            {
                if ((this._ContractNoCYP != value))
                {
                    this.SendPropertyChanging();
                    this._ContractNoCYP = value;
                    this.SendPropertyChanged("ContractNoCYP");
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OtherName", DbType = "NVarChar(40)")]
        public string OtherName
        {
            get
            {
                return this._OtherName;
            }
            set
            {
                if ((this._OtherName != value))
                {
                    this.SendPropertyChanging();
                    this._OtherName = value;
                    this.SendPropertyChanged("OtherName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SimplifiedName", DbType = "NVarChar(40)")]
        public string SimplifiedName
        {
            get
            {
                return this._SimplifiedName;
            }
            set
            {
                if ((this._SimplifiedName != value))
                {
                    this.SendPropertyChanging();
                    this._SimplifiedName = value;
                    this.SendPropertyChanged("SimplifiedName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Note", DbType = "NVarChar(140)")]
        public string Note
        {
            get
            {
                return this._Note;
            }
            set
            {
                if ((this._Note != value))
                {
                    this.SendPropertyChanging();
                    this._Note = value;
                    this.SendPropertyChanged("Note");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Filename", DbType = "NVarChar(20)")]
        public string Filename
        {
            get
            {
                return this._Filename;
            }
            set
            {
                if ((this._Filename != value))
                {
                    this.SendPropertyChanging();
                    this._Filename = value;
                    this.SendPropertyChanged("Filename");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FilenameCYP", DbType = "NVarChar(20)")]
        public string FilenameCYP
        {
            get
            {
                return this._FilenameCYP;
            }
            set
            {
                if ((this._FilenameCYP != value))
                {
                    this.SendPropertyChanging();
                    this._FilenameCYP = value;
                    this.SendPropertyChanged("FilenameCYP");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WebURL", DbType = "NVarChar(100)")]
        public string WebURL
        {
            get
            {
                return this._WebURL;
            }
            set
            {
                if ((this._WebURL != value))
                {
                    this.SendPropertyChanging();
                    this._WebURL = value;
                    this.SendPropertyChanged("WebURL");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WebEmail", DbType = "NVarChar(100)")]
        public string WebEmail
        {
            get
            {
                return this._WebEmail;
            }
            set
            {
                if ((this._WebEmail != value))
                {
                    this.SendPropertyChanging();
                    this._WebEmail = value;
                    this.SendPropertyChanged("WebEmail");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Description", DbType = "NVarChar(80)")]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                if ((this._Description != value))
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WebYoutube", DbType = "NVarChar(50)")]
        public string WebYoutube
        {
            get
            {
                return this._WebYoutube;
            }
            set
            {
                if ((this._WebYoutube != value))
                {
                    this.SendPropertyChanging();
                    this._WebYoutube = value;
                    this.SendPropertyChanged("WebYoutube");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WebKeyword", DbType = "NVarChar(200)")]
        public string WebKeyword
        {
            get
            {
                return this._WebKeyword;
            }
            set
            {
                if ((this._WebKeyword != value))
                {
                    this.SendPropertyChanging();
                    this._WebKeyword = value;
                    this.SendPropertyChanged("WebKeyword");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AboutUsTitle", DbType = "NVarChar(80)")]
        public string AboutUsTitle
        {
            get
            {
                return this._AboutUsTitle;
            }
            set
            {
                if ((this._AboutUsTitle != value))
                {
                    this.SendPropertyChanging();
                    this._AboutUsTitle = value;
                    this.SendPropertyChanged("AboutUsTitle");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AboutUsDesc", DbType = "NVarChar(1200)")]
        public string AboutUsDesc
        {
            get
            {
                return this._AboutUsDesc;
            }
            set
            {
                if ((this._AboutUsDesc != value))
                {
                    this.SendPropertyChanging();
                    this._AboutUsDesc = value;
                    this.SendPropertyChanged("AboutUsDesc");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AboutUsFilename", DbType = "NVarChar(20)")]
        public string AboutUsFilename
        {
            get
            {
                return this._AboutUsFilename;
            }
            set
            {
                if ((this._AboutUsFilename != value))
                {
                    this.SendPropertyChanging();
                    this._AboutUsFilename = value;
                    this.SendPropertyChanged("AboutUsFilename");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PageType", DbType = "Int")]
        public System.Nullable<int> PageType
        {
            get
            {
                return this._PageType;
            }
            set
            {
                if ((this._PageType != value))
                {
                    this.SendPropertyChanging();
                    this._PageType = value;
                    this.SendPropertyChanged("PageType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PushQty", DbType = "Int")]
        public System.Nullable<int> PushQty
        {
            get
            {
                return this._PushQty;
            }
            set
            {
                if ((this._PushQty != value))
                {
                    this.SendPropertyChanging();
                    this._PushQty = value;
                    this.SendPropertyChanged("PushQty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BrowseQty", DbType = "Int")]
        public System.Nullable<int> BrowseQty
        {
            get
            {
                return this._BrowseQty;
            }
            set
            {
                if ((this._BrowseQty != value))
                {
                    this.SendPropertyChanging();
                    this._BrowseQty = value;
                    this.SendPropertyChanged("BrowseQty");
                }
            }
        }

        /// <summary>
        /// A nullable bit column, so it has three states. A setter comparison between null and
        /// false counts as a change and raises events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InternetOnly", DbType = "Bit")]
        public System.Nullable<bool> InternetOnly
        {
            get
            {
                return this._InternetOnly;
            }
            set
            {
                if ((this._InternetOnly != value))
                {
                    this.SendPropertyChanging();
                    this._InternetOnly = value;
                    this.SendPropertyChanged("InternetOnly");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Area", DbType = "NVarChar(10)")]
        public string Area
        {
            get
            {
                return this._Area;
            }
            set
            {
                if ((this._Area != value))
                {
                    this.SendPropertyChanging();
                    this._Area = value;
                    this.SendPropertyChanged("Area");
                }
            }
        }

        /// <summary>
        /// VendorID is a plain nullable column; no association is declared on it in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VendorID", DbType = "Int")]
        public System.Nullable<int> VendorID
        {
            get
            {
                return this._VendorID;
            }
            set
            {
                if ((this._VendorID != value))
                {
                    this.SendPropertyChanging();
                    this._VendorID = value;
                    this.SendPropertyChanged("VendorID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tags", DbType = "NVarChar(20)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CommentBlock", DbType = "Int")]
        public System.Nullable<int> CommentBlock
        {
            get
            {
                return this._CommentBlock;
            }
            set
            {
                if ((this._CommentBlock != value))
                {
                    this.SendPropertyChanging();
                    this._CommentBlock = value;
                    this.SendPropertyChanged("CommentBlock");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_StreetViewBlock", DbType = "Int")]
        public System.Nullable<int> StreetViewBlock
        {
            get
            {
                return this._StreetViewBlock;
            }
            set
            {
                if ((this._StreetViewBlock != value))
                {
                    this.SendPropertyChanging();
                    this._StreetViewBlock = value;
                    this.SendPropertyChanged("StreetViewBlock");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_HomePageStyle", DbType = "Int")]
        public System.Nullable<int> HomePageStyle
        {
            get
            {
                return this._HomePageStyle;
            }
            set
            {
                if ((this._HomePageStyle != value))
                {
                    this.SendPropertyChanging();
                    this._HomePageStyle = value;
                    this.SendPropertyChanged("HomePageStyle");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BoldListing", DbType = "NVarChar(5)")]
        public string BoldListing
        {
            get
            {
                return this._BoldListing;
            }
            set
            {
                if ((this._BoldListing != value))
                {
                    this.SendPropertyChanging();
                    this._BoldListing = value;
                    this.SendPropertyChanged("BoldListing");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BoldListingCYP", DbType = "NVarChar(5)")]
        public string BoldListingCYP
        {
            get
            {
                return this._BoldListingCYP;
            }
            set
            {
                if ((this._BoldListingCYP != value))
                {
                    this.SendPropertyChanging();
                    this._BoldListingCYP = value;
                    this.SendPropertyChanged("BoldListingCYP");
                }
            }
        }

        /// <summary>
        /// This is the collection side of the association that DALNORIABranch holds. Both keys name
        /// ListID, so a branch belongs to the listing whose identity equals its ListID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "DALNORIA_DALNORIABranch", Storage = "_DALNORIABranches", ThisKey = "ListID", OtherKey = "ListID")]
        public EntitySet<DALNORIABranch> DALNORIABranches
        {
            // The getter returns the same EntitySet object for the life of the entity, so callers
            // add to and remove from it in place. The attach and detach callbacks then run for
            // them.
            get
            {
                return this._DALNORIABranches;
            }
            set
            {
                // Assign replaces the set's contents, not the set object. The callbacks registered
                // in the constructor therefore still run for each member added or removed during
                // the replacement.
                this._DALNORIABranches.Assign(value);
            }
        }

        /// <summary>
        /// This is the collection side of the index association. Its attach and detach callbacks
        /// move each index's DALNORIA reference the same way as for branches.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "DALNORIA_DALNORIAIndex", Storage = "_DALNORIAIndexes", ThisKey = "ListID", OtherKey = "ListID")]
        public EntitySet<DALNORIAIndex> DALNORIAIndexes
        {
            get
            {
                return this._DALNORIAIndexes;
            }
            // As with branches, the index collection is refilled in place, so its attach and
            // detach callbacks still fire.
            set
            {
                this._DALNORIAIndexes.Assign(value);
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
        /// Raised with the changed property's name after each stored change.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The parent first reports that it is changing, then points the branch at itself. The
        /// branch setter removes the branch from any previous parent and copies this ListID into
        /// it. Example: a branch under listing 3 added to listing 7's set leaves listing 3's set
        /// and ends with ListID 7.
        /// </summary>
        private void attach_DALNORIABranches(DALNORIABranch entity)
        {
            this.SendPropertyChanging();
            entity.DALNORIA = this;
        }

        /// <summary>
        /// Setting the branch's parent to null runs its setter, which clears the branch's ListID to
        /// null. A branch removed from this set therefore stops pointing at the listing.
        /// </summary>
        private void detach_DALNORIABranches(DALNORIABranch entity)
        {
            this.SendPropertyChanging();
            entity.DALNORIA = null;
        }

        /// <summary>
        /// Same pattern for index rows: adding one to this set makes this listing its DALNORIA.
        /// </summary>
        private void attach_DALNORIAIndexes(DALNORIAIndex entity)
        {
            this.SendPropertyChanging();
            entity.DALNORIA = this;
        }

        /// <summary>
        /// Removing an index row from the set clears its DALNORIA reference.
        /// </summary>
        private void detach_DALNORIAIndexes(DALNORIAIndex entity)
        {
            this.SendPropertyChanging();
            entity.DALNORIA = null;
        }

        /// <summary>
        /// Shared empty args, created once for the class like those in the other entity classes.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
