/*
 * Maps the ZenmemexUser table for LINQ to SQL. UserDataContext opens the database named by the
 * ZenmemexUserConnectionString entry of the application configuration and hands out the table, and
 * ZenmemexUser binds each column to a private field through its Column attribute. The context
 * tracks the rows it reads; each setter raises PropertyChanging before a real change and
 * PropertyChanged after it, and that is how the context learns what SubmitChanges must write.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace WelmeTra
{
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name = "ZenmemexUser")]
    public class UserDataContext : System.Data.Linq.DataContext
    {
        /// <summary>
        /// Static, so every UserDataContext shares one attribute mapping, which LINQ to SQL builds
        /// once instead of rereading the attributes for each context.
        /// </summary>
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// The connection string is looked up on each construction; if the configuration lacks that
        /// entry, the indexer returns null and reading ConnectionString throws a
        /// NullReferenceException.
        /// </summary>
        public UserDataContext() :
                base(global::System.Configuration.ConfigurationManager.ConnectionStrings["ZenmemexUserConnectionString"].ConnectionString, mappingSource)
        {
        }

        /// <summary>
        /// Queries over this table are translated to SQL and run only when enumerated; rows added
        /// through it are inserted at SubmitChanges.
        /// </summary>
        public System.Data.Linq.Table<WelmeTra.BLL.ZenmemexUser> ZenmemexUserByDBs
        {
            get
            {
                return this.GetTable<WelmeTra.BLL.ZenmemexUser>();
            }
        }
    }
}

namespace WelmeTra.BLL
{
    /// <summary>
    /// An account. UserName is the e-mail address, or the WeChat id for a WeChat login; only a hash of the password is kept.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.ZenmemexUser")]
    public class ZenmemexUser : INotifyPropertyChanging, INotifyPropertyChanged
    {

        private int _Id;
        private string _UserName;
        private string _Email;
        private bool _EmailConfirmed;
        private string _PasswordHash;
        private string _NickName;
        private string _RegisterSite;
        private System.Nullable<System.DateTime> _CreateTime;

        public ZenmemexUser()
        {
        }

        /// <summary>
        /// The database assigns Id, and AutoSync.OnInsert copies the new value back once
        /// SubmitChanges has inserted the row, so a new user's Id stays 0 until then.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // Assigning an equal value raises no events, so the row is not marked as changed;
                // the same check guards every setter below.
                if ((this._Id != value))
                {
                    // Changing must come before the assignment, because the context saves the
                    // object's original values when it receives it, and after the assignment those
                    // values would be gone.
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// UserName is NOT NULL, so it must be set before the row is submitted; the column holds at
        /// most 256 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserName", DbType = "NVarChar(256) NOT NULL", CanBeNull = false)]
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                if ((this._UserName != value))
                {
                    this.SendPropertyChanging();
                    this._UserName = value;
                    this.SendPropertyChanged("UserName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Email", DbType = "NVarChar(256)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EmailConfirmed", DbType = "Bit NOT NULL")]
        public bool EmailConfirmed
        {
            get
            {
                return this._EmailConfirmed;
            }
            set
            {
                if ((this._EmailConfirmed != value))
                {
                    this.SendPropertyChanging();
                    this._EmailConfirmed = value;
                    this.SendPropertyChanged("EmailConfirmed");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PasswordHash", DbType = "NVarChar(MAX)")]
        public string PasswordHash
        {
            get
            {
                return this._PasswordHash;
            }
            set
            {
                if ((this._PasswordHash != value))
                {
                    this.SendPropertyChanging();
                    this._PasswordHash = value;
                    this.SendPropertyChanged("PasswordHash");
                }
            }
        }

        /// <summary>
        /// NickName holds at most 50 characters and RegisterSite at most 20; nothing here checks
        /// the length, so an over-long value fails only when the database rejects it at submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NickName", DbType = "NVarChar(50)")]
        public string NickName
        {
            get
            {
                return this._NickName;
            }
            set
            {
                if ((this._NickName != value))
                {
                    this.SendPropertyChanging();
                    this._NickName = value;
                    this.SendPropertyChanged("NickName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RegisterSite", DbType = "NVarChar(20)")]
        public string RegisterSite
        {
            get
            {
                return this._RegisterSite;
            }
            set
            {
                if ((this._RegisterSite != value))
                {
                    this.SendPropertyChanging();
                    this._RegisterSite = value;
                    this.SendPropertyChanged("RegisterSite");
                }
            }
        }

        /// <summary>
        /// CreateTime is nullable and the constructor leaves it null, so a row inserted without
        /// setting it stores NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreateTime", DbType = "DateTime")]
        public System.Nullable<System.DateTime> CreateTime
        {
            get
            {
                return this._CreateTime;
            }
            set
            {
                if ((this._CreateTime != value))
                {
                    this.SendPropertyChanging();
                    this._CreateTime = value;
                    this.SendPropertyChanged("CreateTime");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every call sends one shared args object with an empty property name, so a
        /// PropertyChanging handler cannot tell which property is about to change.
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
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
