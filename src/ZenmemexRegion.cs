/*
 * Maps each row of dbo.ZenmemexRegion to an object for LINQ to SQL. A row holds an identity, a
 * type and names, an optional point stored as nullable decimals, bounds and polygon text, and
 * administrative fields. Each setter compares the new value with the stored one and, only when
 * they differ, raises PropertyChanging, writes the field and raises PropertyChanged. No
 * association property is mapped, so a region's parent has to be found by querying for the row
 * whose RegionId equals its ParentRegionId.
 */
namespace WelmeTra
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Maps dbo.ZenmemexRegion, the map regions. Regions form a tree only through ParentRegionId.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ZenmemexRegion")]
	public class ZenmemexRegion : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared args object with an empty name is passed to every PropertyChanging
		/// event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RegionId;
		
		private string _RegionType;
		
		private string _Name;
		
		private System.Nullable<decimal> _Latitude;
		
		private System.Nullable<decimal> _Longitude;
		
		private string _Bounds;
		
		private string _Polygon;
		
		private string _NameCn;
		
		private System.Nullable<int> _ParentRegionId;
		
		private System.Nullable<int> _AdminAreaLevel;
		
		private string _AdminArea;
		
		private string _RetsArea;
		
		public ZenmemexRegion()
		{
		}
		
		/// <summary>
		/// The database generates RegionId on insert, and AutoSync.OnInsert copies it back after
		/// SubmitChanges, so a new region reads 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegionId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int RegionId
		{
			get
			{
				return this._RegionId;
			}
			set
			{
				// Assigning the stored value again is a no-op and fires no events.
				if ((this._RegionId != value))
				{
					this.SendPropertyChanging();
					this._RegionId = value;
					this.SendPropertyChanged("RegionId");
				}
			}
		}
		
		/// <summary>
		/// RegionType and Name are VarChar, so they store non-Unicode text, whereas NameCn is
		/// NVarChar(50) and holds Unicode.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegionType", DbType="VarChar(50)")]
		public string RegionType
		{
			get
			{
				return this._RegionType;
			}
			set
			{
				if ((this._RegionType != value))
				{
					this.SendPropertyChanging();
					this._RegionType = value;
					this.SendPropertyChanged("RegionType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(50)")]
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
		/// Decimal(32,12) keeps 12 digits after the point and up to 20 before it. Latitude and
		/// Longitude are separate nullable values, so nothing here forces both to be set together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Latitude", DbType="Decimal(32,12)")]
		public System.Nullable<decimal> Latitude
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Longitude", DbType="Decimal(32,12)")]
		public System.Nullable<decimal> Longitude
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
		/// Bounds is capped at 100 characters while Polygon uses VarChar(MAX). Both are stored as
		/// plain text, and the class never parses either one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bounds", DbType="VarChar(100)")]
		public string Bounds
		{
			get
			{
				return this._Bounds;
			}
			set
			{
				if ((this._Bounds != value))
				{
					this.SendPropertyChanging();
					this._Bounds = value;
					this.SendPropertyChanged("Bounds");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Polygon", DbType="VarChar(MAX)")]
		public string Polygon
		{
			get
			{
				return this._Polygon;
			}
			set
			{
				if ((this._Polygon != value))
				{
					this.SendPropertyChanging();
					this._Polygon = value;
					this.SendPropertyChanged("Polygon");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NameCn", DbType="NVarChar(50)")]
		public string NameCn
		{
			get
			{
				return this._NameCn;
			}
			set
			{
				if ((this._NameCn != value))
				{
					this.SendPropertyChanging();
					this._NameCn = value;
					this.SendPropertyChanged("NameCn");
				}
			}
		}
		
		/// <summary>
		/// The value is stored as given, with no lookup of the region it names. A null leaves the
		/// region without a parent in this mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentRegionId", DbType="Int")]
		public System.Nullable<int> ParentRegionId
		{
			get
			{
				return this._ParentRegionId;
			}
			set
			{
				if ((this._ParentRegionId != value))
				{
					this.SendPropertyChanging();
					this._ParentRegionId = value;
					this.SendPropertyChanged("ParentRegionId");
				}
			}
		}
		
		/// <summary>
		/// AdminAreaLevel is an int and AdminArea is text of at most 10 characters. Either may be
		/// null on its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdminAreaLevel", DbType="Int")]
		public System.Nullable<int> AdminAreaLevel
		{
			get
			{
				return this._AdminAreaLevel;
			}
			set
			{
				if ((this._AdminAreaLevel != value))
				{
					this.SendPropertyChanging();
					this._AdminAreaLevel = value;
					this.SendPropertyChanged("AdminAreaLevel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdminArea", DbType="NVarChar(10)")]
		public string AdminArea
		{
			get
			{
				return this._AdminArea;
			}
			set
			{
				if ((this._AdminArea != value))
				{
					this.SendPropertyChanging();
					this._AdminArea = value;
					this.SendPropertyChanged("AdminArea");
				}
			}
		}
		
		/// <summary>
		/// RetsArea is NVarChar(50) and is set like the other columns, with no tie to AdminArea in
		/// the code.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RetsArea", DbType="NVarChar(50)")]
		public string RetsArea
		{
			get
			{
				return this._RetsArea;
			}
			set
			{
				if ((this._RetsArea != value))
				{
					this.SendPropertyChanging();
					this._RetsArea = value;
					this.SendPropertyChanged("RetsArea");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before each field write so listeners still see the old value. It is skipped when
		/// nothing has subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Carries the changed property's name in a new args object, raised only after the field
		/// holds the new value.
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
