/*
 * Defines three typed ADO.NET tables nested in the TrkDsc data set, each with its own row class
 * and event-argument class. Each table creates its columns once in InitClass, keeps them in
 * DataColumn fields, and points those fields at the copied columns again in InitVars after a
 * clone. Row accessors read and write cells through those fields. Add methods fill ItemArray in
 * column order and take the parent's link value from a fixed ordinal of the parent row. Rows.Add
 * and Rows.Remove raise the base row events, which the overridden On methods raise again as typed
 * events. Rows reach their parents through DataRelations looked up by name, so the data set must
 * register those names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TrkMaker
{
  public partial class TrkDsc : DataSet
  {
    public partial class TractionRowChangeEvent : EventArgs
    {
      /// <summary>
      /// Gives handlers the changed row already typed, so they need no cast from DataRow.
      /// </summary>
      public TractionRow Row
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
      /// Stores the row and action exactly as passed. Neither argument is checked.
      /// </summary>
      public TractionRowChangeEvent(TractionRow row, DataRowAction action)
      {
        this.eventRow = row;
        this.eventAction = action;
      }
    }
    #region TractionTexCoordClass
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over this class's code instead of into it.
    /// </summary>
    [DebuggerStepThrough]
    public class TractionTexCoordDataTable : DataTable, System.Collections.IEnumerable
    {
      /// <summary>
      /// Set by InitClass when the table is built, and by InitVars after a clone. Every typed row
      /// accessor reads its cell through these fields, so they must refer to this table's own
      /// column objects.
      /// </summary>
      private DataColumn columnSurface;

      private DataColumn columnUCoord;

      private DataColumn columnVCoord;

      private DataColumn columnTraction_Id;

      /// <summary>
      /// Each of these typed events is raised by an On override below, after the matching base
      /// DataTable event, with the row cast to TractionTexCoordRow.
      /// </summary>
      public event TractionTexCoordRowChangeEventHandler TractionTexCoordRowChanged;

      /// <summary>
      /// Raised before the change is committed. An exception thrown by a handler stops the change.
      /// </summary>
      public event TractionTexCoordRowChangeEventHandler TractionTexCoordRowChanging;

      public event TractionTexCoordRowChangeEventHandler TractionTexCoordRowDeleted;

      public event TractionTexCoordRowChangeEventHandler TractionTexCoordRowDeleting;

      /// <summary>
      /// Reports Rows.Count. Rows marked Deleted stay in Rows until changes are accepted, so they
      /// are counted too. Browsable(false) hides the property from the Windows Forms property grid.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.ComponentModel.Browsable(false)]
      public int Count
      {
        get
        {
          return this.Rows.Count;
        }
      }

      /// <summary>
      /// Internal accessors that let the row class reach cells by column object rather than by name
      /// lookup.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal DataColumn SurfaceColumn
      {
        get
        {
          return this.columnSurface;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      internal DataColumn UCoordColumn
      {
        get
        {
          return this.columnUCoord;
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal DataColumn VCoordColumn
      {
        get
        {
          return this.columnVCoord;
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal DataColumn Traction_IdColumn
      {
        get
        {
          return this.columnTraction_Id;
        }
      }
      /// <summary>
      /// The table name is set before InitClass runs, so the columns are added to a table that is
      /// already named.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal TractionTexCoordDataTable()
      {
        this.TableName = "TractionTexCoord";
        this.InitClass();
      }
      /// <summary>
      /// Copies only the settings that differ from the owning data set. The source table must
      /// belong to a DataSet, or the table.DataSet accesses throw NullReferenceException. This
      /// constructor adds no columns, so the column fields stay null until InitVars runs.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal TractionTexCoordDataTable(DataTable table) : base(table.TableName)
      {
        if (table.CaseSensitive != table.DataSet.CaseSensitive)
        {
          this.CaseSensitive = table.CaseSensitive;
        }
        // Locales are compared by their string names, for example "en-US" against "de-DE". Only a
        // mismatch is copied.
        if (table.Locale.ToString() != table.DataSet.Locale.ToString())
        {
          this.Locale = table.Locale;
        }
        if (table.Namespace != table.DataSet.Namespace)
        {
          this.Namespace = table.Namespace;
        }
        // These three settings are copied unconditionally, whatever the data set holds.
        this.Prefix = table.Prefix;
        this.MinimumCapacity = table.MinimumCapacity;
        this.DisplayExpression = table.DisplayExpression;
      }
      /// <summary>
      /// Casts the stored row to the typed row. The cast succeeds because NewRowFromBuilder only
      /// ever creates TractionTexCoordRow instances.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public TractionTexCoordRow this[int index]
      {
        get
        {
          return (TractionTexCoordRow)this.Rows[index];
        }
      }

      /// <summary>
      /// Builds, fills and attaches a row in one call, then returns it so the caller can use it at
      /// once.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public TractionTexCoordRow AddTractionTexCoordRow(sbyte Surface, float UCoord, float VCoord, TractionRow parentTractionRowByTraction_TractionTexCoord)
      {
        TractionTexCoordRow tractionTexCoordRow = (TractionTexCoordRow)this.NewRow();
        // Values must follow the column order set in InitClass: Surface, UCoord, VCoord,
        // Traction_Id. For example, (2, 0.5f, 0.25f, t) stores 2, 0.5 and 0.25, and Traction_Id
        // becomes whatever t holds at ordinal 9, converted to int. A null parent throws here,
        // before Rows.Add runs, so the table is left unchanged.
        tractionTexCoordRow.ItemArray = new object[]
        {
          Surface,
          UCoord,
          VCoord,
          parentTractionRowByTraction_TractionTexCoord[9]
        };
        // Attaches the row and checks constraints. The Changing and Changed events fire with
        // action Add.
        this.Rows.Add(tractionTexCoordRow);
        return tractionTexCoordRow;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public void AddTractionTexCoordRow(TractionTexCoordRow row)
      {
        this.Rows.Add(row);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public System.Collections.IEnumerator GetEnumerator()
      {
        return this.Rows.GetEnumerator();
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public override DataTable Clone()
      {
        TractionTexCoordDataTable tractionTexCoordDataTable = (TractionTexCoordDataTable)base.Clone();
        tractionTexCoordDataTable.InitVars();
        return tractionTexCoordDataTable;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override DataTable CreateInstance()
      {
        return new TractionTexCoordDataTable();
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal void InitVars()
      {
        this.columnSurface = base.Columns["Surface"];
        this.columnUCoord = base.Columns["UCoord"];
        this.columnVCoord = base.Columns["VCoord"];
        this.columnTraction_Id = base.Columns["Traction_Id"];
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      private void InitClass()
      {
        this.columnSurface = new DataColumn("Surface", typeof(sbyte), null, MappingType.Element);
        base.Columns.Add(this.columnSurface);
        this.columnUCoord = new DataColumn("UCoord", typeof(float), null, MappingType.Element);
        base.Columns.Add(this.columnUCoord);
        this.columnVCoord = new DataColumn("VCoord", typeof(float), null, MappingType.Element);
        base.Columns.Add(this.columnVCoord);
        // MappingType.Hidden keeps Traction_Id out of the XML as an element. It only links each
        // row to its traction row.
        this.columnTraction_Id = new DataColumn("Traction_Id", typeof(int), null, MappingType.Hidden);
        base.Columns.Add(this.columnTraction_Id);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public TractionTexCoordRow NewTractionTexCoordRow()
      {
        return (TractionTexCoordRow)this.NewRow();
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
      {
        return new TractionTexCoordRow(builder);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override System.Type GetRowType()
      {
        return typeof(TractionTexCoordRow);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override void OnRowChanged(DataRowChangeEventArgs e)
      {
        base.OnRowChanged(e);
        if (this.TractionTexCoordRowChanged != null)
        {
          this.TractionTexCoordRowChanged(this, new TractionTexCoordRowChangeEvent((TractionTexCoordRow)e.Row, e.Action));
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override void OnRowChanging(DataRowChangeEventArgs e)
      {
        base.OnRowChanging(e);
        if (this.TractionTexCoordRowChanging != null)
        {
          this.TractionTexCoordRowChanging(this, new TractionTexCoordRowChangeEvent((TractionTexCoordRow)e.Row, e.Action));
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override void OnRowDeleted(DataRowChangeEventArgs e)
      {
        base.OnRowDeleted(e);
        if (this.TractionTexCoordRowDeleted != null)
        {
          this.TractionTexCoordRowDeleted(this, new TractionTexCoordRowChangeEvent((TractionTexCoordRow)e.Row, e.Action));
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override void OnRowDeleting(DataRowChangeEventArgs e)
      {
        base.OnRowDeleting(e);
        if (this.TractionTexCoordRowDeleting != null)
        {
          this.TractionTexCoordRowDeleting(this, new TractionTexCoordRowChangeEvent((TractionTexCoordRow)e.Row, e.Action));
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public void RemoveTractionTexCoordRow(TractionTexCoordRow row)
      {
        this.Rows.Remove(row);
      }
    }
    /// <summary>
    /// Typed row that reads and writes cells through the column fields of its table.
    /// </summary>
    [DebuggerStepThrough]
    public class TractionTexCoordRow : DataRow
    {
      private TractionTexCoordDataTable tableTractionTexCoord;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal TractionTexCoordRow(DataRowBuilder rb) : base(rb)
      {
        // Caches the owning table once. The builder always comes from the NewRowFromBuilder of
        // this table, so the cast holds.
        this.tableTractionTexCoord = (TractionTexCoordDataTable)this.Table;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public sbyte Surface
      {
        set
        {
          base[this.tableTractionTexCoord.SurfaceColumn] = value;
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public float UCoord
      {
        set
        {
          base[this.tableTractionTexCoord.UCoordColumn] = value;
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public float VCoord
      {
        set
        {
          base[this.tableTractionTexCoord.VCoordColumn] = value;
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public TractionRow TractionRow
      {
        get
        {
          return (TractionRow)this.GetParentRow(this.Table.ParentRelations["Traction_TractionTexCoord"]);
        }
        set
        {
          this.SetParentRow(value, this.Table.ParentRelations["Traction_TractionTexCoord"]);
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsSurfaceNull()
      {
        return this.IsNull(this.tableTractionTexCoord.SurfaceColumn);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public void SetSurfaceNull()
      {
        base[this.tableTractionTexCoord.SurfaceColumn] = Convert.DBNull;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsUCoordNull()
      {
        return this.IsNull(this.tableTractionTexCoord.UCoordColumn);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public void SetUCoordNull()
      {
        base[this.tableTractionTexCoord.UCoordColumn] = Convert.DBNull;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsVCoordNull()
      {
        return this.IsNull(this.tableTractionTexCoord.VCoordColumn);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public void SetVCoordNull()
      {
        base[this.tableTractionTexCoord.VCoordColumn] = Convert.DBNull;
      }
    }
    [DebuggerStepThrough]
    public class TractionTexCoordRowChangeEvent : EventArgs
    {
      private TractionTexCoordRow eventRow;

      private DataRowAction eventAction;

      public TractionTexCoordRow Row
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
      /// Stores the row and action as given. No check is made on either.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public TractionTexCoordRowChangeEvent(TractionTexCoordRow row, DataRowAction action)
      {
        this.eventRow = row;
        this.eventAction = action;
      }
    }
    #endregion
    #region ContourClass
    /// <summary>
    /// Table of contours. Each row gives start and end values of Latitude, Z and Grad for one
    /// section.
    /// </summary>
    [DebuggerStepThrough]
    public class ContourDataTable : DataTable, System.Collections.IEnumerable
    {
      /// <summary>
      /// Set by InitClass or InitVars. ContourRow's accessors depend on them pointing at this
      /// table's columns.
      /// </summary>
      private DataColumn columnLatitude;
      private DataColumn columnZ;
      private DataColumn columnGrad;
      private DataColumn columnLatitude_End;
      private DataColumn columnZ_End;
      private DataColumn columnGrad_End;
      private DataColumn columnSection_Id;

      /// <summary>
      /// Each typed event is raised after its base DataTable event, carrying the row as a
      /// ContourRow.
      /// </summary>
      public event ContourRowChangeEventHandler ContourRowChanged;

      public event ContourRowChangeEventHandler ContourRowChanging;

      public event ContourRowChangeEventHandler ContourRowDeleted;

      public event ContourRowChangeEventHandler ContourRowDeleting;

      /// <summary>
      /// Returns Rows.Count, which includes rows marked Deleted but not yet accepted.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.ComponentModel.Browsable(false)]
      public int Count
      {
        get
        {
          return this.Rows.Count;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      internal DataColumn LatitudeColumn
      {
        get
        {
          return this.columnLatitude;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      internal DataColumn ZColumn
      {
        get
        {
          return this.columnZ;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      internal DataColumn GradColumn
      {
        get
        {
          return this.columnGrad;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      internal DataColumn Latitude_EndColumn
      {
        get
        {
          return this.columnLatitude_End;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      internal DataColumn Z_EndColumn
      {
        get
        {
          return this.columnZ_End;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      internal DataColumn Grad_EndColumn
      {
        get
        {
          return this.columnGrad_End;
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal DataColumn Section_IdColumn
      {
        get
        {
          return this.columnSection_Id;
        }
      }
      /// <summary>
      /// Names the table before InitClass adds its seven columns.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal ContourDataTable()
      {
        this.TableName = "Contour";
        this.InitClass();
      }
      /// <summary>
      /// Copies the source table's settings that differ from its data set. This constructor adds no
      /// columns, so InitVars must run before any typed access.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal ContourDataTable(DataTable table) : base(table.TableName)
      {
        if (table.CaseSensitive != table.DataSet.CaseSensitive)
        {
          this.CaseSensitive = table.CaseSensitive;
        }
        if (table.Locale.ToString() != table.DataSet.Locale.ToString())
        {
          this.Locale = table.Locale;
        }
        if (table.Namespace != table.DataSet.Namespace)
        {
          this.Namespace = table.Namespace;
        }
        this.Prefix = table.Prefix;
        this.MinimumCapacity = table.MinimumCapacity;
        this.DisplayExpression = table.DisplayExpression;
      }
      /// <summary>
      /// The cast holds because NewRowFromBuilder only creates ContourRow instances.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public ContourRow this[int index]
      {
        get
        {
          return (ContourRow)this.Rows[index];
        }
      }
      /// <summary>
      /// Start and end values are stored as given. Nothing here checks that Latitude_End exceeds
      /// Latitude, or that the Z and Grad values agree with each other.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public ContourRow AddContourRow(double Latitude, double Z, double Grad, double Latitude_End, double Z_End, double Grad_End, SectionRow parentSectionRowBySection_Contour)
      {
        ContourRow contourRow = (ContourRow)this.NewRow();
        // Values follow the column order from InitClass. For example, (0, 12.5, 0.02, 100, 14.5,
        // 0.02, s) stores Z 12.5 at Latitude 0 and Z 14.5 at Latitude_End 100, and Section_Id
        // takes s[8]. A null parent throws before the row is added.
        contourRow.ItemArray = new object[]
        {
          Latitude,
          Z,
          Grad,
          Latitude_End,
          Z_End,
          Grad_End,
          parentSectionRowBySection_Contour[8]
        };
        // Adds the row and raises Changing and Changed with action Add.
        this.Rows.Add(contourRow);
        return contourRow;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public void AddContourRow(ContourRow row)
      {
        this.Rows.Add(row);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public System.Collections.IEnumerator GetEnumerator()
      {
        return this.Rows.GetEnumerator();
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public override DataTable Clone()
      {
        ContourDataTable contourDataTable = (ContourDataTable)base.Clone();
        contourDataTable.InitVars();
        return contourDataTable;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override DataTable CreateInstance()
      {
        return new ContourDataTable();
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal void InitVars()
      {
        this.columnLatitude = base.Columns["Latitude"];
        this.columnZ = base.Columns["Z"];
        this.columnGrad = base.Columns["Grad"];
        this.columnLatitude_End = base.Columns["Latitude_End"];
        this.columnZ_End = base.Columns["Z_End"];
        this.columnGrad_End = base.Columns["Grad_End"];
        this.columnSection_Id = base.Columns["Section_Id"];
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      private void InitClass()
      {
        this.columnLatitude = new DataColumn("Latitude", typeof(double), null, MappingType.Element);
        base.Columns.Add(this.columnLatitude);
        this.columnZ = new DataColumn("Z", typeof(double), null, MappingType.Element);
        base.Columns.Add(this.columnZ);
        this.columnGrad = new DataColumn("Grad", typeof(double), null, MappingType.Element);
        base.Columns.Add(this.columnGrad);
        this.columnLatitude_End = new DataColumn("Latitude_End", typeof(double), null, MappingType.Element);
        base.Columns.Add(this.columnLatitude_End);
        this.columnZ_End = new DataColumn("Z_End", typeof(double), null, MappingType.Element);
        base.Columns.Add(this.columnZ_End);
        this.columnGrad_End = new DataColumn("Grad_End", typeof(double), null, MappingType.Element);
        base.Columns.Add(this.columnGrad_End);
        // Hidden mapping keeps the link to the parent section out of the XML as an element.
        this.columnSection_Id = new DataColumn("Section_Id", typeof(int), null, MappingType.Hidden);
        base.Columns.Add(this.columnSection_Id);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public ContourRow NewContourRow()
      {
        return (ContourRow)this.NewRow();
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
      {
        return new ContourRow(builder);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override System.Type GetRowType()
      {
        return typeof(ContourRow);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override void OnRowChanged(DataRowChangeEventArgs e)
      {
        base.OnRowChanged(e);
        if (this.ContourRowChanged != null)
        {
          this.ContourRowChanged(this, new ContourRowChangeEvent((ContourRow)e.Row, e.Action));
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override void OnRowChanging(DataRowChangeEventArgs e)
      {
        base.OnRowChanging(e);
        if (this.ContourRowChanging != null)
        {
          this.ContourRowChanging(this, new ContourRowChangeEvent((ContourRow)e.Row, e.Action));
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override void OnRowDeleted(DataRowChangeEventArgs e)
      {
        base.OnRowDeleted(e);
        if (this.ContourRowDeleted != null)
        {
          this.ContourRowDeleted(this, new ContourRowChangeEvent((ContourRow)e.Row, e.Action));
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override void OnRowDeleting(DataRowChangeEventArgs e)
      {
        base.OnRowDeleting(e);
        if (this.ContourRowDeleting != null)
        {
          this.ContourRowDeleting(this, new ContourRowChangeEvent((ContourRow)e.Row, e.Action));
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public void RemoveContourRow(ContourRow row)
      {
        this.Rows.Remove(row);
      }
    }
    [DebuggerStepThrough]
    public class ContourRow : DataRow
    {
      private ContourDataTable tableContour;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal ContourRow(DataRowBuilder rb) : base(rb)
      {
        // Caches the owning table, which is always a ContourDataTable because only its
        // NewRowFromBuilder creates ContourRow.
        this.tableContour = (ContourDataTable)this.Table;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public double Latitude
      {
        set
        {
          base[this.tableContour.LatitudeColumn] = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public double Z
      {
        set
        {
          base[this.tableContour.ZColumn] = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public double Grad
      {
        set
        {
          base[this.tableContour.GradColumn] = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public double Latitude_End
      {
        set
        {
          base[this.tableContour.Latitude_EndColumn] = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public double Z_End
      {
        set
        {
          base[this.tableContour.Z_EndColumn] = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public double Grad_End
      {
        set
        {
          base[this.tableContour.Grad_EndColumn] = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public SectionRow SectionRow
      {
        get
        {
          return (SectionRow)this.GetParentRow(this.Table.ParentRelations["Section_Contour"]);
        }
        set
        {
          this.SetParentRow(value, this.Table.ParentRelations["Section_Contour"]);
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsLatitudeNull()
      {
        return this.IsNull(this.tableContour.LatitudeColumn);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public void SetLatitudeNull()
      {
        base[this.tableContour.LatitudeColumn] = Convert.DBNull;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsZNull()
      {
        return this.IsNull(this.tableContour.ZColumn);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public void SetZNull()
      {
        base[this.tableContour.ZColumn] = Convert.DBNull;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsGradNull()
      {
        return this.IsNull(this.tableContour.GradColumn);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public void SetGradNull()
      {
        base[this.tableContour.GradColumn] = Convert.DBNull;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsLatitude_EndNull()
      {
        return this.IsNull(this.tableContour.Latitude_EndColumn);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public void SetLatitude_EndNull()
      {
        base[this.tableContour.Latitude_EndColumn] = Convert.DBNull;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsZ_EndNull()
      {
        return this.IsNull(this.tableContour.Z_EndColumn);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public void SetZ_EndNull()
      {
        base[this.tableContour.Z_EndColumn] = Convert.DBNull;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsGrad_EndNull()
      {
        return this.IsNull(this.tableContour.Grad_EndColumn);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public void SetGrad_EndNull()
      {
        base[this.tableContour.Grad_EndColumn] = Convert.DBNull;
      }
    }
    [DebuggerStepThrough]
    public class ContourRowChangeEvent : EventArgs
    {
      private ContourRow eventRow;

      private DataRowAction eventAction;

      public ContourRow Row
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
      /// Keeps the row and action for handlers of the typed contour events.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public ContourRowChangeEvent(ContourRow row, DataRowAction action)
      {
        this.eventRow = row;
        this.eventAction = action;
      }
    }
    #endregion

    [DebuggerStepThrough]
    public partial class PtfBumpRefDataTable : DataTable, System.Collections.IEnumerable
    {
      /// <summary>
      /// Column fields used by the typed accessors. They must refer to this table's own columns.
      /// </summary>
      private DataColumn columnindex;
      private DataColumn columnlat_start;
      private DataColumn columnlat_end;
      private DataColumn columnSection_Id;

      /// <summary>
      /// Typed counterparts of the base row events, each carrying a PtfBumpRefRow.
      /// </summary>
      public event PtfBumpRefRowChangeEventHandler PtfBumpRefRowChanged;

      public event PtfBumpRefRowChangeEventHandler PtfBumpRefRowChanging;

      public event PtfBumpRefRowChangeEventHandler PtfBumpRefRowDeleted;

      public event PtfBumpRefRowChangeEventHandler PtfBumpRefRowDeleting;

      /// <summary>
      /// Counts every row in Rows, including rows marked Deleted but not yet accepted.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.ComponentModel.Browsable(false)]
      public int Count
      {
        get
        {
          return this.Rows.Count;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      internal DataColumn indexColumn
      {
        get
        {
          return this.columnindex;
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal DataColumn lat_startColumn
      {
        get
        {
          return this.columnlat_start;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      internal DataColumn lat_endColumn
      {
        get
        {
          return this.columnlat_end;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      internal DataColumn Section_IdColumn
      {
        get
        {
          return this.columnSection_Id;
        }
      }
      /// <summary>
      /// Names the table before InitClass runs, so the columns are created on a named table.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PtfBumpRefDataTable()
      {
        this.TableName = "PtfBumpRef";
        this.InitClass();
      }
      /// <summary>
      /// Copies only the settings that differ from the owning data set. The source table must have
      /// a DataSet, and no columns are added here.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal PtfBumpRefDataTable(DataTable table) : base(table.TableName)
      {
        if (table.CaseSensitive != table.DataSet.CaseSensitive)
        {
          this.CaseSensitive = table.CaseSensitive;
        }
        if (table.Locale.ToString() != table.DataSet.Locale.ToString())
        {
          this.Locale = table.Locale;
        }
        if (table.Namespace != table.DataSet.Namespace)
        {
          this.Namespace = table.Namespace;
        }
        this.Prefix = table.Prefix;
        this.MinimumCapacity = table.MinimumCapacity;
        this.DisplayExpression = table.DisplayExpression;
      }
      /// <summary>
      /// Casts each stored row to PtfBumpRefRow.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public PtfBumpRefRow this[int index]
      {
        get
        {
          return (PtfBumpRefRow)this.Rows[index];
        }
      }
      /// <summary>
      /// Nothing here checks that lat_start is below lat_end, and index is stored as given.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public PtfBumpRefRow AddPtfBumpRefRow(long index, float lat_start, float lat_end, SectionRow parentSectionRowBySection_PtfBumpRef)
      {
        PtfBumpRefRow ptfBumpRefRow = (PtfBumpRefRow)this.NewRow();
        // The values are converted to the column types when ItemArray is set. Section_Id comes
        // from ordinal 8 of the parent, so a null parent throws before anything is added.
        ptfBumpRefRow.ItemArray = new object[]
        {
          index,
          lat_start,
          lat_end,
          parentSectionRowBySection_PtfBumpRef[8]
        };
        // Attaches the row, checks constraints and raises Changing and Changed with action Add,
        // then returns the attached row.
        this.Rows.Add(ptfBumpRefRow);
        return ptfBumpRefRow;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public void AddPtfBumpRefRow(PtfBumpRefRow row)
      {
        this.Rows.Add(row);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public System.Collections.IEnumerator GetEnumerator()
      {
        return this.Rows.GetEnumerator();
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public override DataTable Clone()
      {
        PtfBumpRefDataTable ptfBumpRefDataTable = (PtfBumpRefDataTable)base.Clone();
        ptfBumpRefDataTable.InitVars();
        return ptfBumpRefDataTable;
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override DataTable CreateInstance()
      {
        return new PtfBumpRefDataTable();
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal void InitVars()
      {
        this.columnindex = base.Columns["index"];
        this.columnlat_start = base.Columns["lat_start"];
        this.columnlat_end = base.Columns["lat_end"];
        this.columnSection_Id = base.Columns["Section_Id"];
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      private void InitClass()
      {
        this.columnindex = new DataColumn("index", typeof(long), null, MappingType.Element);
        base.Columns.Add(this.columnindex);
        this.columnlat_start = new DataColumn("lat_start", typeof(float), null, MappingType.Element);
        base.Columns.Add(this.columnlat_start);
        this.columnlat_end = new DataColumn("lat_end", typeof(float), null, MappingType.Element);
        base.Columns.Add(this.columnlat_end);
        this.columnSection_Id = new DataColumn("Section_Id", typeof(int), null, MappingType.Hidden);
        base.Columns.Add(this.columnSection_Id);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public PtfBumpRefRow NewPtfBumpRefRow()
      {
        return (PtfBumpRefRow)this.NewRow();
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
      {
        return new PtfBumpRefRow(builder);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override System.Type GetRowType()
      {
        return typeof(PtfBumpRefRow);
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override void OnRowChanged(DataRowChangeEventArgs e)
      {
        base.OnRowChanged(e);
        if (this.PtfBumpRefRowChanged != null)
        {
          this.PtfBumpRefRowChanged(this, new PtfBumpRefRowChangeEvent((PtfBumpRefRow)e.Row, e.Action));
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override void OnRowChanging(DataRowChangeEventArgs e)
      {
        base.OnRowChanging(e);
        if (this.PtfBumpRefRowChanging != null)
        {
          this.PtfBumpRefRowChanging(this, new PtfBumpRefRowChangeEvent((PtfBumpRefRow)e.Row, e.Action));
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override void OnRowDeleted(DataRowChangeEventArgs e)
      {
        base.OnRowDeleted(e);
        if (this.PtfBumpRefRowDeleted != null)
        {
          this.PtfBumpRefRowDeleted(this, new PtfBumpRefRowChangeEvent((PtfBumpRefRow)e.Row, e.Action));
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      protected override void OnRowDeleting(DataRowChangeEventArgs e)
      {
        base.OnRowDeleting(e);
        if (this.PtfBumpRefRowDeleting != null)
        {
          this.PtfBumpRefRowDeleting(this, new PtfBumpRefRowChangeEvent((PtfBumpRefRow)e.Row, e.Action));
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCode]
      public void RemovePtfBumpRefRow(PtfBumpRefRow row)
      {
        this.Rows.Remove(row);
      }
    }
  }
}
