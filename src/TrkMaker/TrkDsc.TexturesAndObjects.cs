/*
 * The Section children PtfBumpScale and Mesh, and the top-level texture, material, detail and
 * object tables of TrkDsc. One column per field of the native record, in offset order; a Section
 * child ends with the hidden Section_Id that its Add method takes from the parent's ordinal 8.
 * Also the row and event classes of PtfBumpRef, whose table is in TrkDsc.TexCoordContourBumpRef.cs.
 */
using System;
using System.Data;

namespace TrkMaker {
public partial class TrkDsc : DataSet {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PtfBumpScaleDataTable : DataTable, System.Collections.IEnumerable {
        /// <summary>
        /// Set by InitClass on a new table or by InitVars on a clone. Every typed property of
        /// PtfBumpScaleRow reads through these fields, so they must be non-null before any row
        /// property is used.
        /// </summary>
        private DataColumn columnindex;
        private DataColumn columnlat_start;
        private DataColumn columnlat_end;
        private DataColumn columnscale;
        private DataColumn columnSection_Id;

        /// <summary>
        /// Typed versions of DataTable's RowChanged, RowChanging, RowDeleted and RowDeleting for
        /// this table. Each one is raised from the matching override below, after the base event
        /// has run.
        /// </summary>
        public event PtfBumpScaleRowChangeEventHandler PtfBumpScaleRowChanged;
        public event PtfBumpScaleRowChangeEventHandler PtfBumpScaleRowChanging;
        public event PtfBumpScaleRowChangeEventHandler PtfBumpScaleRowDeleted;
        public event PtfBumpScaleRowChangeEventHandler PtfBumpScaleRowDeleting;

        /// <summary>
        /// This constructor copies the name and display settings of an existing table but creates
        /// no columns, because it never calls InitClass. The column fields stay null until InitVars
        /// runs against columns that already exist. The table passed in must belong to a DataSet;
        /// otherwise the first comparison throws NullReferenceException.
        /// </summary>
        internal PtfBumpScaleDataTable(DataTable table) : 
                base(table.TableName) {
            // Case sensitivity, locale and namespace are copied only when the source table
            // overrides its DataSet's value. When the values match, this table keeps inheriting
            // them from whatever DataSet it joins.
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            // The locales are compared by CultureInfo.ToString, which returns the culture name.
            // Two culture objects with the same name, for example both "en-US", count as equal,
            // and no Locale is set.
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                this.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                this.Namespace = table.Namespace;
            }
            // Prefix, MinimumCapacity and DisplayExpression are copied whether or not they differ
            // from the DataSet.
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }

        /// <summary>
        /// This constructor names the table "PtfBumpScale" and builds all five columns through
        /// InitClass, in the order that AddPtfBumpScaleRow's value array relies on.
        /// </summary>
        internal PtfBumpScaleDataTable() : 
                base("PtfBumpScale") {
            this.InitClass();
        }

        /// <summary>
        /// Count is the number of entries in Rows. That number includes rows marked Deleted until
        /// their changes are accepted. Browsable(false) hides the property from designer property
        /// grids.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int Count { get { return this.Rows.Count; } }

        /// <summary>
        /// These column accessors are used by PtfBumpScaleRow. On a table made with the copy
        /// constructor they return null until InitVars has run.
        /// </summary>
        internal DataColumn indexColumn { get { return this.columnindex; } }
        internal DataColumn lat_startColumn { get { return this.columnlat_start; } }
        internal DataColumn lat_endColumn { get { return this.columnlat_end; } }
        internal DataColumn scaleColumn { get { return this.columnscale; } }
        internal DataColumn Section_IdColumn { get { return this.columnSection_Id; } }

        /// <summary>
        /// Gives positional access with a typed result by casting Rows[index]. An index outside 0
        /// to Count-1 throws IndexOutOfRangeException from the row collection.
        /// </summary>
        public PtfBumpScaleRow this[int index] { get { return ((PtfBumpScaleRow)(this.Rows[index])); } }

        /// <summary>
        /// Creates, fills and appends a row in one call. Values go in column order: index,
        /// lat_start, lat_end, scale, then Section_Id taken from the parent's ordinal 8. For
        /// example, AddPtfBumpScaleRow(2, -1.5f, 1.5f, 0.8f, sec), where sec[8] is 7, stores 2,
        /// -1.5, 1.5, 0.8 and 7. A null parent throws NullReferenceException before any row exists.
        /// </summary>
        public PtfBumpScaleRow AddPtfBumpScaleRow(long index, float lat_start, float lat_end, float scale, SectionRow parentSectionRowBySection_PtfBumpScale) {
            // NewRow builds its row through NewRowFromBuilder, so the cast to PtfBumpScaleRow
            // holds for every row this table creates. The row stays detached until Rows.Add.
            PtfBumpScaleRow rowPtfBumpScaleRow = ((PtfBumpScaleRow)(this.NewRow()));
            // Assigning ItemArray converts each value to its column's type. A value that cannot be
            // converted throws, and the row is never added. If the parent holds DBNull at ordinal
            // 8, Section_Id is left null.
            rowPtfBumpScaleRow.ItemArray = new object[] { index, lat_start, lat_end, scale, parentSectionRowBySection_PtfBumpScale[8] };
            // Adding the row raises RowChanging and RowChanged with action Add. The overrides
            // below forward these as PtfBumpScaleRowChanging and PtfBumpScaleRowChanged.
            this.Rows.Add(rowPtfBumpScaleRow);
            return rowPtfBumpScaleRow;
        }

        /// <summary>
        /// Enumerates the same collection as Rows. A foreach loop therefore yields PtfBumpScaleRow
        /// objects typed as object, in insertion order, including deleted rows whose changes are
        /// not yet accepted.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }

        /// <summary>
        /// base.Clone copies the schema into a new instance obtained from CreateInstance. That
        /// instance's column fields were set by its own InitClass, so InitVars rebinds them by name
        /// to the columns the clone actually holds.
        /// </summary>
        public override DataTable Clone() {
            PtfBumpScaleDataTable cln = ((PtfBumpScaleDataTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Makes DataTable's cloning create a PtfBumpScaleDataTable instead of a plain DataTable.
        /// The cast in Clone depends on this.
        /// </summary>
        protected override DataTable CreateInstance() {
            return new PtfBumpScaleDataTable();
        }

        /// <summary>
        /// Looks each column up by name. A missing name yields null from the Columns indexer, and
        /// any row property that uses that field then fails on access.
        /// </summary>
        internal void InitVars() {
            this.columnindex = base.Columns["index"];
            this.columnlat_start = base.Columns["lat_start"];
            this.columnlat_end = base.Columns["lat_end"];
            this.columnscale = base.Columns["scale"];
            this.columnSection_Id = base.Columns["Section_Id"];
        }

        /// <summary>
        /// Defines the schema: index (long), lat_start, lat_end and scale (float), then Section_Id
        /// (int). The Add method's array is matched to these positions, so reordering these lines
        /// puts passed values into the wrong columns.
        /// </summary>
        private void InitClass() {
            this.columnindex = new DataColumn("index", typeof(long), null, MappingType.Element);
            base.Columns.Add(this.columnindex);
            this.columnlat_start = new DataColumn("lat_start", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnlat_start);
            this.columnlat_end = new DataColumn("lat_end", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnlat_end);
            this.columnscale = new DataColumn("scale", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnscale);
            // Section_Id is mapped as Hidden, while every other column here is an Element. It
            // therefore gets no XML element of its own, although it still holds the value read
            // from the parent Section row.
            this.columnSection_Id = new DataColumn("Section_Id", typeof(int), null, MappingType.Hidden);
            base.Columns.Add(this.columnSection_Id);
        }

        /// <summary>
        /// DataTable calls this whenever it creates a row for this table, including inside NewRow.
        /// That is why every row here is a PtfBumpScaleRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new PtfBumpScaleRow(builder);
        }

        /// <summary>
        /// Tells DataTable which row class this table uses; DataTable relies on it when it creates
        /// arrays of rows for this table.
        /// </summary>
        protected override System.Type GetRowType() {
            return typeof(PtfBumpScaleRow);
        }

        /// <summary>
        /// The base call comes first, so handlers on the plain RowChanged event run before the
        /// typed one. The ?. operator skips building the event object when nobody has subscribed.
        /// </summary>
        protected override void OnRowChanged(DataRowChangeEventArgs e) {
            base.OnRowChanged(e);
            this.PtfBumpScaleRowChanged?.Invoke(this, new PtfBumpScaleRowChangeEvent(((PtfBumpScaleRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// RowChanging fires before a change is committed. An exception thrown by a
        /// PtfBumpScaleRowChanging handler propagates out of the edit or Add that triggered it.
        /// </summary>
        protected override void OnRowChanging(DataRowChangeEventArgs e) {
            base.OnRowChanging(e);
            this.PtfBumpScaleRowChanging?.Invoke(this, new PtfBumpScaleRowChangeEvent(((PtfBumpScaleRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// RowDeleted fires after the row is marked deleted. Reading the row's typed properties in
        /// a handler then throws DeletedRowInaccessibleException, because the row has no current
        /// version left.
        /// </summary>
        protected override void OnRowDeleted(DataRowChangeEventArgs e) {
            base.OnRowDeleted(e);
            this.PtfBumpScaleRowDeleted?.Invoke(this, new PtfBumpScaleRowChangeEvent(((PtfBumpScaleRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// RowDeleting fires while the row's values can still be read. Handlers that need the
        /// values of the row being removed should subscribe here rather than to the Deleted event.
        /// </summary>
        protected override void OnRowDeleting(DataRowChangeEventArgs e) {
            base.OnRowDeleting(e);
            this.PtfBumpScaleRowDeleting?.Invoke(this, new PtfBumpScaleRowChangeEvent(((PtfBumpScaleRow)(e.Row)), e.Action));
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PtfBumpScaleRow : DataRow {
        /// <summary>
        /// The table reference is cached once. DataRowBuilder attaches the row to its table before
        /// this constructor body runs, so Table is already set.
        /// </summary>
        private PtfBumpScaleDataTable tablePtfBumpScale;

        internal PtfBumpScaleRow(DataRowBuilder rb) : 
                base(rb) {
            this.tablePtfBumpScale = ((PtfBumpScaleDataTable)(this.Table));
        }

        /// <summary>
        /// Each getter unboxes the cell to its column type. A cell holding DBNull makes the cast
        /// throw InvalidCastException, so a row's columns must be filled before they are read.
        /// </summary>
        public long index {
            get { return ((long)(this[this.tablePtfBumpScale.indexColumn])); }
            set { this[this.tablePtfBumpScale.indexColumn] = value; }
        }
        public float lat_start {
            get { return ((float)(this[this.tablePtfBumpScale.lat_startColumn])); }
            set { this[this.tablePtfBumpScale.lat_startColumn] = value; }
        }
        public float lat_end {
            get { return ((float)(this[this.tablePtfBumpScale.lat_endColumn])); }
            set { this[this.tablePtfBumpScale.lat_endColumn] = value; }
        }
        /// <summary>
        /// Writing through the DataRow indexer validates the value against the column type. On an
        /// attached row outside BeginEdit, it also raises the change events that the table
        /// forwards.
        /// </summary>
        public float scale {
            get { return ((float)(this[this.tablePtfBumpScale.scaleColumn])); }
            set { this[this.tablePtfBumpScale.scaleColumn] = value; }
        }
        /// <summary>
        /// Follows the parent relation "Section_PtfBumpScale", which is looked up by name on every
        /// access. GetParentRow returns null when no Section row matches. The setter rewrites this
        /// row's link values to match the Section row it is given.
        /// </summary>
        public SectionRow SectionRow {
            get { return ((SectionRow)(this.GetParentRow(this.Table.ParentRelations["Section_PtfBumpScale"]))); }
            set { this.SetParentRow(value, this.Table.ParentRelations["Section_PtfBumpScale"]); }
        }
    }

    /// <summary>
    /// Event data that pairs the affected PtfBumpScaleRow with the DataRowAction reported by
    /// DataTable, such as Add, Change or Delete.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PtfBumpScaleRowChangeEvent : EventArgs {
        private PtfBumpScaleRow eventRow;
        private DataRowAction eventAction;

        /// <summary>
        /// Only references are stored, so a handler reading Row sees the row's live values at that
        /// moment.
        /// </summary>
        public PtfBumpScaleRowChangeEvent(PtfBumpScaleRow row, DataRowAction action) {
            this.eventRow = row;
            this.eventAction = action;
        }

        public PtfBumpScaleRow Row { get { return this.eventRow; } }
        public DataRowAction Action { get { return this.eventAction; } }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MeshDataTable : DataTable, System.Collections.IEnumerable {
        /// <summary>
        /// Bound by InitClass or InitVars; MeshRow reads its cells through these two fields.
        /// </summary>
        private DataColumn columnName;
        private DataColumn columnSection_Id;

        /// <summary>
        /// The four typed events are raised from the overrides at the end of this class, each after
        /// DataTable's own event.
        /// </summary>
        public event MeshRowChangeEventHandler MeshRowChanged;
        public event MeshRowChangeEventHandler MeshRowChanging;
        public event MeshRowChangeEventHandler MeshRowDeleted;
        public event MeshRowChangeEventHandler MeshRowDeleting;

        /// <summary>
        /// This constructor copies settings from an existing table but builds no columns.
        /// NameColumn and Section_IdColumn stay null until InitVars runs, and table.DataSet must be
        /// non-null or the comparison throws.
        /// </summary>
        internal MeshDataTable(DataTable table) : 
                base(table.TableName) {
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            // A locale is assigned only when the source table's culture name differs from its
            // DataSet's culture name.
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                this.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                this.Namespace = table.Namespace;
            }
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }

        /// <summary>
        /// Builds the "Mesh" table with exactly two columns, Name followed by Section_Id.
        /// </summary>
        internal MeshDataTable() : 
                base("Mesh") {
            this.InitClass();
        }

        [System.ComponentModel.Browsable(false)]
        public int Count { get { return this.Rows.Count; } }

        internal DataColumn NameColumn { get { return this.columnName; } }
        internal DataColumn Section_IdColumn { get { return this.columnSection_Id; } }

        /// <summary>
        /// A typed cast of Rows[index]; an index out of range throws IndexOutOfRangeException.
        /// </summary>
        public MeshRow this[int index] { get { return ((MeshRow)(this.Rows[index])); } }

        /// <summary>
        /// The value array has two slots: the name, then the parent's value at ordinal 8 for
        /// Section_Id. For example, AddMeshRow("pit_wall", sec), where sec[8] is 3, stores
        /// "pit_wall" and 3. A null parent throws NullReferenceException before the row is added.
        /// </summary>
        public MeshRow AddMeshRow(string Name, SectionRow parentSectionRowBySection_Mesh) {
            MeshRow rowMeshRow = ((MeshRow)(this.NewRow()));
            rowMeshRow.ItemArray = new object[] { Name, parentSectionRowBySection_Mesh[8] };
            // Adding the row raises MeshRowChanging and then MeshRowChanged, both with action Add.
            this.Rows.Add(rowMeshRow);
            return rowMeshRow;
        }

        /// <summary>
        /// Yields each MeshRow in Rows as object, in insertion order.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }

        /// <summary>
        /// The clone's column fields are rebound to the cloned columns by InitVars. Without that
        /// step, the fields would refer to columns built by the clone's own InitClass.
        /// </summary>
        public override DataTable Clone() {
            MeshDataTable cln = ((MeshDataTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Used by DataTable when cloning, so the clone is a MeshDataTable and the cast in Clone
        /// succeeds.
        /// </summary>
        protected override DataTable CreateInstance() {
            return new MeshDataTable();
        }

        /// <summary>
        /// Looks both columns up by name; a name that is absent leaves the matching field null.
        /// </summary>
        internal void InitVars() {
            this.columnName = base.Columns["Name"];
            this.columnSection_Id = base.Columns["Section_Id"];
        }

        /// <summary>
        /// Column order is Name (string) at ordinal 0 and Section_Id (int, Hidden) at ordinal 1.
        /// AddMeshRow's array follows this order.
        /// </summary>
        private void InitClass() {
            this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.columnName);
            this.columnSection_Id = new DataColumn("Section_Id", typeof(int), null, MappingType.Hidden);
            base.Columns.Add(this.columnSection_Id);
        }

        /// <summary>
        /// Every row this table creates, including those from NewRow, is a MeshRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new MeshRow(builder);
        }

        protected override System.Type GetRowType() {
            return typeof(MeshRow);
        }

        /// <summary>
        /// Handlers on the plain RowChanged event run before MeshRowChanged because the base call
        /// comes first.
        /// </summary>
        protected override void OnRowChanged(DataRowChangeEventArgs e) {
            base.OnRowChanged(e);
            this.MeshRowChanged?.Invoke(this, new MeshRowChangeEvent(((MeshRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// An exception from a MeshRowChanging handler aborts the change or Add that raised it.
        /// </summary>
        protected override void OnRowChanging(DataRowChangeEventArgs e) {
            base.OnRowChanging(e);
            this.MeshRowChanging?.Invoke(this, new MeshRowChangeEvent(((MeshRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// Fires after deletion, when the row's current values can no longer be read.
        /// </summary>
        protected override void OnRowDeleted(DataRowChangeEventArgs e) {
            base.OnRowDeleted(e);
            this.MeshRowDeleted?.Invoke(this, new MeshRowChangeEvent(((MeshRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// Fires before deletion, while Name can still be read.
        /// </summary>
        protected override void OnRowDeleting(DataRowChangeEventArgs e) {
            base.OnRowDeleting(e);
            this.MeshRowDeleting?.Invoke(this, new MeshRowChangeEvent(((MeshRow)(e.Row)), e.Action));
        }
    }

    /// <summary>
    /// Typed row of MeshDataTable, exposing the mesh name and its parent Section row.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MeshRow : DataRow {
        private MeshDataTable tableMesh;

        internal MeshRow(DataRowBuilder rb) : 
                base(rb) {
            // Caches the owning table so each property can reach its column object directly.
            this.tableMesh = ((MeshDataTable)(this.Table));
        }

        /// <summary>
        /// Unboxes the cell to string; a DBNull cell makes the cast throw InvalidCastException.
        /// </summary>
        public string Name {
            get { return ((string)(this[this.tableMesh.NameColumn])); }
            set { this[this.tableMesh.NameColumn] = value; }
        }
        /// <summary>
        /// Uses the relation "Section_Mesh" from this table's parent relations. The getter returns
        /// null when no Section row matches, and the setter rewrites this row's link values.
        /// </summary>
        public SectionRow SectionRow {
            get { return ((SectionRow)(this.GetParentRow(this.Table.ParentRelations["Section_Mesh"]))); }
            set { this.SetParentRow(value, this.Table.ParentRelations["Section_Mesh"]); }
        }
    }

    /// <summary>
    /// Event data for mesh rows: the row itself and the action that DataTable reported.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MeshRowChangeEvent : EventArgs {
        private MeshRow eventRow;
        private DataRowAction eventAction;

        /// <summary>
        /// Stores references only, so Row is the live row, not a snapshot.
        /// </summary>
        public MeshRowChangeEvent(MeshRow row, DataRowAction action) {
            this.eventRow = row;
            this.eventAction = action;
        }

        public MeshRow Row { get { return this.eventRow; } }
        public DataRowAction Action { get { return this.eventAction; } }
    }

    /// <summary>
    /// Typed table for wall texture entries. It has no Section_Id and no parent relation, so
    /// AddWallTexRow takes no parent row. It has six Element columns and the same clone,
    /// row-factory and event plumbing as the Section child tables.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WallTexDataTable : DataTable, System.Collections.IEnumerable {
        /// <summary>
        /// Set by InitClass or InitVars, and read by every WallTexRow property.
        /// </summary>
        private DataColumn columnGrip;
        private DataColumn columnSubGrip;
        private DataColumn columnFlags;
        private DataColumn columnLongRes;
        private DataColumn columnLatRes;
        private DataColumn columnTexName;

        /// <summary>
        /// Typed events forwarded from the DataTable row events by the overrides at the end of this
        /// class.
        /// </summary>
        public event WallTexRowChangeEventHandler WallTexRowChanged;
        public event WallTexRowChangeEventHandler WallTexRowChanging;
        public event WallTexRowChangeEventHandler WallTexRowDeleted;
        public event WallTexRowChangeEventHandler WallTexRowDeleting;

        /// <summary>
        /// This constructor copies settings from another table without creating columns. The six
        /// column fields remain null until InitVars, and table.DataSet must not be null.
        /// </summary>
        internal WallTexDataTable(DataTable table) : 
                base(table.TableName) {
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            // Locales are compared by culture name, so the locale is copied only when the names
            // differ.
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                this.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                this.Namespace = table.Namespace;
            }
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }

        /// <summary>
        /// Names the table "WallTex" and creates its six columns through InitClass.
        /// </summary>
        internal WallTexDataTable() : 
                base("WallTex") {
            this.InitClass();
        }

        [System.ComponentModel.Browsable(false)]
        public int Count { get { return this.Rows.Count; } }

        /// <summary>
        /// Accessors used by WallTexRow; they are null on a copy-constructed table until InitVars
        /// has run.
        /// </summary>
        internal DataColumn GripColumn { get { return this.columnGrip; } }
        internal DataColumn SubGripColumn { get { return this.columnSubGrip; } }
        internal DataColumn FlagsColumn { get { return this.columnFlags; } }
        internal DataColumn LongResColumn { get { return this.columnLongRes; } }
        internal DataColumn LatResColumn { get { return this.columnLatRes; } }
        internal DataColumn TexNameColumn { get { return this.columnTexName; } }

        /// <summary>
        /// Returns Rows[index] cast to WallTexRow; an index out of range throws
        /// IndexOutOfRangeException.
        /// </summary>
        public WallTexRow this[int index] { get { return ((WallTexRow)(this.Rows[index])); } }

        /// <summary>
        /// Grip is typed ushort, so an int argument must be cast first, and values are limited to 0
        /// through 65535. For example, AddWallTexRow(12, 0, 1, 0.5f, 0.25f, "wall") fills ordinals
        /// 0 to 5 with 12, 0, 1, 0.5, 0.25 and "wall".
        /// </summary>
        public WallTexRow AddWallTexRow(ushort Grip, int SubGrip, int Flags, float LongRes, float LatRes, string TexName) {
            WallTexRow rowWallTexRow = ((WallTexRow)(this.NewRow()));
            // The array order must match InitClass: Grip, SubGrip, Flags, LongRes, LatRes,
            // TexName. Swapping two same-typed values, such as LongRes and LatRes, converts
            // cleanly and goes unnoticed.
            rowWallTexRow.ItemArray = new object[] { Grip, SubGrip, Flags, LongRes, LatRes, TexName };
            // Adding the row raises WallTexRowChanging and WallTexRowChanged with action Add.
            this.Rows.Add(rowWallTexRow);
            return rowWallTexRow;
        }

        /// <summary>
        /// Enumerates Rows directly, so deleted but unaccepted rows are included.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }

        /// <summary>
        /// InitVars rebinds the clone's column fields to the columns that base.Clone copied.
        /// </summary>
        public override DataTable Clone() {
            WallTexDataTable cln = ((WallTexDataTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Makes Clone produce a WallTexDataTable, which the cast in Clone requires.
        /// </summary>
        protected override DataTable CreateInstance() {
            return new WallTexDataTable();
        }

        /// <summary>
        /// Looks columns up by name; a missing one leaves its field null.
        /// </summary>
        internal void InitVars() {
            this.columnGrip = base.Columns["Grip"];
            this.columnSubGrip = base.Columns["SubGrip"];
            this.columnFlags = base.Columns["Flags"];
            this.columnLongRes = base.Columns["LongRes"];
            this.columnLatRes = base.Columns["LatRes"];
            this.columnTexName = base.Columns["TexName"];
        }

        /// <summary>
        /// Grip is ushort, SubGrip and Flags are int, LongRes and LatRes are float, and TexName is
        /// string. TractionTexDataTable defines the same layout.
        /// </summary>
        private void InitClass() {
            this.columnGrip = new DataColumn("Grip", typeof(ushort), null, MappingType.Element);
            base.Columns.Add(this.columnGrip);
            this.columnSubGrip = new DataColumn("SubGrip", typeof(int), null, MappingType.Element);
            base.Columns.Add(this.columnSubGrip);
            this.columnFlags = new DataColumn("Flags", typeof(int), null, MappingType.Element);
            base.Columns.Add(this.columnFlags);
            this.columnLongRes = new DataColumn("LongRes", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnLongRes);
            this.columnLatRes = new DataColumn("LatRes", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnLatRes);
            this.columnTexName = new DataColumn("TexName", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.columnTexName);
        }

        /// <summary>
        /// Every row created for this table is a WallTexRow, which the casts in the event overrides
        /// rely on.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new WallTexRow(builder);
        }

        protected override System.Type GetRowType() {
            return typeof(WallTexRow);
        }

        /// <summary>
        /// The base event runs first; the typed event is raised only when it has subscribers.
        /// </summary>
        protected override void OnRowChanged(DataRowChangeEventArgs e) {
            base.OnRowChanged(e);
            this.WallTexRowChanged?.Invoke(this, new WallTexRowChangeEvent(((WallTexRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// An exception from a WallTexRowChanging handler stops the pending change.
        /// </summary>
        protected override void OnRowChanging(DataRowChangeEventArgs e) {
            base.OnRowChanging(e);
            this.WallTexRowChanging?.Invoke(this, new WallTexRowChangeEvent(((WallTexRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// Fires after deletion, when the row's current values can no longer be read.
        /// </summary>
        protected override void OnRowDeleted(DataRowChangeEventArgs e) {
            base.OnRowDeleted(e);
            this.WallTexRowDeleted?.Invoke(this, new WallTexRowChangeEvent(((WallTexRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// Fires before deletion, while the row's values can still be read.
        /// </summary>
        protected override void OnRowDeleting(DataRowChangeEventArgs e) {
            base.OnRowDeleting(e);
            this.WallTexRowDeleting?.Invoke(this, new WallTexRowChangeEvent(((WallTexRow)(e.Row)), e.Action));
        }
    }

    /// <summary>
    /// Typed row of WallTexDataTable with one property per column.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WallTexRow : DataRow {
        private WallTexDataTable tableWallTex;

        internal WallTexRow(DataRowBuilder rb) : 
                base(rb) {
            // Caches the owning table so the properties can use its column objects.
            this.tableWallTex = ((WallTexDataTable)(this.Table));
        }

        /// <summary>
        /// The unbox to ushort works because the column stores ushort. A DBNull cell throws
        /// InvalidCastException.
        /// </summary>
        public ushort Grip {
            get { return ((ushort)(this[this.tableWallTex.GripColumn])); }
            set { this[this.tableWallTex.GripColumn] = value; }
        }
        public int SubGrip {
            get { return ((int)(this[this.tableWallTex.SubGripColumn])); }
            set { this[this.tableWallTex.SubGripColumn] = value; }
        }
        /// <summary>
        /// Flags is stored as a plain int; no bits are interpreted here.
        /// </summary>
        public int Flags {
            get { return ((int)(this[this.tableWallTex.FlagsColumn])); }
            set { this[this.tableWallTex.FlagsColumn] = value; }
        }
        public float LongRes {
            get { return ((float)(this[this.tableWallTex.LongResColumn])); }
            set { this[this.tableWallTex.LongResColumn] = value; }
        }
        public float LatRes {
            get { return ((float)(this[this.tableWallTex.LatResColumn])); }
            set { this[this.tableWallTex.LatResColumn] = value; }
        }
        /// <summary>
        /// A DBNull texture name makes the getter throw InvalidCastException instead of returning
        /// null.
        /// </summary>
        public string TexName {
            get { return ((string)(this[this.tableWallTex.TexNameColumn])); }
            set { this[this.tableWallTex.TexNameColumn] = value; }
        }
    }

    /// <summary>
    /// Event data for wall texture rows: the row and the DataRowAction.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WallTexRowChangeEvent : EventArgs {
        private WallTexRow eventRow;
        private DataRowAction eventAction;

        /// <summary>
        /// Keeps references only; Row reflects the row's current state when read.
        /// </summary>
        public WallTexRowChangeEvent(WallTexRow row, DataRowAction action) {
            this.eventRow = row;
            this.eventAction = action;
        }

        public WallTexRow Row { get { return this.eventRow; } }
        public DataRowAction Action { get { return this.eventAction; } }
    }

    /// <summary>
    /// Typed table for traction texture entries, with the same six columns in the same order as
    /// WallTexDataTable. Each table builds its own row class, so rows of one type cannot be added
    /// to the other.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TractionTexDataTable : DataTable, System.Collections.IEnumerable {
        /// <summary>
        /// Bound by InitClass or InitVars and read through the accessors by TractionTexRow.
        /// </summary>
        private DataColumn columnGrip;
        private DataColumn columnSubGrip;
        private DataColumn columnFlags;
        private DataColumn columnLongRes;
        private DataColumn columnLatRes;
        private DataColumn columnTexName;

        /// <summary>
        /// Typed events raised after DataTable's own row events.
        /// </summary>
        public event TractionTexRowChangeEventHandler TractionTexRowChanged;
        public event TractionTexRowChangeEventHandler TractionTexRowChanging;
        public event TractionTexRowChangeEventHandler TractionTexRowDeleted;
        public event TractionTexRowChangeEventHandler TractionTexRowDeleting;

        /// <summary>
        /// This constructor copies settings from a source table but creates no columns. The fields
        /// stay null until InitVars, and the source table's DataSet must be non-null.
        /// </summary>
        internal TractionTexDataTable(DataTable table) : 
                base(table.TableName) {
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            // The locale is copied only when the culture names differ.
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                this.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                this.Namespace = table.Namespace;
            }
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }

        /// <summary>
        /// Creates the "TractionTex" table and its six columns.
        /// </summary>
        internal TractionTexDataTable() : 
                base("TractionTex") {
            this.InitClass();
        }

        [System.ComponentModel.Browsable(false)]
        public int Count { get { return this.Rows.Count; } }

        /// <summary>
        /// Column accessors; they return null until InitClass or InitVars has bound them.
        /// </summary>
        internal DataColumn GripColumn { get { return this.columnGrip; } }
        internal DataColumn SubGripColumn { get { return this.columnSubGrip; } }
        internal DataColumn FlagsColumn { get { return this.columnFlags; } }
        internal DataColumn LongResColumn { get { return this.columnLongRes; } }
        internal DataColumn LatResColumn { get { return this.columnLatRes; } }
        internal DataColumn TexNameColumn { get { return this.columnTexName; } }

        /// <summary>
        /// A typed cast of Rows[index]; an out-of-range index throws IndexOutOfRangeException.
        /// </summary>
        public TractionTexRow this[int index] { get { return ((TractionTexRow)(this.Rows[index])); } }

        /// <summary>
        /// Values are placed by position into Grip (ushort), SubGrip, Flags, LongRes, LatRes and
        /// TexName. For example, AddTractionTexRow(5, 2, 0, 1f, 1f, "grass") stores 5, 2, 0, 1, 1
        /// and "grass" at ordinals 0 to 5.
        /// </summary>
        public TractionTexRow AddTractionTexRow(ushort Grip, int SubGrip, int Flags, float LongRes, float LatRes, string TexName) {
            TractionTexRow rowTractionTexRow = ((TractionTexRow)(this.NewRow()));
            // A value that cannot be converted to its column's type throws here, before Rows.Add
            // runs.
            rowTractionTexRow.ItemArray = new object[] { Grip, SubGrip, Flags, LongRes, LatRes, TexName };
            // Adding the row raises TractionTexRowChanging and TractionTexRowChanged with action
            // Add.
            this.Rows.Add(rowTractionTexRow);
            return rowTractionTexRow;
        }

        /// <summary>
        /// Enumerates Rows, returning each TractionTexRow as object.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }

        /// <summary>
        /// Clone followed by InitVars, so the clone's fields point at its own copied columns.
        /// </summary>
        public override DataTable Clone() {
            TractionTexDataTable cln = ((TractionTexDataTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Lets Clone create a TractionTexDataTable.
        /// </summary>
        protected override DataTable CreateInstance() {
            return new TractionTexDataTable();
        }

        /// <summary>
        /// A name lookup for each column; a missing name leaves its field null.
        /// </summary>
        internal void InitVars() {
            this.columnGrip = base.Columns["Grip"];
            this.columnSubGrip = base.Columns["SubGrip"];
            this.columnFlags = base.Columns["Flags"];
            this.columnLongRes = base.Columns["LongRes"];
            this.columnLatRes = base.Columns["LatRes"];
            this.columnTexName = base.Columns["TexName"];
        }

        /// <summary>
        /// Column order here defines the ordinals that AddTractionTexRow fills.
        /// </summary>
        private void InitClass() {
            this.columnGrip = new DataColumn("Grip", typeof(ushort), null, MappingType.Element);
            base.Columns.Add(this.columnGrip);
            this.columnSubGrip = new DataColumn("SubGrip", typeof(int), null, MappingType.Element);
            base.Columns.Add(this.columnSubGrip);
            this.columnFlags = new DataColumn("Flags", typeof(int), null, MappingType.Element);
            base.Columns.Add(this.columnFlags);
            this.columnLongRes = new DataColumn("LongRes", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnLongRes);
            this.columnLatRes = new DataColumn("LatRes", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnLatRes);
            this.columnTexName = new DataColumn("TexName", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.columnTexName);
        }

        /// <summary>
        /// Makes every row of this table a TractionTexRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new TractionTexRow(builder);
        }

        protected override System.Type GetRowType() {
            return typeof(TractionTexRow);
        }

        /// <summary>
        /// The base event runs first, then TractionTexRowChanged if anyone has subscribed.
        /// </summary>
        protected override void OnRowChanged(DataRowChangeEventArgs e) {
            base.OnRowChanged(e);
            this.TractionTexRowChanged?.Invoke(this, new TractionTexRowChangeEvent(((TractionTexRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// An exception from a handler here cancels the change that triggered it.
        /// </summary>
        protected override void OnRowChanging(DataRowChangeEventArgs e) {
            base.OnRowChanging(e);
            this.TractionTexRowChanging?.Invoke(this, new TractionTexRowChangeEvent(((TractionTexRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// Fires after deletion; the row's current values can no longer be read.
        /// </summary>
        protected override void OnRowDeleted(DataRowChangeEventArgs e) {
            base.OnRowDeleted(e);
            this.TractionTexRowDeleted?.Invoke(this, new TractionTexRowChangeEvent(((TractionTexRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// Fires before deletion; the row's values can still be read.
        /// </summary>
        protected override void OnRowDeleting(DataRowChangeEventArgs e) {
            base.OnRowDeleting(e);
            this.TractionTexRowDeleting?.Invoke(this, new TractionTexRowChangeEvent(((TractionTexRow)(e.Row)), e.Action));
        }
    }

    /// <summary>
    /// Typed row of TractionTexDataTable.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TractionTexRow : DataRow {
        private TractionTexDataTable tableTractionTex;

        internal TractionTexRow(DataRowBuilder rb) : 
                base(rb) {
            // Caches the owning table for column access.
            this.tableTractionTex = ((TractionTexDataTable)(this.Table));
        }

        /// <summary>
        /// Unboxes to ushort; DBNull throws InvalidCastException.
        /// </summary>
        public ushort Grip {
            get { return ((ushort)(this[this.tableTractionTex.GripColumn])); }
            set { this[this.tableTractionTex.GripColumn] = value; }
        }
        public int SubGrip {
            get { return ((int)(this[this.tableTractionTex.SubGripColumn])); }
            set { this[this.tableTractionTex.SubGripColumn] = value; }
        }
        public int Flags {
            get { return ((int)(this[this.tableTractionTex.FlagsColumn])); }
            set { this[this.tableTractionTex.FlagsColumn] = value; }
        }
        /// <summary>
        /// LongRes and LatRes are stored as float, so assigning a double value needs an explicit
        /// cast.
        /// </summary>
        public float LongRes {
            get { return ((float)(this[this.tableTractionTex.LongResColumn])); }
            set { this[this.tableTractionTex.LongResColumn] = value; }
        }
        public float LatRes {
            get { return ((float)(this[this.tableTractionTex.LatResColumn])); }
            set { this[this.tableTractionTex.LatResColumn] = value; }
        }
        /// <summary>
        /// A DBNull name throws on read instead of returning null.
        /// </summary>
        public string TexName {
            get { return ((string)(this[this.tableTractionTex.TexNameColumn])); }
            set { this[this.tableTractionTex.TexNameColumn] = value; }
        }
    }

    /// <summary>
    /// Event data for traction texture rows: the row and the action.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TractionTexRowChangeEvent : EventArgs {
        private TractionTexRow eventRow;
        private DataRowAction eventAction;

        /// <summary>
        /// Stores references, not copies.
        /// </summary>
        public TractionTexRowChangeEvent(TractionTexRow row, DataRowAction action) {
            this.eventRow = row;
            this.eventAction = action;
        }

        public TractionTexRow Row { get { return this.eventRow; } }
        public DataRowAction Action { get { return this.eventAction; } }
    }

    /// <summary>
    /// Typed table for materials, with seven Element columns: four texture names, a name, a short
    /// Type and int Flags. It has no parent relation, so AddMaterialRow takes only values.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MaterialDataTable : DataTable, System.Collections.IEnumerable {
        /// <summary>
        /// Read by MaterialRow and bound by InitClass or InitVars.
        /// </summary>
        private DataColumn columnName;
        private DataColumn columnTexture;
        private DataColumn columnTexture2;
        private DataColumn columnType;
        private DataColumn columnFlags;
        private DataColumn columnTexture3;
        private DataColumn columnTexture4;

        /// <summary>
        /// Typed events forwarded from the DataTable row events.
        /// </summary>
        public event MaterialRowChangeEventHandler MaterialRowChanged;
        public event MaterialRowChangeEventHandler MaterialRowChanging;
        public event MaterialRowChangeEventHandler MaterialRowDeleted;
        public event MaterialRowChangeEventHandler MaterialRowDeleting;

        /// <summary>
        /// This constructor copies settings from another table without creating columns. The seven
        /// fields stay null until InitVars, and the source's DataSet must be non-null.
        /// </summary>
        internal MaterialDataTable(DataTable table) : 
                base(table.TableName) {
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            // The locale is copied only when the culture names differ.
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                this.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                this.Namespace = table.Namespace;
            }
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }

        /// <summary>
        /// Builds the "Material" table and its seven columns.
        /// </summary>
        internal MaterialDataTable() : 
                base("Material") {
            this.InitClass();
        }

        [System.ComponentModel.Browsable(false)]
        public int Count { get { return this.Rows.Count; } }

        /// <summary>
        /// Accessors that return null until the column fields are bound.
        /// </summary>
        internal DataColumn NameColumn { get { return this.columnName; } }
        internal DataColumn TextureColumn { get { return this.columnTexture; } }
        internal DataColumn Texture2Column { get { return this.columnTexture2; } }
        internal DataColumn TypeColumn { get { return this.columnType; } }
        internal DataColumn FlagsColumn { get { return this.columnFlags; } }
        internal DataColumn Texture3Column { get { return this.columnTexture3; } }
        internal DataColumn Texture4Column { get { return this.columnTexture4; } }

        /// <summary>
        /// A typed cast of Rows[index]; a bad index throws IndexOutOfRangeException.
        /// </summary>
        public MaterialRow this[int index] { get { return ((MaterialRow)(this.Rows[index])); } }

        /// <summary>
        /// The order is Name, Texture, Texture2, Type, Flags, Texture3, Texture4, so Type and Flags
        /// sit between the second and third texture. For example, AddMaterialRow("asphalt", "t1",
        /// "t2", 2, 0, "t3", "t4") stores "t3" at ordinal 5.
        /// </summary>
        public MaterialRow AddMaterialRow(string Name, string Texture, string Texture2, short Type, int Flags, string Texture3, string Texture4) {
            MaterialRow rowMaterialRow = ((MaterialRow)(this.NewRow()));
            // The strings are placed by position, so swapping two texture arguments converts
            // without error and is not detected.
            rowMaterialRow.ItemArray = new object[] { Name, Texture, Texture2, Type, Flags, Texture3, Texture4 };
            // Adding the row raises MaterialRowChanging and MaterialRowChanged with action Add.
            this.Rows.Add(rowMaterialRow);
            return rowMaterialRow;
        }

        /// <summary>
        /// Enumerates every row in Rows as object.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }

        /// <summary>
        /// Rebinds the column fields on the clone.
        /// </summary>
        public override DataTable Clone() {
            MaterialDataTable cln = ((MaterialDataTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Lets Clone create a MaterialDataTable.
        /// </summary>
        protected override DataTable CreateInstance() {
            return new MaterialDataTable();
        }

        /// <summary>
        /// A name lookup for each column; a missing name leaves its field null.
        /// </summary>
        internal void InitVars() {
            this.columnName = base.Columns["Name"];
            this.columnTexture = base.Columns["Texture"];
            this.columnTexture2 = base.Columns["Texture2"];
            this.columnType = base.Columns["Type"];
            this.columnFlags = base.Columns["Flags"];
            this.columnTexture3 = base.Columns["Texture3"];
            this.columnTexture4 = base.Columns["Texture4"];
        }

        /// <summary>
        /// Ordinals 0 to 6 are Name, Texture, Texture2, Type (short), Flags (int), Texture3 and
        /// Texture4. AddMaterialRow depends on this order.
        /// </summary>
        private void InitClass() {
            this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.columnName);
            this.columnTexture = new DataColumn("Texture", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.columnTexture);
            this.columnTexture2 = new DataColumn("Texture2", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.columnTexture2);
            this.columnType = new DataColumn("Type", typeof(short), null, MappingType.Element);
            base.Columns.Add(this.columnType);
            this.columnFlags = new DataColumn("Flags", typeof(int), null, MappingType.Element);
            base.Columns.Add(this.columnFlags);
            this.columnTexture3 = new DataColumn("Texture3", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.columnTexture3);
            this.columnTexture4 = new DataColumn("Texture4", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.columnTexture4);
        }

        /// <summary>
        /// Every row of this table is a MaterialRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new MaterialRow(builder);
        }

        protected override System.Type GetRowType() {
            return typeof(MaterialRow);
        }

        /// <summary>
        /// The base event runs first, then MaterialRowChanged if anyone has subscribed.
        /// </summary>
        protected override void OnRowChanged(DataRowChangeEventArgs e) {
            base.OnRowChanged(e);
            this.MaterialRowChanged?.Invoke(this, new MaterialRowChangeEvent(((MaterialRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// An exception from a handler here aborts the change that triggered it.
        /// </summary>
        protected override void OnRowChanging(DataRowChangeEventArgs e) {
            base.OnRowChanging(e);
            this.MaterialRowChanging?.Invoke(this, new MaterialRowChangeEvent(((MaterialRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// Fires after deletion, when the row's values can no longer be read.
        /// </summary>
        protected override void OnRowDeleted(DataRowChangeEventArgs e) {
            base.OnRowDeleted(e);
            this.MaterialRowDeleted?.Invoke(this, new MaterialRowChangeEvent(((MaterialRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// Fires before deletion, while Name and the textures can still be read.
        /// </summary>
        protected override void OnRowDeleting(DataRowChangeEventArgs e) {
            base.OnRowDeleting(e);
            this.MaterialRowDeleting?.Invoke(this, new MaterialRowChangeEvent(((MaterialRow)(e.Row)), e.Action));
        }
    }

    /// <summary>
    /// Typed row of MaterialDataTable.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MaterialRow : DataRow {
        private MaterialDataTable tableMaterial;

        internal MaterialRow(DataRowBuilder rb) : 
                base(rb) {
            // Caches the owning table for column access.
            this.tableMaterial = ((MaterialDataTable)(this.Table));
        }

        /// <summary>
        /// Each string getter throws InvalidCastException on a DBNull cell.
        /// </summary>
        public string Name {
            get { return ((string)(this[this.tableMaterial.NameColumn])); }
            set { this[this.tableMaterial.NameColumn] = value; }
        }
        public string Texture {
            get { return ((string)(this[this.tableMaterial.TextureColumn])); }
            set { this[this.tableMaterial.TextureColumn] = value; }
        }
        public string Texture2 {
            get { return ((string)(this[this.tableMaterial.Texture2Column])); }
            set { this[this.tableMaterial.Texture2Column] = value; }
        }
        /// <summary>
        /// Type is stored as short, so an int value must be cast before it is assigned.
        /// </summary>
        public short Type {
            get { return ((short)(this[this.tableMaterial.TypeColumn])); }
            set { this[this.tableMaterial.TypeColumn] = value; }
        }
        public int Flags {
            get { return ((int)(this[this.tableMaterial.FlagsColumn])); }
            set { this[this.tableMaterial.FlagsColumn] = value; }
        }
        public string Texture3 {
            get { return ((string)(this[this.tableMaterial.Texture3Column])); }
            set { this[this.tableMaterial.Texture3Column] = value; }
        }
        public string Texture4 {
            get { return ((string)(this[this.tableMaterial.Texture4Column])); }
            set { this[this.tableMaterial.Texture4Column] = value; }
        }
    }

    /// <summary>
    /// Event data for material rows: the row and the action.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MaterialRowChangeEvent : EventArgs {
        private MaterialRow eventRow;
        private DataRowAction eventAction;

        /// <summary>
        /// Stores references only.
        /// </summary>
        public MaterialRowChangeEvent(MaterialRow row, DataRowAction action) {
            this.eventRow = row;
            this.eventAction = action;
        }

        public MaterialRow Row { get { return this.eventRow; } }
        public DataRowAction Action { get { return this.eventAction; } }
    }

    /// <summary>
    /// Typed table for track detail entries, with eight Element columns: seven doubles and the
    /// string Material last. It has no parent relation.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TrackDetailDataTable : DataTable, System.Collections.IEnumerable {
        /// <summary>
        /// Read by TrackDetailRow and bound by InitClass or InitVars.
        /// </summary>
        private DataColumn columnLongStart;
        private DataColumn columnLatStart;
        private DataColumn columnLongEnd;
        private DataColumn columnLatEnd;
        private DataColumn columnElevation;
        private DataColumn columnHeight;
        private DataColumn columnAngle;
        private DataColumn columnMaterial;

        /// <summary>
        /// Typed events raised after DataTable's own row events.
        /// </summary>
        public event TrackDetailRowChangeEventHandler TrackDetailRowChanged;
        public event TrackDetailRowChangeEventHandler TrackDetailRowChanging;
        public event TrackDetailRowChangeEventHandler TrackDetailRowDeleted;
        public event TrackDetailRowChangeEventHandler TrackDetailRowDeleting;

        /// <summary>
        /// This constructor copies settings only, creating no columns. The eight fields stay null
        /// until InitVars, and the source's DataSet must be non-null.
        /// </summary>
        internal TrackDetailDataTable(DataTable table) : 
                base(table.TableName) {
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            // The locale is copied only when the culture names differ.
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                this.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                this.Namespace = table.Namespace;
            }
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }

        /// <summary>
        /// Builds the "TrackDetail" table and its eight columns.
        /// </summary>
        internal TrackDetailDataTable() : 
                base("TrackDetail") {
            this.InitClass();
        }

        [System.ComponentModel.Browsable(false)]
        public int Count { get { return this.Rows.Count; } }

        /// <summary>
        /// Accessors that return null until the column fields are bound.
        /// </summary>
        internal DataColumn LongStartColumn { get { return this.columnLongStart; } }
        internal DataColumn LatStartColumn { get { return this.columnLatStart; } }
        internal DataColumn LongEndColumn { get { return this.columnLongEnd; } }
        internal DataColumn LatEndColumn { get { return this.columnLatEnd; } }
        internal DataColumn ElevationColumn { get { return this.columnElevation; } }
        internal DataColumn HeightColumn { get { return this.columnHeight; } }
        internal DataColumn AngleColumn { get { return this.columnAngle; } }
        internal DataColumn MaterialColumn { get { return this.columnMaterial; } }

        /// <summary>
        /// A typed cast of Rows[index]; a bad index throws IndexOutOfRangeException.
        /// </summary>
        public TrackDetailRow this[int index] { get { return ((TrackDetailRow)(this.Rows[index])); } }

        /// <summary>
        /// Angle comes before Material here, which is the reverse of InfieldObjDataTable. For
        /// example, AddTrackDetailRow(0, -2, 10, 2, 0, 1.5, 90, "kerb") stores 90 at ordinal 6 and
        /// "kerb" at ordinal 7. All coordinates are double, unlike the float columns of the object
        /// tables.
        /// </summary>
        public TrackDetailRow AddTrackDetailRow(double LongStart, double LatStart, double LongEnd, double LatEnd, double Elevation, double Height, double Angle, string Material) {
            TrackDetailRow rowTrackDetailRow = ((TrackDetailRow)(this.NewRow()));
            // Five leading double values in a fixed order; swapping LongStart and LatStart
            // converts without error and goes unnoticed.
            rowTrackDetailRow.ItemArray = new object[] { LongStart, LatStart, LongEnd, LatEnd, Elevation, Height, Angle, Material };
            // Adding the row raises TrackDetailRowChanging and TrackDetailRowChanged with action
            // Add.
            this.Rows.Add(rowTrackDetailRow);
            return rowTrackDetailRow;
        }

        /// <summary>
        /// Enumerates Rows directly.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }

        /// <summary>
        /// Rebinds the clone's eight column fields.
        /// </summary>
        public override DataTable Clone() {
            TrackDetailDataTable cln = ((TrackDetailDataTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Lets Clone create a TrackDetailDataTable.
        /// </summary>
        protected override DataTable CreateInstance() {
            return new TrackDetailDataTable();
        }

        /// <summary>
        /// A name lookup for each column; a missing name leaves its field null.
        /// </summary>
        internal void InitVars() {
            this.columnLongStart = base.Columns["LongStart"];
            this.columnLatStart = base.Columns["LatStart"];
            this.columnLongEnd = base.Columns["LongEnd"];
            this.columnLatEnd = base.Columns["LatEnd"];
            this.columnElevation = base.Columns["Elevation"];
            this.columnHeight = base.Columns["Height"];
            this.columnAngle = base.Columns["Angle"];
            this.columnMaterial = base.Columns["Material"];
        }

        /// <summary>
        /// The seven double columns come first, followed by Material, and AddTrackDetailRow's array
        /// follows the same order.
        /// </summary>
        private void InitClass() {
            this.columnLongStart = new DataColumn("LongStart", typeof(double), null, MappingType.Element);
            base.Columns.Add(this.columnLongStart);
            this.columnLatStart = new DataColumn("LatStart", typeof(double), null, MappingType.Element);
            base.Columns.Add(this.columnLatStart);
            this.columnLongEnd = new DataColumn("LongEnd", typeof(double), null, MappingType.Element);
            base.Columns.Add(this.columnLongEnd);
            this.columnLatEnd = new DataColumn("LatEnd", typeof(double), null, MappingType.Element);
            base.Columns.Add(this.columnLatEnd);
            this.columnElevation = new DataColumn("Elevation", typeof(double), null, MappingType.Element);
            base.Columns.Add(this.columnElevation);
            this.columnHeight = new DataColumn("Height", typeof(double), null, MappingType.Element);
            base.Columns.Add(this.columnHeight);
            this.columnAngle = new DataColumn("Angle", typeof(double), null, MappingType.Element);
            base.Columns.Add(this.columnAngle);
            this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.columnMaterial);
        }

        /// <summary>
        /// Every row of this table is a TrackDetailRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new TrackDetailRow(builder);
        }

        protected override System.Type GetRowType() {
            return typeof(TrackDetailRow);
        }

        /// <summary>
        /// The base event runs first, then the typed event if anyone has subscribed.
        /// </summary>
        protected override void OnRowChanged(DataRowChangeEventArgs e) {
            base.OnRowChanged(e);
            this.TrackDetailRowChanged?.Invoke(this, new TrackDetailRowChangeEvent(((TrackDetailRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// An exception from a handler here cancels the pending change.
        /// </summary>
        protected override void OnRowChanging(DataRowChangeEventArgs e) {
            base.OnRowChanging(e);
            this.TrackDetailRowChanging?.Invoke(this, new TrackDetailRowChangeEvent(((TrackDetailRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// Fires after deletion, when the row's values can no longer be read.
        /// </summary>
        protected override void OnRowDeleted(DataRowChangeEventArgs e) {
            base.OnRowDeleted(e);
            this.TrackDetailRowDeleted?.Invoke(this, new TrackDetailRowChangeEvent(((TrackDetailRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// Fires before deletion, while the row's values can still be read.
        /// </summary>
        protected override void OnRowDeleting(DataRowChangeEventArgs e) {
            base.OnRowDeleting(e);
            this.TrackDetailRowDeleting?.Invoke(this, new TrackDetailRowChangeEvent(((TrackDetailRow)(e.Row)), e.Action));
        }
    }

    /// <summary>
    /// Typed row of TrackDetailDataTable.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TrackDetailRow : DataRow {
        private TrackDetailDataTable tableTrackDetail;

        internal TrackDetailRow(DataRowBuilder rb) : 
                base(rb) {
            // Caches the owning table for column access.
            this.tableTrackDetail = ((TrackDetailDataTable)(this.Table));
        }

        /// <summary>
        /// Each double getter throws InvalidCastException on DBNull.
        /// </summary>
        public double LongStart {
            get { return ((double)(this[this.tableTrackDetail.LongStartColumn])); }
            set { this[this.tableTrackDetail.LongStartColumn] = value; }
        }
        public double LatStart {
            get { return ((double)(this[this.tableTrackDetail.LatStartColumn])); }
            set { this[this.tableTrackDetail.LatStartColumn] = value; }
        }
        public double LongEnd {
            get { return ((double)(this[this.tableTrackDetail.LongEndColumn])); }
            set { this[this.tableTrackDetail.LongEndColumn] = value; }
        }
        public double LatEnd {
            get { return ((double)(this[this.tableTrackDetail.LatEndColumn])); }
            set { this[this.tableTrackDetail.LatEndColumn] = value; }
        }
        public double Elevation {
            get { return ((double)(this[this.tableTrackDetail.ElevationColumn])); }
            set { this[this.tableTrackDetail.ElevationColumn] = value; }
        }
        public double Height {
            get { return ((double)(this[this.tableTrackDetail.HeightColumn])); }
            set { this[this.tableTrackDetail.HeightColumn] = value; }
        }
        public double Angle {
            get { return ((double)(this[this.tableTrackDetail.AngleColumn])); }
            set { this[this.tableTrackDetail.AngleColumn] = value; }
        }
        /// <summary>
        /// A DBNull Material throws on read instead of returning null.
        /// </summary>
        public string Material {
            get { return ((string)(this[this.tableTrackDetail.MaterialColumn])); }
            set { this[this.tableTrackDetail.MaterialColumn] = value; }
        }
    }

    /// <summary>
    /// Event data for track detail rows: the row and the action.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TrackDetailRowChangeEvent : EventArgs {
        private TrackDetailRow eventRow;
        private DataRowAction eventAction;

        /// <summary>
        /// Stores references only.
        /// </summary>
        public TrackDetailRowChangeEvent(TrackDetailRow row, DataRowAction action) {
            this.eventRow = row;
            this.eventAction = action;
        }

        public TrackDetailRow Row { get { return this.eventRow; } }
        public DataRowAction Action { get { return this.eventAction; } }
    }

    /// <summary>
    /// Typed table for infield objects, with ten Element columns: Title, an int Type, six float
    /// geometry values, Material and Angle. It has no parent relation.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class InfieldObjDataTable : DataTable, System.Collections.IEnumerable {
        /// <summary>
        /// Bound by InitClass or InitVars and read by InfieldObjRow.
        /// </summary>
        private DataColumn columnTitle;
        private DataColumn columnType;
        private DataColumn columnLongStart;
        private DataColumn columnLatStart;
        private DataColumn columnLongEnd;
        private DataColumn columnLatEnd;
        private DataColumn columnElevation;
        private DataColumn columnHeight;
        private DataColumn columnMaterial;
        private DataColumn columnAngle;

        /// <summary>
        /// Typed events raised after DataTable's own row events.
        /// </summary>
        public event InfieldObjRowChangeEventHandler InfieldObjRowChanged;
        public event InfieldObjRowChangeEventHandler InfieldObjRowChanging;
        public event InfieldObjRowChangeEventHandler InfieldObjRowDeleted;
        public event InfieldObjRowChangeEventHandler InfieldObjRowDeleting;

        /// <summary>
        /// This constructor copies settings only and creates no columns. The fields stay null until
        /// InitVars, and the source's DataSet must be non-null.
        /// </summary>
        internal InfieldObjDataTable(DataTable table) : 
                base(table.TableName) {
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            // The locale is copied only when the culture names differ.
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                this.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                this.Namespace = table.Namespace;
            }
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }

        /// <summary>
        /// Builds the "InfieldObj" table and its ten columns.
        /// </summary>
        internal InfieldObjDataTable() : 
                base("InfieldObj") {
            this.InitClass();
        }

        [System.ComponentModel.Browsable(false)]
        public int Count { get { return this.Rows.Count; } }

        /// <summary>
        /// Accessors that return null until the column fields are bound.
        /// </summary>
        internal DataColumn TitleColumn { get { return this.columnTitle; } }
        internal DataColumn TypeColumn { get { return this.columnType; } }
        internal DataColumn LongStartColumn { get { return this.columnLongStart; } }
        internal DataColumn LatStartColumn { get { return this.columnLatStart; } }
        internal DataColumn LongEndColumn { get { return this.columnLongEnd; } }
        internal DataColumn LatEndColumn { get { return this.columnLatEnd; } }
        internal DataColumn ElevationColumn { get { return this.columnElevation; } }
        internal DataColumn HeightColumn { get { return this.columnHeight; } }
        internal DataColumn MaterialColumn { get { return this.columnMaterial; } }
        internal DataColumn AngleColumn { get { return this.columnAngle; } }

        /// <summary>
        /// A typed cast of Rows[index]; a bad index throws IndexOutOfRangeException.
        /// </summary>
        public InfieldObjRow this[int index] { get { return ((InfieldObjRow)(this.Rows[index])); } }

        /// <summary>
        /// Material comes before Angle here, the reverse of TrackDetailDataTable, and the geometry
        /// values are float rather than double. For example, AddInfieldObjRow("tree", 1, 0f, 5f,
        /// 2f, 6f, 0f, 8f, "bark", 45f) stores "bark" at ordinal 8 and 45 at ordinal 9.
        /// </summary>
        public InfieldObjRow AddInfieldObjRow(string Title, int Type, float LongStart, float LatStart, float LongEnd, float LatEnd, float Elevation, float Height, string Material, float Angle) {
            InfieldObjRow rowInfieldObjRow = ((InfieldObjRow)(this.NewRow()));
            // Values are placed by position into the ten columns; only a value that cannot be
            // converted is rejected.
            rowInfieldObjRow.ItemArray = new object[] { Title, Type, LongStart, LatStart, LongEnd, LatEnd, Elevation, Height, Material, Angle };
            // Adding the row raises InfieldObjRowChanging and InfieldObjRowChanged with action
            // Add.
            this.Rows.Add(rowInfieldObjRow);
            return rowInfieldObjRow;
        }

        /// <summary>
        /// Enumerates Rows directly.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }

        /// <summary>
        /// Rebinds the clone's ten column fields.
        /// </summary>
        public override DataTable Clone() {
            InfieldObjDataTable cln = ((InfieldObjDataTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Lets Clone create an InfieldObjDataTable.
        /// </summary>
        protected override DataTable CreateInstance() {
            return new InfieldObjDataTable();
        }

        /// <summary>
        /// A name lookup for each column; a missing name leaves its field null.
        /// </summary>
        internal void InitVars() {
            this.columnTitle = base.Columns["Title"];
            this.columnType = base.Columns["Type"];
            this.columnLongStart = base.Columns["LongStart"];
            this.columnLatStart = base.Columns["LatStart"];
            this.columnLongEnd = base.Columns["LongEnd"];
            this.columnLatEnd = base.Columns["LatEnd"];
            this.columnElevation = base.Columns["Elevation"];
            this.columnHeight = base.Columns["Height"];
            this.columnMaterial = base.Columns["Material"];
            this.columnAngle = base.Columns["Angle"];
        }

        /// <summary>
        /// Ordinals 0 to 9 are Title, Type, LongStart, LatStart, LongEnd, LatEnd, Elevation,
        /// Height, Material and Angle. AddInfieldObjRow depends on this order.
        /// </summary>
        private void InitClass() {
            this.columnTitle = new DataColumn("Title", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.columnTitle);
            this.columnType = new DataColumn("Type", typeof(int), null, MappingType.Element);
            base.Columns.Add(this.columnType);
            this.columnLongStart = new DataColumn("LongStart", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnLongStart);
            this.columnLatStart = new DataColumn("LatStart", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnLatStart);
            this.columnLongEnd = new DataColumn("LongEnd", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnLongEnd);
            this.columnLatEnd = new DataColumn("LatEnd", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnLatEnd);
            this.columnElevation = new DataColumn("Elevation", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnElevation);
            this.columnHeight = new DataColumn("Height", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnHeight);
            this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.columnMaterial);
            this.columnAngle = new DataColumn("Angle", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnAngle);
        }

        /// <summary>
        /// Every row of this table is an InfieldObjRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new InfieldObjRow(builder);
        }

        protected override System.Type GetRowType() {
            return typeof(InfieldObjRow);
        }

        /// <summary>
        /// The base event runs first, then the typed event if anyone has subscribed.
        /// </summary>
        protected override void OnRowChanged(DataRowChangeEventArgs e) {
            base.OnRowChanged(e);
            this.InfieldObjRowChanged?.Invoke(this, new InfieldObjRowChangeEvent(((InfieldObjRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// An exception from a handler here aborts the change that triggered it.
        /// </summary>
        protected override void OnRowChanging(DataRowChangeEventArgs e) {
            base.OnRowChanging(e);
            this.InfieldObjRowChanging?.Invoke(this, new InfieldObjRowChangeEvent(((InfieldObjRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// Fires after deletion, when the row's values can no longer be read.
        /// </summary>
        protected override void OnRowDeleted(DataRowChangeEventArgs e) {
            base.OnRowDeleted(e);
            this.InfieldObjRowDeleted?.Invoke(this, new InfieldObjRowChangeEvent(((InfieldObjRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// Fires before deletion, while the row's values can still be read.
        /// </summary>
        protected override void OnRowDeleting(DataRowChangeEventArgs e) {
            base.OnRowDeleting(e);
            this.InfieldObjRowDeleting?.Invoke(this, new InfieldObjRowChangeEvent(((InfieldObjRow)(e.Row)), e.Action));
        }
    }

    /// <summary>
    /// Typed row of InfieldObjDataTable.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class InfieldObjRow : DataRow {
        private InfieldObjDataTable tableInfieldObj;

        internal InfieldObjRow(DataRowBuilder rb) : 
                base(rb) {
            // Caches the owning table for column access.
            this.tableInfieldObj = ((InfieldObjDataTable)(this.Table));
        }

        public string Title {
            get { return ((string)(this[this.tableInfieldObj.TitleColumn])); }
            set { this[this.tableInfieldObj.TitleColumn] = value; }
        }
        /// <summary>
        /// Type is stored as a plain int; no values are interpreted here. A DBNull cell throws on
        /// read.
        /// </summary>
        public int Type {
            get { return ((int)(this[this.tableInfieldObj.TypeColumn])); }
            set { this[this.tableInfieldObj.TypeColumn] = value; }
        }
        /// <summary>
        /// The geometry getters unbox to float, so a DBNull cell throws InvalidCastException.
        /// </summary>
        public float LongStart {
            get { return ((float)(this[this.tableInfieldObj.LongStartColumn])); }
            set { this[this.tableInfieldObj.LongStartColumn] = value; }
        }
        public float LatStart {
            get { return ((float)(this[this.tableInfieldObj.LatStartColumn])); }
            set { this[this.tableInfieldObj.LatStartColumn] = value; }
        }
        public float LongEnd {
            get { return ((float)(this[this.tableInfieldObj.LongEndColumn])); }
            set { this[this.tableInfieldObj.LongEndColumn] = value; }
        }
        public float LatEnd {
            get { return ((float)(this[this.tableInfieldObj.LatEndColumn])); }
            set { this[this.tableInfieldObj.LatEndColumn] = value; }
        }
        public float Elevation {
            get { return ((float)(this[this.tableInfieldObj.ElevationColumn])); }
            set { this[this.tableInfieldObj.ElevationColumn] = value; }
        }
        public float Height {
            get { return ((float)(this[this.tableInfieldObj.HeightColumn])); }
            set { this[this.tableInfieldObj.HeightColumn] = value; }
        }
        public string Material {
            get { return ((string)(this[this.tableInfieldObj.MaterialColumn])); }
            set { this[this.tableInfieldObj.MaterialColumn] = value; }
        }
        public float Angle {
            get { return ((float)(this[this.tableInfieldObj.AngleColumn])); }
            set { this[this.tableInfieldObj.AngleColumn] = value; }
        }
    }

    /// <summary>
    /// Event data for infield object rows: the row and the action.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class InfieldObjRowChangeEvent : EventArgs {
        private InfieldObjRow eventRow;
        private DataRowAction eventAction;

        /// <summary>
        /// Stores references only.
        /// </summary>
        public InfieldObjRowChangeEvent(InfieldObjRow row, DataRowAction action) {
            this.eventRow = row;
            this.eventAction = action;
        }

        public InfieldObjRow Row { get { return this.eventRow; } }
        public DataRowAction Action { get { return this.eventAction; } }
    }

    /// <summary>
    /// Typed table for outfield objects, with eleven Element columns. Unlike InfieldObj it has no
    /// Type column but adds Width and Depth after Height. It has no parent relation.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OutfieldObjDataTable : DataTable, System.Collections.IEnumerable {
        /// <summary>
        /// Bound by InitClass or InitVars and read by OutfieldObjRow.
        /// </summary>
        private DataColumn columnTitle;
        private DataColumn columnLongStart;
        private DataColumn columnLatStart;
        private DataColumn columnLongEnd;
        private DataColumn columnLatEnd;
        private DataColumn columnElevation;
        private DataColumn columnHeight;
        private DataColumn columnWidth;
        private DataColumn columnDepth;
        private DataColumn columnMaterial;
        private DataColumn columnAngle;

        /// <summary>
        /// Typed events raised after DataTable's own row events.
        /// </summary>
        public event OutfieldObjRowChangeEventHandler OutfieldObjRowChanged;
        public event OutfieldObjRowChangeEventHandler OutfieldObjRowChanging;
        public event OutfieldObjRowChangeEventHandler OutfieldObjRowDeleted;
        public event OutfieldObjRowChangeEventHandler OutfieldObjRowDeleting;

        /// <summary>
        /// This constructor copies settings only and creates no columns. The fields stay null until
        /// InitVars, and the source's DataSet must be non-null.
        /// </summary>
        internal OutfieldObjDataTable(DataTable table) : 
                base(table.TableName) {
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            // The locale is copied only when the culture names differ.
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                this.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                this.Namespace = table.Namespace;
            }
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }

        /// <summary>
        /// Builds the "OutfieldObj" table and its eleven columns.
        /// </summary>
        internal OutfieldObjDataTable() : 
                base("OutfieldObj") {
            this.InitClass();
        }

        [System.ComponentModel.Browsable(false)]
        public int Count { get { return this.Rows.Count; } }

        /// <summary>
        /// Accessors that return null until the column fields are bound.
        /// </summary>
        internal DataColumn TitleColumn { get { return this.columnTitle; } }
        internal DataColumn LongStartColumn { get { return this.columnLongStart; } }
        internal DataColumn LatStartColumn { get { return this.columnLatStart; } }
        internal DataColumn LongEndColumn { get { return this.columnLongEnd; } }
        internal DataColumn LatEndColumn { get { return this.columnLatEnd; } }
        internal DataColumn ElevationColumn { get { return this.columnElevation; } }
        internal DataColumn HeightColumn { get { return this.columnHeight; } }
        internal DataColumn WidthColumn { get { return this.columnWidth; } }
        internal DataColumn DepthColumn { get { return this.columnDepth; } }
        internal DataColumn MaterialColumn { get { return this.columnMaterial; } }
        internal DataColumn AngleColumn { get { return this.columnAngle; } }

        /// <summary>
        /// A typed cast of Rows[index]; a bad index throws IndexOutOfRangeException.
        /// </summary>
        public OutfieldObjRow this[int index] { get { return ((OutfieldObjRow)(this.Rows[index])); } }

        /// <summary>
        /// The order is Title, four extents, Elevation, Height, Width, Depth, Material, Angle. For
        /// example, AddOutfieldObjRow("stand", 0f, 20f, 50f, 30f, 0f, 12f, 50f, 10f, "concrete",
        /// 0f) stores Width 50 at ordinal 7 and Depth 10 at ordinal 8.
        /// </summary>
        public OutfieldObjRow AddOutfieldObjRow(string Title, float LongStart, float LatStart, float LongEnd, float LatEnd, float Elevation, float Height, float Width, float Depth, string Material, float Angle) {
            OutfieldObjRow rowOutfieldObjRow = ((OutfieldObjRow)(this.NewRow()));
            // Eleven values are placed by position; Height, Width and Depth are all float, so
            // swapping them converts without error and goes unnoticed.
            rowOutfieldObjRow.ItemArray = new object[] { Title, LongStart, LatStart, LongEnd, LatEnd, Elevation, Height, Width, Depth, Material, Angle };
            // Adding the row raises OutfieldObjRowChanging and OutfieldObjRowChanged with action
            // Add.
            this.Rows.Add(rowOutfieldObjRow);
            return rowOutfieldObjRow;
        }

        /// <summary>
        /// Enumerates Rows directly.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }

        /// <summary>
        /// Rebinds the clone's eleven column fields.
        /// </summary>
        public override DataTable Clone() {
            OutfieldObjDataTable cln = ((OutfieldObjDataTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Lets Clone create an OutfieldObjDataTable.
        /// </summary>
        protected override DataTable CreateInstance() {
            return new OutfieldObjDataTable();
        }

        /// <summary>
        /// A name lookup for each column; a missing name leaves its field null.
        /// </summary>
        internal void InitVars() {
            this.columnTitle = base.Columns["Title"];
            this.columnLongStart = base.Columns["LongStart"];
            this.columnLatStart = base.Columns["LatStart"];
            this.columnLongEnd = base.Columns["LongEnd"];
            this.columnLatEnd = base.Columns["LatEnd"];
            this.columnElevation = base.Columns["Elevation"];
            this.columnHeight = base.Columns["Height"];
            this.columnWidth = base.Columns["Width"];
            this.columnDepth = base.Columns["Depth"];
            this.columnMaterial = base.Columns["Material"];
            this.columnAngle = base.Columns["Angle"];
        }

        /// <summary>
        /// Ordinals 0 to 10 follow this sequence, and AddOutfieldObjRow's array must match it.
        /// </summary>
        private void InitClass() {
            this.columnTitle = new DataColumn("Title", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.columnTitle);
            this.columnLongStart = new DataColumn("LongStart", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnLongStart);
            this.columnLatStart = new DataColumn("LatStart", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnLatStart);
            this.columnLongEnd = new DataColumn("LongEnd", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnLongEnd);
            this.columnLatEnd = new DataColumn("LatEnd", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnLatEnd);
            this.columnElevation = new DataColumn("Elevation", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnElevation);
            this.columnHeight = new DataColumn("Height", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnHeight);
            this.columnWidth = new DataColumn("Width", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnWidth);
            this.columnDepth = new DataColumn("Depth", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnDepth);
            this.columnMaterial = new DataColumn("Material", typeof(string), null, MappingType.Element);
            base.Columns.Add(this.columnMaterial);
            this.columnAngle = new DataColumn("Angle", typeof(float), null, MappingType.Element);
            base.Columns.Add(this.columnAngle);
        }

        /// <summary>
        /// Every row of this table is an OutfieldObjRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new OutfieldObjRow(builder);
        }

        protected override System.Type GetRowType() {
            return typeof(OutfieldObjRow);
        }

        /// <summary>
        /// The base event runs first, then the typed event if anyone has subscribed.
        /// </summary>
        protected override void OnRowChanged(DataRowChangeEventArgs e) {
            base.OnRowChanged(e);
            this.OutfieldObjRowChanged?.Invoke(this, new OutfieldObjRowChangeEvent(((OutfieldObjRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// An exception from a handler here aborts the change that triggered it.
        /// </summary>
        protected override void OnRowChanging(DataRowChangeEventArgs e) {
            base.OnRowChanging(e);
            this.OutfieldObjRowChanging?.Invoke(this, new OutfieldObjRowChangeEvent(((OutfieldObjRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// Fires after deletion, when the row's values can no longer be read.
        /// </summary>
        protected override void OnRowDeleted(DataRowChangeEventArgs e) {
            base.OnRowDeleted(e);
            this.OutfieldObjRowDeleted?.Invoke(this, new OutfieldObjRowChangeEvent(((OutfieldObjRow)(e.Row)), e.Action));
        }

        /// <summary>
        /// Fires before deletion, while the row's values can still be read.
        /// </summary>
        protected override void OnRowDeleting(DataRowChangeEventArgs e) {
            base.OnRowDeleting(e);
            this.OutfieldObjRowDeleting?.Invoke(this, new OutfieldObjRowChangeEvent(((OutfieldObjRow)(e.Row)), e.Action));
        }
    }

    /// <summary>
    /// Typed row of OutfieldObjDataTable.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OutfieldObjRow : DataRow {
        private OutfieldObjDataTable tableOutfieldObj;

        internal OutfieldObjRow(DataRowBuilder rb) : 
                base(rb) {
            // Caches the owning table for column access.
            this.tableOutfieldObj = ((OutfieldObjDataTable)(this.Table));
        }

        public string Title {
            get { return ((string)(this[this.tableOutfieldObj.TitleColumn])); }
            set { this[this.tableOutfieldObj.TitleColumn] = value; }
        }
        public float LongStart {
            get { return ((float)(this[this.tableOutfieldObj.LongStartColumn])); }
            set { this[this.tableOutfieldObj.LongStartColumn] = value; }
        }
        public float LatStart {
            get { return ((float)(this[this.tableOutfieldObj.LatStartColumn])); }
            set { this[this.tableOutfieldObj.LatStartColumn] = value; }
        }
        public float LongEnd {
            get { return ((float)(this[this.tableOutfieldObj.LongEndColumn])); }
            set { this[this.tableOutfieldObj.LongEndColumn] = value; }
        }
        public float LatEnd {
            get { return ((float)(this[this.tableOutfieldObj.LatEndColumn])); }
            set { this[this.tableOutfieldObj.LatEndColumn] = value; }
        }
        public float Elevation {
            get { return ((float)(this[this.tableOutfieldObj.ElevationColumn])); }
            set { this[this.tableOutfieldObj.ElevationColumn] = value; }
        }
        public float Height {
            get { return ((float)(this[this.tableOutfieldObj.HeightColumn])); }
            set { this[this.tableOutfieldObj.HeightColumn] = value; }
        }
        /// <summary>
        /// Width and Depth, like the other float properties, throw InvalidCastException when the
        /// cell is DBNull.
        /// </summary>
        public float Width {
            get { return ((float)(this[this.tableOutfieldObj.WidthColumn])); }
            set { this[this.tableOutfieldObj.WidthColumn] = value; }
        }
        public float Depth {
            get { return ((float)(this[this.tableOutfieldObj.DepthColumn])); }
            set { this[this.tableOutfieldObj.DepthColumn] = value; }
        }
        public string Material {
            get { return ((string)(this[this.tableOutfieldObj.MaterialColumn])); }
            set { this[this.tableOutfieldObj.MaterialColumn] = value; }
        }
        public float Angle {
            get { return ((float)(this[this.tableOutfieldObj.AngleColumn])); }
            set { this[this.tableOutfieldObj.AngleColumn] = value; }
        }
    }

    /// <summary>
    /// Event data for outfield object rows: the row and the action.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OutfieldObjRowChangeEvent : EventArgs {
        private OutfieldObjRow eventRow;
        private DataRowAction eventAction;

        /// <summary>
        /// Stores references only.
        /// </summary>
        public OutfieldObjRowChangeEvent(OutfieldObjRow row, DataRowAction action) {
            this.eventRow = row;
            this.eventAction = action;
        }

        public OutfieldObjRow Row { get { return this.eventRow; } }
        public DataRowAction Action { get { return this.eventAction; } }
    }

    /// <summary>
    /// Typed row for bump reference entries: index, lat_start and lat_end, with no scale, plus its
    /// parent Section row. Its constructor requires the owning table to be a PtfBumpRefDataTable.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PtfBumpRefRow : DataRow {
        private PtfBumpRefDataTable tablePtfBumpRef;

        internal PtfBumpRefRow(DataRowBuilder rb) : 
                base(rb) {
            // The cast throws InvalidCastException if the builder belongs to any other table
            // class.
            this.tablePtfBumpRef = ((PtfBumpRefDataTable)(this.Table));
        }

        /// <summary>
        /// The getter unboxes to long; a DBNull cell throws InvalidCastException.
        /// </summary>
        public long index {
            get { return ((long)(this[this.tablePtfBumpRef.indexColumn])); }
            set { this[this.tablePtfBumpRef.indexColumn] = value; }
        }
        public float lat_start {
            get { return ((float)(this[this.tablePtfBumpRef.lat_startColumn])); }
            set { this[this.tablePtfBumpRef.lat_startColumn] = value; }
        }
        public float lat_end {
            get { return ((float)(this[this.tablePtfBumpRef.lat_endColumn])); }
            set { this[this.tablePtfBumpRef.lat_endColumn] = value; }
        }
        /// <summary>
        /// Follows the relation "Section_PtfBumpRef", looked up by name on each access.
        /// GetParentRow returns null when no Section row matches, and the setter rewrites this
        /// row's link values.
        /// </summary>
        public SectionRow SectionRow {
            get { return ((SectionRow)(this.GetParentRow(this.Table.ParentRelations["Section_PtfBumpRef"]))); }
            set { this.SetParentRow(value, this.Table.ParentRelations["Section_PtfBumpRef"]); }
        }
    }

    /// <summary>
    /// Event data for bump reference rows: the row and the action that DataTable reported.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PtfBumpRefRowChangeEvent : EventArgs {
        private PtfBumpRefRow eventRow;
        private DataRowAction eventAction;

        /// <summary>
        /// Stores references only, so Row is the live row.
        /// </summary>
        public PtfBumpRefRowChangeEvent(PtfBumpRefRow row, DataRowAction action) {
            this.eventRow = row;
            this.eventAction = action;
        }

        public PtfBumpRefRow Row { get { return this.eventRow; } }
        public DataRowAction Action { get { return this.eventAction; } }
    }
}
}
