/*
 * Maps each row of dbo.DALNORIAIndex for LINQ to SQL and ties it to its parent DALNORIA listing
 * through an EntityRef keyed on ListID. Plain column setters write only on change, between
 * PropertyChanging and PropertyChanged. ListID and the DALNORIA property guard each other. ListID
 * can be set directly only until the reference is loaded or assigned. After that, the DALNORIA
 * setter keeps ListID and the parent's DALNORIAIndexes collection in step, so assigning DALNORIA
 * is how an index moves to another listing.
 */
namespace WelmeTra
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Maps dbo.DALNORIAIndex, which holds the index codes of one DALNORIA listing. Rows are removed
	/// by cascade when their listing is deleted.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DALNORIAIndex")]
	public class DALNORIAIndex : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IndexID;
		
		private int _ListID;
		
		private string _IndexCode;
		
		private string _FilenameCYP;
		
		private System.Nullable<double> _SmartListingAmount;
		
		private System.Nullable<bool> _IsSmartListing;
		
		private System.Nullable<int> _IndexOrder;
		
		/// <summary>
		/// Holds the parent listing together with a flag saying whether it has been loaded or
		/// assigned. The ListID setter and the DALNORIA setter both read that flag.
		/// </summary>
		private EntityRef<DALNORIA> _DALNORIA;
		
		public DALNORIAIndex()
		{
			// The reference starts unloaded. It is filled either by a lazy load or by assigning
			// the DALNORIA property.
			this._DALNORIA = default(EntityRef<DALNORIA>);
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IndexID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
		public int IndexID
		{
			get
			{
				return this._IndexID;
			}
			set
			{
				if ((this._IndexID != value))
				{
					this.SendPropertyChanging();
					this._IndexID = value;
					this.SendPropertyChanged("IndexID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ListID", DbType="Int NOT NULL")]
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
					// Once the parent reference is loaded or assigned, ListID may only change
					// through the DALNORIA property, and setting it directly throws.
					if (this._DALNORIA.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ListID = value;
					this.SendPropertyChanged("ListID");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the column as non-nullable, but the setter itself still accepts
		/// null and checks no length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IndexCode", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FilenameCYP", DbType="NVarChar(20)")]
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
		
		/// <summary>
		/// SmartListingAmount and IsSmartListing are both nullable, so null stays distinct from 0
		/// and from false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SmartListingAmount", DbType="Float")]
		public System.Nullable<double> SmartListingAmount
		{
			get
			{
				return this._SmartListingAmount;
			}
			set
			{
				if ((this._SmartListingAmount != value))
				{
					this.SendPropertyChanging();
					this._SmartListingAmount = value;
					this.SendPropertyChanged("SmartListingAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSmartListing", DbType="Bit")]
		public System.Nullable<bool> IsSmartListing
		{
			get
			{
				return this._IsSmartListing;
			}
			set
			{
				if ((this._IsSmartListing != value))
				{
					this.SendPropertyChanging();
					this._IsSmartListing = value;
					this.SendPropertyChanged("IsSmartListing");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IndexOrder", DbType="Int")]
		public System.Nullable<int> IndexOrder
		{
			get
			{
				return this._IndexOrder;
			}
			set
			{
				if ((this._IndexOrder != value))
				{
					this.SendPropertyChanging();
					this._IndexOrder = value;
					this.SendPropertyChanged("IndexOrder");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting DALNORIA to null deletes this row at submit instead of
		/// leaving it without a listing.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DALNORIA_DALNORIAIndex", Storage="_DALNORIA", ThisKey="ListID", OtherKey="ListID", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public DALNORIA DALNORIA
		{
			get
			{
				return this._DALNORIA.Entity;
			}
			set
			{
				// Reading Entity can trigger a lazy load of the current listing when it has not
				// been loaded yet.
				DALNORIA previousValue = this._DALNORIA.Entity;
				// The second clause lets a first assignment run even when the value equals what is
				// stored. For example, assigning null to a new DALNORIAIndex still marks the
				// reference as assigned and sets ListID to 0.
				if (((previousValue != value) 
							|| (this._DALNORIA.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove. If the collection calls back into this
						// setter with null during Remove, the guard then sees no change and stops.
						this._DALNORIA.Entity = null;
						previousValue.DALNORIAIndexes.Remove(this);
					}
                    this._DALNORIA.Entity = value;
					if ((value != null))
					{
                        // Add runs after Entity is set, so a callback from Add that assigns this
                        // same listing finds no change.
                        value.DALNORIAIndexes.Add(this);
						// The field is written directly because the ListID setter would throw once
						// the reference is assigned. Example: moving an index from listing 7 to
						// listing 9 removes it from 7's collection, adds it to 9's, and leaves
						// ListID at 9.
						this._ListID = value.ListID;
					}
					else
					{
						// With no parent, ListID falls back to 0 rather than keeping the old
						// listing's key.
						this._ListID = default(int);
					}
					this.SendPropertyChanged("DALNORIA");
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
	}
}
#pragma warning restore 1591
