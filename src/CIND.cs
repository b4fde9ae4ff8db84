/*
 * Maps each row of dbo.CIND to a CIND object for LINQ to SQL, with one private field per column
 * and a property that reads and writes it. Every setter follows the same path. It compares the new
 * value with the stored one, and only on a real change it raises PropertyChanging, writes the
 * field and then raises PropertyChanged with the property's name. A DataContext's change tracker
 * relies on that order to capture original values before an edit. No association is mapped, so
 * rows relate to other tables only through plain values such as CategoryID.
 */
namespace WelmeTra
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CIND")]
	public class CIND : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args instance with an empty property name serves every PropertyChanging
		/// event. Listeners of that event learn that some property is about to change, but not
		/// which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IndexID;
		
		private string _IndexCode;
		
		private string _EN;
		
		private string _CN;
		
		private string _CN3;
		
		private System.Nullable<int> _CategoryID;
		
		private string _EN1;
		
		private string _EN2;
		
		private string _EN3;
		
		private string _CN1;
		
		private string _CN2;
		
		private System.Nullable<short> _EOrder;
		
		private string _COrder;
		
		private System.Nullable<int> _PageNo;
		
		private int _ListCount;
		
		private System.Nullable<int> _ListCountSCA;
		
		private System.Nullable<int> _ListCountNCA;
		
		private System.Nullable<short> _TDKNo;
		
		public CIND()
		{
		}
		
		/// <summary>
		/// The database assigns IndexID. The column is left out of the INSERT, and
		/// AutoSync.OnInsert copies the new identity back into this property after SubmitChanges,
		/// so a new CIND reads 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IndexID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IndexID
		{
			get
			{
				return this._IndexID;
			}
			set
			{
				// The != guard makes assigning the stored value again a no-op: no event fires and
				// the field is untouched.
				if ((this._IndexID != value))
				{
					// PropertyChanging must fire before the field is written, so a listener still
					// sees the old value at that moment.
					this.SendPropertyChanging();
					this._IndexID = value;
					this.SendPropertyChanged("IndexID");
				}
			}
		}
		
		/// <summary>
		/// Nullable here, unlike the NOT NULL IndexCode on DALNORIAIndex; both hold at most 5
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IndexCode", DbType="NVarChar(5)")]
		public string IndexCode
		{
			get
			{
				return this._IndexCode;
			}
			set
			{
				if ((this._IndexCode != value))
				{
					this.SendPropertyChanging();
					this._IndexCode = value;
					this.SendPropertyChanged("IndexCode");
				}
			}
		}
		
		/// <summary>
		/// EN allows the most text of the string columns, 70 characters. CN, EN1, EN2 and EN3 allow
		/// 30, and CN1, CN2 and CN3 allow 20. The setters themselves never check length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EN", DbType="NVarChar(70)")]
		public string EN
		{
			get
			{
				return this._EN;
			}
			set
			{
				if ((this._EN != value))
				{
					this.SendPropertyChanging();
					this._EN = value;
					this.SendPropertyChanged("EN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CN", DbType="NVarChar(30)")]
		public string CN
		{
			get
			{
				return this._CN;
			}
			set
			{
				if ((this._CN != value))
				{
					this.SendPropertyChanging();
					this._CN = value;
					this.SendPropertyChanged("CN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CN3", DbType="NVarChar(20)")]
		public string CN3
		{
			get
			{
				return this._CN3;
			}
			set
			{
				if ((this._CN3 != value))
				{
					this.SendPropertyChanging();
					this._CN3 = value;
					this.SendPropertyChanged("CN3");
				}
			}
		}
		
		/// <summary>
		/// CategoryID is a plain nullable int with no mapped association. Any link to another table
		/// has to be made by comparing values in a query.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryID", DbType="Int")]
		public System.Nullable<int> CategoryID
		{
			get
			{
				return this._CategoryID;
			}
			set
			{
				if ((this._CategoryID != value))
				{
					this.SendPropertyChanging();
					this._CategoryID = value;
					this.SendPropertyChanged("CategoryID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EN1", DbType="NVarChar(30)")]
		public string EN1
		{
			get
			{
				return this._EN1;
			}
			set
			{
				if ((this._EN1 != value))
				{
					this.SendPropertyChanging();
					this._EN1 = value;
					this.SendPropertyChanged("EN1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EN2", DbType="NVarChar(30)")]
		public string EN2
		{
			get
			{
				return this._EN2;
			}
			set
			{
				if ((this._EN2 != value))
				{
					this.SendPropertyChanging();
					this._EN2 = value;
					this.SendPropertyChanged("EN2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EN3", DbType="NVarChar(30)")]
		public string EN3
		{
			get
			{
				return this._EN3;
			}
			set
			{
				if ((this._EN3 != value))
				{
					this.SendPropertyChanging();
					this._EN3 = value;
					this.SendPropertyChanged("EN3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CN1", DbType="NVarChar(20)")]
		public string CN1
		{
			get
			{
				return this._CN1;
			}
			set
			{
				if ((this._CN1 != value))
				{
					this.SendPropertyChanging();
					this._CN1 = value;
					this.SendPropertyChanged("CN1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CN2", DbType="NVarChar(20)")]
		public string CN2
		{
			get
			{
				return this._CN2;
			}
			set
			{
				if ((this._CN2 != value))
				{
					this.SendPropertyChanging();
					this._CN2 = value;
					this.SendPropertyChanged("CN2");
				}
			}
		}
		
		/// <summary>
		/// SmallInt maps to short, so EOrder holds -32768 to 32767 or null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EOrder", DbType="SmallInt")]
		public System.Nullable<short> EOrder
		{
			get
			{
				return this._EOrder;
			}
			set
			{
				if ((this._EOrder != value))
				{
					this.SendPropertyChanging();
					this._EOrder = value;
					this.SendPropertyChanged("EOrder");
				}
			}
		}
		
		/// <summary>
		/// COrder is text of at most 5 characters, so it compares as a string: "10" comes before
		/// "9".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COrder", DbType="NVarChar(5)")]
		public string COrder
		{
			get
			{
				return this._COrder;
			}
			set
			{
				if ((this._COrder != value))
				{
					this.SendPropertyChanging();
					this._COrder = value;
					this.SendPropertyChanged("COrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PageNo", DbType="Int")]
		public System.Nullable<int> PageNo
		{
			get
			{
				return this._PageNo;
			}
			set
			{
				if ((this._PageNo != value))
				{
					this.SendPropertyChanging();
					this._PageNo = value;
					this.SendPropertyChanged("PageNo");
				}
			}
		}
		
		/// <summary>
		/// ListCount is the only non-nullable count here. A new CIND whose ListCount is never set
		/// is inserted with 0, while unset ListCountSCA and ListCountNCA go in as NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ListCount", DbType="Int NOT NULL")]
		public int ListCount
		{
			get
			{
				return this._ListCount;
			}
			set
			{
				if ((this._ListCount != value))
				{
					this.SendPropertyChanging();
					this._ListCount = value;
					this.SendPropertyChanged("ListCount");
				}
			}
		}
		
		/// <summary>
		/// The lifted != treats null and 0 as different. For example, changing a stored null to 0
		/// fires both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ListCountSCA", DbType="Int")]
		public System.Nullable<int> ListCountSCA
		{
			get
			{
				return this._ListCountSCA;
			}
			set
			{
				if ((this._ListCountSCA != value))
				{
					this.SendPropertyChanging();
					this._ListCountSCA = value;
					this.SendPropertyChanged("ListCountSCA");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ListCountNCA", DbType="Int")]
		public System.Nullable<int> ListCountNCA
		{
			get
			{
				return this._ListCountNCA;
			}
			set
			{
				if ((this._ListCountNCA != value))
				{
					this.SendPropertyChanging();
					this._ListCountNCA = value;
					this.SendPropertyChanged("ListCountNCA");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TDKNo", DbType="SmallInt")]
		public System.Nullable<short> TDKNo
		{
			get
			{
				return this._TDKNo;
			}
			set
			{
				if ((this._TDKNo != value))
				{
					this.SendPropertyChanging();
					this._TDKNo = value;
					this.SendPropertyChanged("TDKNo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The null check skips the call when nothing has subscribed, so an object with no
		/// listeners still accepts changes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new PropertyChangedEventArgs carrying the property's name is built on each call,
		/// unlike the shared empty args used for PropertyChanging.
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
