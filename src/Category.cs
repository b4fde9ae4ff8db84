/*
 * Maps each row of dbo.Category to a Category object for LINQ to SQL. Each row has an identity
 * key, three 50-character names, a nullable display order, four 20-character BANNER columns and
 * four 100-character BANNER_LINK columns. Each setter writes its field only when the value
 * differs, wrapping the write between PropertyChanging and PropertyChanged so a DataContext can
 * track the edit. No relationship to other tables is mapped; the class only stores column values
 * and reports changes to them.
 */
namespace WelmeTra
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Category")]
	public class Category : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Every PropertyChanging event reuses this single args object, whose property name is
		/// empty.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CategoryID;
		
		private string _OtherName;
		
		private string _SimplifiedName;
		
		private string _EnglishName;
		
		private System.Nullable<short> _CategoryOrder;
		
		private string _BANNER1;
		
		private string _BANNER2;
		
		private string _BANNER3;
		
		private string _BANNER4;
		
		private string _BANNER_LINK1;
		
		private string _BANNER_LINK2;

        private string _BANNER_LINK3;
		
		private string _BANNER_LINK4;
		
		public Category()
		{
		}

		/// <summary>
		/// The database generates CategoryID on insert. The value is left out of the INSERT and
		/// copied back through AutoSync.OnInsert once SubmitChanges succeeds, so a new Category
		/// reads 0 before that.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CategoryID
		{
			get
			{
				return this._CategoryID;
			}
			set
			{
				// Assigning the value already stored is ignored: no events fire and nothing is
				// written.
				if ((this._CategoryID != value))
				{
					this.SendPropertyChanging();
					this._CategoryID = value;
					this.SendPropertyChanged("CategoryID");
				}
			}
		}
		
		/// <summary>
		/// OtherName, SimplifiedName and EnglishName are each nullable NVarChar(50), so each holds
		/// Unicode text up to 50 characters or null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherName", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SimplifiedName", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EnglishName", DbType="NVarChar(50)")]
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
		
		/// <summary>
		/// CategoryOrder is a nullable SmallInt, so null and 0 are distinct. A stored null changed
		/// to 0 passes the lifted != check and fires both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryOrder", DbType="SmallInt")]
		public System.Nullable<short> CategoryOrder
		{
			get
			{
				return this._CategoryOrder;
			}
			set
			{
				if ((this._CategoryOrder != value))
				{
					this.SendPropertyChanging();
					this._CategoryOrder = value;
					this.SendPropertyChanged("CategoryOrder");
				}
			}
		}
		
		/// <summary>
		/// The BANNER columns take up to 20 characters and the BANNER_LINK columns up to 100. Apart
		/// from the shared number in their names, the code keeps no tie between a banner and a
		/// link, and no setter checks length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BANNER1", DbType="NVarChar(20)")]
		public string BANNER1
		{
			get
			{
				return this._BANNER1;
			}
			set
			{
				if ((this._BANNER1 != value))
				{
					this.SendPropertyChanging();
					this._BANNER1 = value;
					this.SendPropertyChanged("BANNER1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BANNER2", DbType="NVarChar(20)")]
		public string BANNER2
		{
			get
			{
				return this._BANNER2;
			}
			set
			{
				if ((this._BANNER2 != value))
				{
					this.SendPropertyChanging();
					this._BANNER2 = value;
					this.SendPropertyChanged("BANNER2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BANNER3", DbType="NVarChar(20)")]
		public string BANNER3
		{
			get
			{
				return this._BANNER3;
			}
			set
			{
				if ((this._BANNER3 != value))
				{
					this.SendPropertyChanging();
					this._BANNER3 = value;
					this.SendPropertyChanged("BANNER3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BANNER4", DbType="NVarChar(20)")]
		public string BANNER4
		{
			get
			{
				return this._BANNER4;
			}
			set
			{
				if ((this._BANNER4 != value))
				{
					this.SendPropertyChanging();
					this._BANNER4 = value;
					this.SendPropertyChanged("BANNER4");
				}
			}
		}
		
		/// <summary>
		/// Like the other columns, each BANNER_LINK property is nullable and set independently of
		/// its BANNER counterpart.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BANNER_LINK1", DbType="NVarChar(100)")]
		public string BANNER_LINK1
		{
			get
			{
				return this._BANNER_LINK1;
			}
			set
			{
				if ((this._BANNER_LINK1 != value))
				{
					this.SendPropertyChanging();
					this._BANNER_LINK1 = value;
					this.SendPropertyChanged("BANNER_LINK1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BANNER_LINK2", DbType="NVarChar(100)")]
		public string BANNER_LINK2
		{
			get
			{
				return this._BANNER_LINK2;
			}
			set
			{
				if ((this._BANNER_LINK2 != value))
				{
					this.SendPropertyChanging();
					this._BANNER_LINK2 = value;
					this.SendPropertyChanged("BANNER_LINK2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BANNER_LINK3", DbType="NVarChar(100)")]
		public string BANNER_LINK3
		{
			get
			{
				return this._BANNER_LINK3;
			}
			set
			{
				if ((this._BANNER_LINK3 != value))
				{
					this.SendPropertyChanging();
					this._BANNER_LINK3 = value;
					this.SendPropertyChanged("BANNER_LINK3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BANNER_LINK4", DbType="NVarChar(100)")]
		public string BANNER_LINK4
		{
			get
			{
				return this._BANNER_LINK4;
			}
			set
			{
				if ((this._BANNER_LINK4 != value))
				{
					this.SendPropertyChanging();
					this._BANNER_LINK4 = value;
					this.SendPropertyChanged("BANNER_LINK4");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Fires before each field write so the old value is still in place for listeners. The null
		/// check skips the call when no one has subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the write with the property's name in a freshly built args object.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
