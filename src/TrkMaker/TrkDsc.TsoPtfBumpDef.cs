/*
 * Strongly typed tables and rows for two tables of the TrkDsc DataSet: TSO holds named records of
 * X/Y/Z coordinates with A/B/C angles plus frame flags and a comment, and PtfBumpDef holds an
 * index with four size and four distance values. Each table builds its columns in InitClass and
 * caches them in fields; after a Clone, InitVars binds those fields again by column name. The
 * table's row factory makes typed rows, and each row stores its table once so its properties can
 * read and write through the cached columns. DataTable row notifications are passed on as typed
 * events that carry the typed row and the DataRowAction.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Collections;

namespace TrkMaker
{
	public partial class TrkDsc : DataSet
	{
		public partial class TSODataTable : DataTable, IEnumerable
		{
			internal DataColumn NameColumn
			{
				get
				{
					return this.columnName;
				}
			}

			internal DataColumn WorldXYZColumn
			{
				get
				{
					return this.columnWorldXYZ;
				}
			}

			internal DataColumn XColumn
			{
				get
				{
					return this.columnX;
				}
			}

			internal DataColumn YColumn
			{
				get
				{
					return this.columnY;
				}
			}

			internal DataColumn ZColumn
			{
				get
				{
					return this.columnZ;
				}
			}

			internal DataColumn WorldAngleColumn
			{
				get
				{
					return this.columnWorldAngle;
				}
			}

			internal DataColumn AColumn
			{
				get
				{
					return this.columnA;
				}
			}

			internal DataColumn BColumn
			{
				get
				{
					return this.columnB;
				}
			}

			internal DataColumn CColumn
			{
				get
				{
					return this.columnC;
				}
			}

			internal DataColumn CommentColumn
			{
				get
				{
					return this.columnComment;
				}
			}

			/// <summary>
			/// Casts the base row to TSORow; this works because NewRowFromBuilder makes every row
			/// in this table a TSORow. An index out of range throws from Rows.
			/// </summary>
			public TSORow this[int index]
			{
				get
				{
					return (TSORow)this.Rows[index];
				}
			}

			public event TrkDsc.TSORowChangeEventHandler TSORowChanged
			{
				// Synchronized accessors lock on the table instance, so concurrent subscribe and
				// unsubscribe calls cannot lose a handler while the delegate list is rebuilt with
				// Combine and Remove.
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					this.tsoRowChanged = (TrkDsc.TSORowChangeEventHandler)Delegate.Combine(this.tsoRowChanged, value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					this.tsoRowChanged = (TrkDsc.TSORowChangeEventHandler)Delegate.Remove(this.tsoRowChanged, value);
				}
			}

			public event TrkDsc.TSORowChangeEventHandler TSORowChanging
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					this.tsoRowChanging = (TrkDsc.TSORowChangeEventHandler)Delegate.Combine(this.tsoRowChanging, value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					this.tsoRowChanging = (TrkDsc.TSORowChangeEventHandler)Delegate.Remove(this.tsoRowChanging, value);
				}
			}

			public event TrkDsc.TSORowChangeEventHandler TSORowDeleted
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					this.tsoRowDeleted = (TrkDsc.TSORowChangeEventHandler)Delegate.Combine(this.tsoRowDeleted, value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					this.tsoRowDeleted = (TrkDsc.TSORowChangeEventHandler)Delegate.Remove(this.tsoRowDeleted, value);
				}
			}

			public event TrkDsc.TSORowChangeEventHandler TSORowDeleting
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					this.tsoRowDeleting = (TrkDsc.TSORowChangeEventHandler)Delegate.Combine(this.tsoRowDeleting, value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					this.tsoRowDeleting = (TrkDsc.TSORowChangeEventHandler)Delegate.Remove(this.tsoRowDeleting, value);
				}
			}

			/// <summary>
			/// Values go into ItemArray by position, so their order must match the column order set
			/// in InitClass. Every column gets a value here, so the defaults (WorldXYZ true, X
			/// 20.0) never apply to rows made this way. Name must not be null because that column
			/// disallows DBNull, so such a row is rejected when it is added.
			/// </summary>
			public TSORow AddTSORow(string Name, bool WorldXYZ, double X, double Y, double Z, bool WorldAngle, float A, float B, float C, string Comment)
			{
				TSORow tsoRow = (TSORow)this.NewRow();
				tsoRow.ItemArray = new object[]
				{
					Name,
					WorldXYZ,
					X,
					Y,
					Z,
					WorldAngle,
					A,
					B,
					C,
					Comment
				};
				this.Rows.Add(tsoRow);
				return tsoRow;
			}

			/// <summary>
			/// Adds a row made earlier with NewTSORow. The row must come from this table, and it
			/// must not already be attached.
			/// </summary>
			public void AddTSORow(TSORow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// Enumerates the DataRow objects in Rows. Each one is a TSORow, but the caller has to
			/// cast it.
			/// </summary>
			public virtual IEnumerator GetEnumerator()
			{
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// The base Clone copies the schema into a fresh instance from CreateInstance. InitVars
			/// then points the cached column fields at the clone's own columns, so the accessors do
			/// not keep referring to this table's DataColumn objects.
			/// </summary>
			public override DataTable Clone()
			{
				TrkDsc.TSODataTable tSODataTable = (TrkDsc.TSODataTable)base.Clone();
				tSODataTable.InitVars();
				return tSODataTable;
			}

			/// <summary>
			/// The base class calls this during Clone and similar copies, so the copy has the typed
			/// class rather than a plain DataTable.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new TrkDsc.TSODataTable();
			}

			/// <summary>
			/// Binds the fields again by looking up each column by name. A column that is absent
			/// leaves its field null, and any row property that uses that column then fails.
			/// </summary>
			internal void InitVars()
			{
				this.columnName = base.Columns["Name"];
				this.columnWorldXYZ = base.Columns["WorldXYZ"];
				this.columnX = base.Columns["X"];
				this.columnY = base.Columns["Y"];
				this.columnZ = base.Columns["Z"];
				this.columnWorldAngle = base.Columns["WorldAngle"];
				this.columnA = base.Columns["A"];
				this.columnB = base.Columns["B"];
				this.columnC = base.Columns["C"];
				this.columnComment = base.Columns["Comment"];
			}

			/// <summary>
			/// Column order here fixes the positions that AddTSORow's ItemArray relies on. Doubles
			/// hold X, Y and Z, floats hold A, B and C, and bools hold the two World flags.
			/// </summary>
			private void InitClass()
			{
				this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnName);
				this.columnWorldXYZ = new DataColumn("WorldXYZ", typeof(bool), null, MappingType.Element);
				base.Columns.Add(this.columnWorldXYZ);
				this.columnX = new DataColumn("X", typeof(double), null, MappingType.Element);
				base.Columns.Add(this.columnX);
				this.columnY = new DataColumn("Y", typeof(double), null, MappingType.Element);
				base.Columns.Add(this.columnY);
				this.columnZ = new DataColumn("Z", typeof(double), null, MappingType.Element);
				base.Columns.Add(this.columnZ);
				this.columnWorldAngle = new DataColumn("WorldAngle", typeof(bool), null, MappingType.Element);
				base.Columns.Add(this.columnWorldAngle);
				this.columnA = new DataColumn("A", typeof(float), null, MappingType.Element);
				base.Columns.Add(this.columnA);
				this.columnB = new DataColumn("B", typeof(float), null, MappingType.Element);
				base.Columns.Add(this.columnB);
				this.columnC = new DataColumn("C", typeof(float), null, MappingType.Element);
				base.Columns.Add(this.columnC);
				this.columnComment = new DataColumn("Comment", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnComment);
				// Name is the only column here that disallows DBNull. A row from NewTSORow gets
				// WorldXYZ = true and X = 20.0, and its other columns stay DBNull until set.
				this.columnName.AllowDBNull = false;
				this.columnWorldXYZ.DefaultValue = true;
				this.columnX.DefaultValue = 20.0;
			}

			/// <summary>
			/// The row comes back detached, with column defaults filled in. The caller fills it and
			/// then passes it to AddTSORow.
			/// </summary>
			public TSORow NewTSORow()
			{
				return (TSORow)this.NewRow();
			}

			/// <summary>
			/// Row factory used by NewRow and by loading, so that every row in this table is a
			/// TSORow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new TrkDsc.TSORow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(TrkDsc.TSORow);
			}

			/// <summary>
			/// The base handler runs first, so untyped RowChanged subscribers see the change before
			/// the typed TSORowChanged handlers.
			/// </summary>
			protected override void OnRowChanged(DataRowChangeEventArgs e)
			{
				base.OnRowChanged(e);
				if (this.tsoRowChanged != null)
				{
					this.tsoRowChanged(this, new TrkDsc.TSORowChangeEvent((TrkDsc.TSORow)e.Row, e.Action));
				}
			}

			/// <summary>
			/// Changing fires before the change is committed. An exception thrown by a typed
			/// handler therefore stops the change, just as it does for base RowChanging handlers.
			/// </summary>
			protected override void OnRowChanging(DataRowChangeEventArgs e)
			{
				base.OnRowChanging(e);
				if (this.tsoRowChanging != null)
				{
					this.tsoRowChanging(this, new TrkDsc.TSORowChangeEvent((TrkDsc.TSORow)e.Row, e.Action));
				}
			}

			/// <summary>
			/// Deleted fires after the row state has become Deleted. Reading current values from
			/// e.Row at this point throws, so handlers should use the Action or the original
			/// version.
			/// </summary>
			protected override void OnRowDeleted(DataRowChangeEventArgs e)
			{
				base.OnRowDeleted(e);
				if (this.tsoRowDeleted != null)
				{
					this.tsoRowDeleted(this, new TrkDsc.TSORowChangeEvent((TrkDsc.TSORow)e.Row, e.Action));
				}
			}

			protected override void OnRowDeleting(DataRowChangeEventArgs e)
			{
				base.OnRowDeleting(e);
				if (this.tsoRowDeleting != null)
				{
					this.tsoRowDeleting(this, new TrkDsc.TSORowChangeEvent((TrkDsc.TSORow)e.Row, e.Action));
				}
			}

			/// <summary>
			/// Removes the row from the collection at once instead of marking it Deleted, so
			/// AcceptChanges/RejectChanges cannot bring it back.
			/// </summary>
			public void RemoveTSORow(TSORow row)
			{
				this.Rows.Remove(row);
			}
		}

		[DebuggerStepThrough]
		public class TSORow : DataRow
		{
			/// <summary>
			/// Set once in the constructor from the DataRowBuilder's table. All the column lookups
			/// below go through it.
			/// </summary>
			private TSODataTable tableTSO;

			/// <summary>
			/// Name disallows DBNull, so no StrongTypingException wrapping is used here. A new row
			/// whose Name is still unset holds DBNull, and the cast throws InvalidCastException.
			/// </summary>
			public string Name
			{
				get
				{
					return (string)this[this.tableTSO.NameColumn];
				}
				set
				{
					this[this.tableTSO.NameColumn] = value;
				}
			}

			/// <summary>
			/// This row has setters only for the coordinate and angle properties. Reading those
			/// values goes through the row indexer with the table's column accessors.
			/// </summary>
			public bool WorldXYZ
			{
				set
				{
					this[this.tableTSO.WorldXYZColumn] = value;
				}
			}

			public double X
			{
				set
				{
					this[this.tableTSO.XColumn] = value;
				}
			}

			public double Y
			{
				set
				{
					this[this.tableTSO.YColumn] = value;
				}
			}

			public double Z
			{
				set
				{
					this[this.tableTSO.ZColumn] = value;
				}
			}

			public bool WorldAngle
			{
				set
				{
					this[this.tableTSO.WorldAngleColumn] = value;
				}
			}

			public float A
			{
				set
				{
					this[this.tableTSO.AColumn] = value;
				}
			}

			public float B
			{
				set
				{
					this[this.tableTSO.BColumn] = value;
				}
			}

			public float C
			{
				set
				{
					this[this.tableTSO.CColumn] = value;
				}
			}

			/// <summary>
			/// A DBNull comment fails the string cast. The getter rethrows that as
			/// StrongTypingException and keeps the cast error as the inner exception. Call
			/// IsCommentNull first to avoid it.
			/// </summary>
			public string Comment
			{
				get
				{
					string result;
					try
					{
						result = (string)this[this.tableTSO.CommentColumn];
					}
					catch (InvalidCastException innerException)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", innerException);
					}
					return result;
				}
				set
				{
					this[this.tableTSO.CommentColumn] = value;
				}
			}

			/// <summary>
			/// Rows are built only by the table's NewRowFromBuilder, so base.Table is always a
			/// TSODataTable at this point.
			/// </summary>
			internal TSORow(DataRowBuilder rb) : base(rb)
			{
				this.tableTSO = (TSODataTable)base.Table;
			}

			/// <summary>
			/// IsNull checks the current version of the value, so this reports DBNull even for a
			/// new row. For example, a row from NewTSORow returns false here because WorldXYZ
			/// defaults to true.
			/// </summary>
			public bool IsWorldXYZNull()
			{
				return base.IsNull(this.tableTSO.WorldXYZColumn);
			}

			/// <summary>
			/// Convert.DBNull is DBNull.Value. Storing it clears the column, and the table's
			/// RowChanging/RowChanged events fire as for any other assignment.
			/// </summary>
			public void SetWorldXYZNull()
			{
				this[this.tableTSO.WorldXYZColumn] = Convert.DBNull;
			}

			/// <summary>
			/// Returns false for a fresh row from NewTSORow because X defaults to 20.0. Y and Z
			/// start as DBNull.
			/// </summary>
			public bool IsXNull()
			{
				return base.IsNull(this.tableTSO.XColumn);
			}

			public void SetXNull()
			{
				this[this.tableTSO.XColumn] = Convert.DBNull;
			}

			public bool IsYNull()
			{
				return base.IsNull(this.tableTSO.YColumn);
			}

			public void SetYNull()
			{
				this[this.tableTSO.YColumn] = Convert.DBNull;
			}

			public bool IsZNull()
			{
				return base.IsNull(this.tableTSO.ZColumn);
			}

			public void SetZNull()
			{
				this[this.tableTSO.ZColumn] = Convert.DBNull;
			}

			public bool IsWorldAngleNull()
			{
				return base.IsNull(this.tableTSO.WorldAngleColumn);
			}

			public void SetWorldAngleNull()
			{
				this[this.tableTSO.WorldAngleColumn] = Convert.DBNull;
			}

			/// <summary>
			/// A, B and C have no default, so they report null until they are assigned.
			/// </summary>
			public bool IsANull()
			{
				return base.IsNull(this.tableTSO.AColumn);
			}

			public void SetANull()
			{
				this[this.tableTSO.AColumn] = Convert.DBNull;
			}

			public bool IsBNull()
			{
				return base.IsNull(this.tableTSO.BColumn);
			}

			public void SetBNull()
			{
				this[this.tableTSO.BColumn] = Convert.DBNull;
			}

			public bool IsCNull()
			{
				return base.IsNull(this.tableTSO.CColumn);
			}

			public void SetCNull()
			{
				this[this.tableTSO.CColumn] = Convert.DBNull;
			}

			public bool IsCommentNull()
			{
				return base.IsNull(this.tableTSO.CommentColumn);
			}

			public void SetCommentNull()
			{
				this[this.tableTSO.CommentColumn] = Convert.DBNull;
			}
		}

		/// <summary>
		/// Immutable event payload that pairs the typed row with the action the table reported.
		/// </summary>
		[DebuggerStepThrough]
		public class TSORowChangeEvent : EventArgs
		{
			private TSORow eventRow;

			private DataRowAction eventAction;

			public TSORow Row
			{
				get
				{
					return this.eventRow;
				}
			}

			public DataRowAction Action
			{
				get
				{
					return this.eventAction;
				}
			}

			/// <summary>
			/// Both values are stored as given and not checked, so Row can be null if a caller
			/// passes null.
			/// </summary>
			public TSORowChangeEvent(TSORow row, DataRowAction action)
			{
				this.eventRow = row;
				this.eventAction = action;
			}
		}

		[DebuggerStepThrough]
		public class PtfBumpDefDataTable : DataTable, IEnumerable
		{
			private DataColumn columnindex;

			private DataColumn columnsize1;

			private DataColumn columnsize2;

			private DataColumn columnsize3;

			private DataColumn columnsize4;

			private DataColumn columndistance1;

			private DataColumn columndistance2;

			private DataColumn columndistance3;

			private DataColumn columndistance4;

			/// <summary>
			/// Copy constructor used to adopt an existing table's settings. Case sensitivity,
			/// locale and namespace are set only when the source table differs from its DataSet, so
			/// otherwise they stay unset and follow the DataSet this table joins. The source table
			/// must belong to a DataSet, or the comparisons throw.
			/// </summary>
			internal PtfBumpDefDataTable(DataTable table) : base(table.TableName)
			{
				if (table.CaseSensitive != table.DataSet.CaseSensitive)
				{
					this.CaseSensitive = table.CaseSensitive;
				}
				// Locales are compared by their culture names, so two CultureInfo objects for the
				// same culture count as equal.
				if (table.Locale.ToString() != table.DataSet.Locale.ToString())
				{
					this.Locale = table.Locale;
				}
				if (table.Namespace != table.DataSet.Namespace)
				{
					this.Namespace = table.Namespace;
				}
				// Prefix, MinimumCapacity and DisplayExpression are always copied. This
				// constructor adds no columns, so the column fields stay unset until InitVars
				// runs.
				this.Prefix = table.Prefix;
				this.MinimumCapacity = table.MinimumCapacity;
				this.DisplayExpression = table.DisplayExpression;
			}

			/// <summary>
			/// The default constructor names the table "PtfBumpDef" and builds its columns.
			/// CreateInstance uses this one.
			/// </summary>
			internal PtfBumpDefDataTable() : base("PtfBumpDef")
			{
				this.InitClass();
			}

			/// <summary>
			/// Hidden from designer property grids. It gives the same number as Rows.Count,
			/// including rows that are marked Deleted.
			/// </summary>
			[Browsable(false)]
			public int Count
			{
				get
				{
					return this.Rows.Count;
				}
			}

			internal DataColumn indexColumn
			{
				get
				{
					return this.columnindex;
				}
			}

			internal DataColumn size1Column
			{
				get
				{
					return this.columnsize1;
				}
			}

			internal DataColumn size2Column
			{
				get
				{
					return this.columnsize2;
				}
			}

			internal DataColumn size3Column
			{
				get
				{
					return this.columnsize3;
				}
			}

			internal DataColumn size4Column
			{
				get
				{
					return this.columnsize4;
				}
			}

			internal DataColumn distance1Column
			{
				get
				{
					return this.columndistance1;
				}
			}

			internal DataColumn distance2Column
			{
				get
				{
					return this.columndistance2;
				}
			}

			internal DataColumn distance3Column
			{
				get
				{
					return this.columndistance3;
				}
			}

			internal DataColumn distance4Column
			{
				get
				{
					return this.columndistance4;
				}
			}

			/// <summary>
			/// The cast is valid because NewRowFromBuilder creates PtfBumpDefRow instances.
			/// </summary>
			public PtfBumpDefRow this[int index]
			{
				get
				{
					return (PtfBumpDefRow)this.Rows[index];
				}
			}

			/// <summary>
			/// Field-like events. The OnRow* overrides below raise them after the base
			/// notification.
			/// </summary>
			public event TrkDsc.PtfBumpDefRowChangeEventHandler PtfBumpDefRowChanged;

			public event TrkDsc.PtfBumpDefRowChangeEventHandler PtfBumpDefRowChanging;

			public event TrkDsc.PtfBumpDefRowChangeEventHandler PtfBumpDefRowDeleted;

			public event TrkDsc.PtfBumpDefRowChangeEventHandler PtfBumpDefRowDeleting;

			/// <summary>
			/// ItemArray order must follow InitClass: index, then size1 to size4, then distance1 to
			/// distance4. Every column is supplied, so the size1 default of 0.1 is overwritten.
			/// </summary>
			public PtfBumpDefRow AddPtfBumpDefRow(long index, float size1, float size2, float size3, float size4, float distance1, float distance2, float distance3, float distance4)
			{
				PtfBumpDefRow ptfBumpDefRow = (PtfBumpDefRow)this.NewRow();
				ptfBumpDefRow.ItemArray = new object[]
				{
					index,
					size1,
					size2,
					size3,
					size4,
					distance1,
					distance2,
					distance3,
					distance4
				};
				this.Rows.Add(ptfBumpDefRow);
				return ptfBumpDefRow;
			}

			public void AddPtfBumpDefRow(PtfBumpDefRow row)
			{
				this.Rows.Add(row);
			}

			public virtual IEnumerator GetEnumerator()
			{
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// Binds the column fields again to the clone's columns after the base copy, for the
			/// same reason as TSODataTable.Clone.
			/// </summary>
			public override DataTable Clone()
			{
				TrkDsc.PtfBumpDefDataTable ptfBumpDefDataTable = (TrkDsc.PtfBumpDefDataTable)base.Clone();
				ptfBumpDefDataTable.InitVars();
				return ptfBumpDefDataTable;
			}

			protected override DataTable CreateInstance()
			{
				return new TrkDsc.PtfBumpDefDataTable();
			}

			/// <summary>
			/// Looks columns up by their lower-case names, which must match the names used in
			/// InitClass exactly.
			/// </summary>
			internal void InitVars()
			{
				this.columnindex = base.Columns["index"];
				this.columnsize1 = base.Columns["size1"];
				this.columnsize2 = base.Columns["size2"];
				this.columnsize3 = base.Columns["size3"];
				this.columnsize4 = base.Columns["size4"];
				this.columndistance1 = base.Columns["distance1"];
				this.columndistance2 = base.Columns["distance2"];
				this.columndistance3 = base.Columns["distance3"];
				this.columndistance4 = base.Columns["distance4"];
			}

			/// <summary>
			/// The index column is a long, and the eight measurement columns are floats. None of
			/// them disallows DBNull, so rows can hold nulls in any column.
			/// </summary>
			private void InitClass()
			{
				this.columnindex = new DataColumn("index", typeof(long), null, MappingType.Element);
				base.Columns.Add(this.columnindex);
				this.columnsize1 = new DataColumn("size1", typeof(float), null, MappingType.Element);
				base.Columns.Add(this.columnsize1);
				this.columnsize2 = new DataColumn("size2", typeof(float), null, MappingType.Element);
				base.Columns.Add(this.columnsize2);
				this.columnsize3 = new DataColumn("size3", typeof(float), null, MappingType.Element);
				base.Columns.Add(this.columnsize3);
				this.columnsize4 = new DataColumn("size4", typeof(float), null, MappingType.Element);
				base.Columns.Add(this.columnsize4);
				this.columndistance1 = new DataColumn("distance1", typeof(float), null, MappingType.Element);
				base.Columns.Add(this.columndistance1);
				this.columndistance2 = new DataColumn("distance2", typeof(float), null, MappingType.Element);
				base.Columns.Add(this.columndistance2);
				this.columndistance3 = new DataColumn("distance3", typeof(float), null, MappingType.Element);
				base.Columns.Add(this.columndistance3);
				this.columndistance4 = new DataColumn("distance4", typeof(float), null, MappingType.Element);
				base.Columns.Add(this.columndistance4);
				// size1 is the only column with a default. A row from NewPtfBumpDefRow starts with
				// size1 = 0.1, and its other columns are DBNull.
				this.columnsize1.DefaultValue = 0.1f;
			}

			public PtfBumpDefRow NewPtfBumpDefRow()
			{
				return (PtfBumpDefRow)this.NewRow();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new TrkDsc.PtfBumpDefRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(TrkDsc.PtfBumpDefRow);
			}

			/// <summary>
			/// Same ordering as in TSODataTable: base subscribers run first, then the typed
			/// PtfBumpDefRowChanged handlers.
			/// </summary>
			protected override void OnRowChanged(DataRowChangeEventArgs e)
			{
				base.OnRowChanged(e);
				if (this.PtfBumpDefRowChanged != null)
				{
					this.PtfBumpDefRowChanged(this, new PtfBumpDefRowChangeEvent((PtfBumpDefRow)e.Row, e.Action));
				}
			}

			protected override void OnRowChanging(DataRowChangeEventArgs e)
			{
				base.OnRowChanging(e);
				if (this.PtfBumpDefRowChanging != null)
				{
					this.PtfBumpDefRowChanging(this, new PtfBumpDefRowChangeEvent((PtfBumpDefRow)e.Row, e.Action));
				}
			}

			protected override void OnRowDeleted(DataRowChangeEventArgs e)
			{
				base.OnRowDeleted(e);
				if (this.PtfBumpDefRowDeleted != null)
				{
					this.PtfBumpDefRowDeleted(this, new PtfBumpDefRowChangeEvent((PtfBumpDefRow)e.Row, e.Action));
				}
			}

			protected override void OnRowDeleting(DataRowChangeEventArgs e)
			{
				base.OnRowDeleting(e);
				if (this.PtfBumpDefRowDeleting != null)
				{
					this.PtfBumpDefRowDeleting(this, new PtfBumpDefRowChangeEvent((PtfBumpDefRow)e.Row, e.Action));
				}
			}

			/// <summary>
			/// Removes the row outright rather than marking it for deletion.
			/// </summary>
			public void RemovePtfBumpDefRow(PtfBumpDefRow row)
			{
				this.Rows.Remove(row);
			}
		}

		[DebuggerStepThrough]
		public partial class PtfBumpDefRow : DataRow
		{
			/// <summary>
			/// Cached typed table, assigned once in the constructor below.
			/// </summary>
			private PtfBumpDefDataTable tablePtfBumpDef;

			/// <summary>
			/// The row has setters only. Reading values goes through the indexer with the table's
			/// column accessors, and the Is...Null methods test for DBNull.
			/// </summary>
			public long index
			{
				set
				{
					this[this.tablePtfBumpDef.indexColumn] = value;
				}
			}

			public float size1
			{
				set
				{
					this[this.tablePtfBumpDef.size1Column] = value;
				}
			}

			public float size2
			{
				set
				{
					this[this.tablePtfBumpDef.size2Column] = value;
				}
			}

			public float size3
			{
				set
				{
					this[this.tablePtfBumpDef.size3Column] = value;
				}
			}

			public float size4
			{
				set
				{
					this[this.tablePtfBumpDef.size4Column] = value;
				}
			}

			public float distance1
			{
				set
				{
					this[this.tablePtfBumpDef.distance1Column] = value;
				}
			}

			public float distance2
			{
				set
				{
					this[this.tablePtfBumpDef.distance2Column] = value;
				}
			}

			public float distance3
			{
				set
				{
					this[this.tablePtfBumpDef.distance3Column] = value;
				}
			}

			public float distance4
			{
				set
				{
					this[this.tablePtfBumpDef.distance4Column] = value;
				}
			}

			/// <summary>
			/// base.Table comes from the builder the table passes in, so this cast holds for rows
			/// this table creates.
			/// </summary>
			internal PtfBumpDefRow(DataRowBuilder rb) : base(rb)
			{
				this.tablePtfBumpDef = (PtfBumpDefDataTable)base.Table;
			}

			/// <summary>
			/// IsNull checks the current value of the column, so an unset index reports true.
			/// </summary>
			public bool IsindexNull()
			{
				return base.IsNull(this.tablePtfBumpDef.indexColumn);
			}

			public void SetindexNull()
			{
				this[this.tablePtfBumpDef.indexColumn] = Convert.DBNull;
			}

			/// <summary>
			/// For a fresh row this returns false because size1 defaults to 0.1. Issize2Null and
			/// the later checks return true until a value is set.
			/// </summary>
			public bool Issize1Null()
			{
				return base.IsNull(this.tablePtfBumpDef.size1Column);
			}

			/// <summary>
			/// Clearing size1 stores DBNull and does not restore the default. The column allows
			/// nulls, so the change is accepted.
			/// </summary>
			public void Setsize1Null()
			{
				this[this.tablePtfBumpDef.size1Column] = Convert.DBNull;
			}

			public bool Issize2Null()
			{
				return base.IsNull(this.tablePtfBumpDef.size2Column);
			}

			public void Setsize2Null()
			{
				this[this.tablePtfBumpDef.size2Column] = Convert.DBNull;
			}

			public bool Issize3Null()
			{
				return base.IsNull(this.tablePtfBumpDef.size3Column);
			}

			public void Setsize3Null()
			{
				this[this.tablePtfBumpDef.size3Column] = Convert.DBNull;
			}

			public bool Issize4Null()
			{
				return base.IsNull(this.tablePtfBumpDef.size4Column);
			}

			public void Setsize4Null()
			{
				this[this.tablePtfBumpDef.size4Column] = Convert.DBNull;
			}

			public bool Isdistance1Null()
			{
				return base.IsNull(this.tablePtfBumpDef.distance1Column);
			}

			public void Setdistance1Null()
			{
				this[this.tablePtfBumpDef.distance1Column] = Convert.DBNull;
			}

			/// <summary>
			/// distance2 has no default and allows DBNull, so this returns true for any row where
			/// it has not been set.
			/// </summary>
			public bool Isdistance2Null()
			{
				return base.IsNull(this.tablePtfBumpDef.distance2Column);
			}
		}
	}
}
