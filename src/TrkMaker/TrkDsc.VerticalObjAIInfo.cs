/*
 * Holds typed ADO.NET tables inside the TrkDsc data set: one for vertical objects with start and
 * end coordinates, elevation, height and material, one for pit and grid data with a single boolean
 * flag, and one for named objects with position, angle and comment columns. Each table builds its
 * columns once, makes its own typed row class through NewRowFromBuilder, and re-raises every base
 * row event as a typed event whose arguments carry the typed row and the DataRowAction. Each row
 * class caches its owning table so its properties can reach the right DataColumn and convert
 * between typed values and the object slots a DataRow stores. The column order set in InitClass is
 * also the ItemArray order that the row-building methods rely on.
 */
using System;
using System.Data;

namespace TrkMaker {
public partial class TrkDsc : DataSet {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class VerticalObjDataTable : DataTable, System.Collections.IEnumerable {
        private DataColumn columnTitle;

        private DataColumn columnLongSart;

        private DataColumn columnLatStart;

        private DataColumn columnLongEnd;

        private DataColumn columnLatEnd;

        private DataColumn columnElevation;

        private DataColumn columnHeight;

        private DataColumn columnMaterial;

        private VerticalObjRowChangeEventHandler verticalObjRowChanged, verticalObjRowChanging, verticalObjRowDeleted, verticalObjRowDeleting;

        internal VerticalObjDataTable(DataTable table) : 
                base(table.TableName) {
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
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

        internal VerticalObjDataTable() : 
                base("VerticalObj") {
            this.InitClass();
        }

        [System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }

        internal DataColumn TitleColumn {
            get {
                return this.columnTitle;
            }
        }

        internal DataColumn LongSartColumn {
            get {
                return this.columnLongSart;
            }
        }

        internal DataColumn LatStartColumn {
            get {
                return this.columnLatStart;
            }
        }

        internal DataColumn LongEndColumn {
            get {
                return this.columnLongEnd;
            }
        }

        internal DataColumn LatEndColumn {
            get {
                return this.columnLatEnd;
            }
        }

        internal DataColumn ElevationColumn {
            get {
                return this.columnElevation;
            }
        }

        internal DataColumn HeightColumn {
            get {
                return this.columnHeight;
            }
        }

        internal DataColumn MaterialColumn {
            get {
                return this.columnMaterial;
            }
        }

        public VerticalObjRow this[int index] {
            get {
                return ((VerticalObjRow)(this.Rows[index]));
            }
        }

        public VerticalObjRow AddVerticalObjRow(string Title, float LongSart, float LatStart, float LongEnd, float LatEnd, float Elevation, float Height, string Material) {
            VerticalObjRow rowVerticalObjRow = ((VerticalObjRow)(this.NewRow()));
            rowVerticalObjRow.ItemArray = new object[] {
                    Title,
                    LongSart,
                    LatStart,
                    LongEnd,
                    LatEnd,
                    Elevation,
                    Height,
                    Material};
            this.Rows.Add(rowVerticalObjRow);
            return rowVerticalObjRow;
        }

        public void AddVerticalObjRow(VerticalObjRow row) {
            this.Rows.Add(row);
        }

        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }

        public override DataTable Clone() {
            VerticalObjDataTable cln = ((VerticalObjDataTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        protected override DataTable CreateInstance() {
            return new VerticalObjDataTable();
        }

        internal void InitVars() {
            this.columnTitle = base.Columns["Title"];
            this.columnLongSart = base.Columns["LongSart"];
            this.columnLatStart = base.Columns["LatStart"];
            this.columnLongEnd = base.Columns["LongEnd"];
            this.columnLatEnd = base.Columns["LatEnd"];
            this.columnElevation = base.Columns["Elevation"];
            this.columnHeight = base.Columns["Height"];
            this.columnMaterial = base.Columns["Material"];
        }

        /// <summary>
        /// Creates eight columns in a fixed order, so an ItemArray for this table reads as Title,
        /// LongSart, LatStart, LongEnd, LatEnd, Elevation, Height, Material, and reordering these
        /// adds would shift every positional value. Each column is kept in its field before it is
        /// added, so the row properties can index by column object instead of looking up names. No
        /// default value is set, so a new row starts with DBNull in all eight columns.
        /// </summary>
        private void InitClass() {
            this.columnTitle = new DataColumn("Title", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnTitle);
            this.columnLongSart = new DataColumn("LongSart", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLongSart);
            this.columnLatStart = new DataColumn("LatStart", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLatStart);
            this.columnLongEnd = new DataColumn("LongEnd", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLongEnd);
            this.columnLatEnd = new DataColumn("LatEnd", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnLatEnd);
            this.columnElevation = new DataColumn("Elevation", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnElevation);
            this.columnHeight = new DataColumn("Height", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnHeight);
            this.columnMaterial = new DataColumn("Material", typeof(string), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnMaterial);
        }

        /// <summary>
        /// NewRow goes through NewRowFromBuilder below, so this cast always succeeds. The row comes
        /// back detached and is only part of the table after it is added to Rows.
        /// </summary>
        public VerticalObjRow NewVerticalObjRow() {
            return ((VerticalObjRow)(this.NewRow()));
        }

        /// <summary>
        /// The base table calls this every time it makes a row, for NewRow and for loading data
        /// alike, which is what guarantees that every row in this table is a VerticalObjRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new VerticalObjRow(builder);
        }

        /// <summary>
        /// Tells the base table which row type to use when it builds row arrays, so arrays such as
        /// those returned by Select hold VerticalObjRow instances.
        /// </summary>
        protected override System.Type GetRowType() {
            return typeof(VerticalObjRow);
        }

        /// <summary>
        /// The base handler runs first, so untyped RowChanged subscribers see the change before the
        /// typed ones. The typed event is raised only when verticalObjRowChanged holds at least one handler. Casting
        /// e.Row cannot fail because this table only ever makes VerticalObjRow.
        /// </summary>
        protected override void OnRowChanged(DataRowChangeEventArgs e) {
            base.OnRowChanged(e);
            if ((this.verticalObjRowChanged != null)) {
                this.verticalObjRowChanged(this, new VerticalObjRowChangeEvent(((VerticalObjRow)(e.Row)), e.Action));
            }
        }

        /// <summary>
        /// Raised before the change takes effect; an exception thrown by a typed handler propagates
        /// out of the call that made the edit, just as it does for the base event.
        /// </summary>
        protected override void OnRowChanging(DataRowChangeEventArgs e) {
            base.OnRowChanging(e);
            if ((this.verticalObjRowChanging != null)) {
                this.verticalObjRowChanging(this, new VerticalObjRowChangeEvent(((VerticalObjRow)(e.Row)), e.Action));
            }
        }

        /// <summary>
        /// By this point the row is marked deleted, so reading its current values in a handler
        /// throws; handlers that need the data should use the Deleting event.
        /// </summary>
        protected override void OnRowDeleted(DataRowChangeEventArgs e) {
            base.OnRowDeleted(e);
            if ((this.verticalObjRowDeleted != null)) {
                this.verticalObjRowDeleted(this, new VerticalObjRowChangeEvent(((VerticalObjRow)(e.Row)), e.Action));
            }
        }

        /// <summary>
        /// Fires while the row still holds its values, which makes this the last point where a
        /// handler can read what is being removed.
        /// </summary>
        protected override void OnRowDeleting(DataRowChangeEventArgs e) {
            base.OnRowDeleting(e);
            if ((this.verticalObjRowDeleting != null)) {
                this.verticalObjRowDeleting(this, new VerticalObjRowChangeEvent(((VerticalObjRow)(e.Row)), e.Action));
            }
        }

        /// <summary>
        /// Rows.Remove takes the row out at once instead of only marking it Deleted, so no pending
        /// deletion is left for AcceptChanges or RejectChanges to act on. The deleting and deleted
        /// events still fire along the way.
        /// </summary>
        public void RemoveVerticalObjRow(VerticalObjRow row) {
            this.Rows.Remove(row);
        }

        /// <summary>
        /// Each add combines the handler into verticalObjRowChanged, so a handler added twice runs twice. Remove
        /// takes off one occurrence, and removing the last handler sets verticalObjRowChanged back to null, which is
        /// the case OnRowChanged checks for before raising.
        /// </summary>
        public event VerticalObjRowChangeEventHandler VerticalObjRowChanged {
            add {
                this.verticalObjRowChanged = ((VerticalObjRowChangeEventHandler)(System.Delegate.Combine(this.verticalObjRowChanged, value)));
            }
            remove {
                this.verticalObjRowChanged = ((VerticalObjRowChangeEventHandler)(System.Delegate.Remove(this.verticalObjRowChanged, value)));
            }
        }

        /// <summary>
        /// Same combine and remove pattern over verticalObjRowChanging, which OnRowChanging reads.
        /// </summary>
        public event VerticalObjRowChangeEventHandler VerticalObjRowChanging {
            add {
                this.verticalObjRowChanging = ((VerticalObjRowChangeEventHandler)(System.Delegate.Combine(this.verticalObjRowChanging, value)));
            }
            remove {
                this.verticalObjRowChanging = ((VerticalObjRowChangeEventHandler)(System.Delegate.Remove(this.verticalObjRowChanging, value)));
            }
        }

        /// <summary>
        /// Same pattern over verticalObjRowDeleted, which OnRowDeleted reads.
        /// </summary>
        public event VerticalObjRowChangeEventHandler VerticalObjRowDeleted {
            add {
                this.verticalObjRowDeleted = ((VerticalObjRowChangeEventHandler)(System.Delegate.Combine(this.verticalObjRowDeleted, value)));
            }
            remove {
                this.verticalObjRowDeleted = ((VerticalObjRowChangeEventHandler)(System.Delegate.Remove(this.verticalObjRowDeleted, value)));
            }
        }

        /// <summary>
        /// Same pattern over verticalObjRowDeleting, which OnRowDeleting reads.
        /// </summary>
        public event VerticalObjRowChangeEventHandler VerticalObjRowDeleting {
            add {
                this.verticalObjRowDeleting = ((VerticalObjRowChangeEventHandler)(System.Delegate.Combine(this.verticalObjRowDeleting, value)));
            }
            remove {
                this.verticalObjRowDeleting = ((VerticalObjRowChangeEventHandler)(System.Delegate.Remove(this.verticalObjRowDeleting, value)));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class VerticalObjRow : DataRow {
        /// <summary>
        /// Set once in the constructor so each property can reach its column without casting Table
        /// on every access.
        /// </summary>
        private VerticalObjDataTable tableVerticalObj;

        /// <summary>
        /// Only reached through the table's NewRowFromBuilder, so this.Table is always a
        /// VerticalObjDataTable and the cast holds.
        /// </summary>
        internal VerticalObjRow(DataRowBuilder rb) : 
                base(rb) {
            this.tableVerticalObj = ((VerticalObjDataTable)(this.Table));
        }

        /// <summary>
        /// Casting DBNull to string throws InvalidCastException, which the getter rethrows as
        /// StrongTypingException with the original as the inner exception. Call IsTitleNull first
        /// for rows whose Title was never set.
        /// </summary>
        public string Title {
            get {
                try {
                    return ((string)(this[this.tableVerticalObj.TitleColumn]));
                }
                catch (InvalidCastException e) {
                    throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                }
            }
            set {
                this[this.tableVerticalObj.TitleColumn] = value;
            }
        }

        /// <summary>
        /// The coordinate, elevation and height properties only have setters; each boxes the float
        /// into its column, and the value is read back through the row indexer or ItemArray.
        /// </summary>
        public float LongSart {
            set {
                this[this.tableVerticalObj.LongSartColumn] = value;
            }
        }

        public float LatStart {
            set {
                this[this.tableVerticalObj.LatStartColumn] = value;
            }
        }

        public float LongEnd {
            set {
                this[this.tableVerticalObj.LongEndColumn] = value;
            }
        }

        public float LatEnd {
            set {
                this[this.tableVerticalObj.LatEndColumn] = value;
            }
        }

        public float Elevation {
            set {
                this[this.tableVerticalObj.ElevationColumn] = value;
            }
        }

        public float Height {
            set {
                this[this.tableVerticalObj.HeightColumn] = value;
            }
        }

        /// <summary>
        /// Same DBNull handling as Title: a new row throws StrongTypingException here until
        /// Material is set.
        /// </summary>
        public string Material {
            get {
                try {
                    return ((string)(this[this.tableVerticalObj.MaterialColumn]));
                }
                catch (InvalidCastException e) {
                    throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                }
            }
            set {
                this[this.tableVerticalObj.MaterialColumn] = value;
            }
        }
        
        /// <summary>
        /// True for every new row until Title is assigned, since the column has no default.
        /// </summary>
        public bool IsTitleNull() {
            return this.IsNull(this.tableVerticalObj.TitleColumn);
        }
        
        /// <summary>
        /// Convert.DBNull is DBNull.Value; after this call the Title getter throws until a value is
        /// written again.
        /// </summary>
        public void SetTitleNull() {
            this[this.tableVerticalObj.TitleColumn] = System.Convert.DBNull;
        }
        
        public bool IsLongSartNull() {
            return this.IsNull(this.tableVerticalObj.LongSartColumn);
        }
        
        /// <summary>
        /// The IsXNull and SetXNull pairs below follow the same scheme for each column; setting
        /// DBNull is the only way to clear a float column, since a float cannot be null.
        /// </summary>
        public void SetLongSartNull() {
            this[this.tableVerticalObj.LongSartColumn] = System.Convert.DBNull;
        }
        
        public bool IsLatStartNull() {
            return this.IsNull(this.tableVerticalObj.LatStartColumn);
        }
        
        public void SetLatStartNull() {
            this[this.tableVerticalObj.LatStartColumn] = System.Convert.DBNull;
        }
        
        public bool IsLongEndNull() {
            return this.IsNull(this.tableVerticalObj.LongEndColumn);
        }
        
        public void SetLongEndNull() {
            this[this.tableVerticalObj.LongEndColumn] = System.Convert.DBNull;
        }
        
        public bool IsLatEndNull() {
            return this.IsNull(this.tableVerticalObj.LatEndColumn);
        }
        
        public void SetLatEndNull() {
            this[this.tableVerticalObj.LatEndColumn] = System.Convert.DBNull;
        }
        
        public bool IsElevationNull() {
            return this.IsNull(this.tableVerticalObj.ElevationColumn);
        }
        
        public void SetElevationNull() {
            this[this.tableVerticalObj.ElevationColumn] = System.Convert.DBNull;
        }
        
        public bool IsHeightNull() {
            return this.IsNull(this.tableVerticalObj.HeightColumn);
        }
        
        public void SetHeightNull() {
            this[this.tableVerticalObj.HeightColumn] = System.Convert.DBNull;
        }
        
        public bool IsMaterialNull() {
            return this.IsNull(this.tableVerticalObj.MaterialColumn);
        }
        
        public void SetMaterialNull() {
            this[this.tableVerticalObj.MaterialColumn] = System.Convert.DBNull;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class VerticalObjRowChangeEvent : EventArgs {
        
        /// <summary>
        /// Both fields are set only in the constructor and exposed through getters, so a handler
        /// cannot swap the row or the action it was given.
        /// </summary>
        private VerticalObjRow eventRow;

        private DataRowAction eventAction;
        
        /// <summary>
        /// Built by the table's On* overrides with the row cast from the base event and the action
        /// passed through unchanged, such as Add, Change or Delete.
        /// </summary>
        public VerticalObjRowChangeEvent(VerticalObjRow row, DataRowAction action) {
            this.eventRow = row;
            this.eventAction = action;
        }
        
        public VerticalObjRow Row {
            get {
                return this.eventRow;
            }
        }
        
        public DataRowAction Action {
            get {
                return this.eventAction;
            }
        }
    }
    
    /// <summary>
    /// Typed table for pit merge points, stall extents, grid lateral position and the pole side
    /// flag; like the other tables, the debugger steps over its members.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AIInfoDataTable : DataTable, System.Collections.IEnumerable {
        
        private DataColumn columnMergePitIn;
        
        private DataColumn columnMergePitOut;
        
        private DataColumn columnStallsLongStart;
        
        private DataColumn columnStallsLatStart;
        
        private DataColumn columnStallsLongEnd;
        
        private DataColumn columnStallsLatEnd;
        
        private DataColumn columnGridLat;

        /// <summary>
        /// The only non-float column here; it gets a default value in InitClass.
        /// </summary>
        private DataColumn columnPollPositionLeft;

        /// <summary>
        /// Builds a table that copies settings from another table, but only the case sensitivity,
        /// locale and namespace that differ from that table's data set, so values that match stay
        /// inherited instead of fixed. Locales are compared by their names. table.DataSet must be
        /// non-null. No columns are created and the column fields stay unset until InitVars runs.
        /// </summary>
        internal AIInfoDataTable(DataTable table) : 
                base(table.TableName) {
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                base.CaseSensitive = table.CaseSensitive;
            }
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                base.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                base.Namespace = table.Namespace;
            }
            base.Prefix = table.Prefix;
            base.MinimumCapacity = table.MinimumCapacity;
            base.DisplayExpression = table.DisplayExpression;
        }
        
        /// <summary>
        /// The default constructor names the table and creates its columns; CreateInstance uses it.
        /// </summary>
        internal AIInfoDataTable() : 
                base("AIInfo") {
            this.InitClass();
        }

        /// <summary>
        /// Browsable(false) hides Count from property grids and the designer; it is the same value
        /// as Rows.Count.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        /// <summary>
        /// These internal accessors are what AIInfoRow uses to index its columns; they return null
        /// until InitClass or InitVars has assigned the fields.
        /// </summary>
        internal DataColumn MergePitInColumn {
            get {
                return this.columnMergePitIn;
            }
        }
        
        internal DataColumn MergePitOutColumn {
            get {
                return this.columnMergePitOut;
            }
        }
        
        internal DataColumn StallsLongStartColumn {
            get {
                return this.columnStallsLongStart;
            }
        }
        
        internal DataColumn StallsLatStartColumn {
            get {
                return this.columnStallsLatStart;
            }
        }
        
        internal DataColumn StallsLongEndColumn {
            get {
                return this.columnStallsLongEnd;
            }
        }
        
        internal DataColumn StallsLatEndColumn {
            get {
                return this.columnStallsLatEnd;
            }
        }
        
        internal DataColumn GridLatColumn {
            get {
                return this.columnGridLat;
            }
        }

        internal DataColumn PollPositionLeftColumn {
            get {
                return this.columnPollPositionLeft;
            }
        }
        
        /// <summary>
        /// Read-only typed access by position; an index outside 0 to Count-1 throws from Rows, and
        /// a row from another table type cannot appear because all rows are built here.
        /// </summary>
        public AIInfoRow this[int index] {
            get {
                return ((AIInfoRow)(this.Rows[index]));
            }
        }
        
        /// <summary>
        /// Fills the row through ItemArray in column order, so the parameters must stay in the same
        /// order as the adds in InitClass. For example, GridLat 3.5 lands in the seventh column
        /// only because GridLat is the seventh column added. Rows.Add raises the changing and
        /// changed events with action Add, and nothing stops a second call from adding another row.
        /// </summary>
        public AIInfoRow AddAIInfoRow(float MergePitIn, float MergePitOut, float StallsLongStart, float StallsLatStart, float StallsLongEnd, float StallsLatEnd, float GridLat, bool PollPositionLeft) {
            AIInfoRow rowAIInfoRow = ((AIInfoRow)(this.NewRow()));
            rowAIInfoRow.ItemArray = new object[] {
                    MergePitIn,
                    MergePitOut,
                    StallsLongStart,
                    StallsLatStart,
                    StallsLongEnd,
                    StallsLatEnd,
                    GridLat,
                    PollPositionLeft};
            this.Rows.Add(rowAIInfoRow);
            return rowAIInfoRow;
        }
        
        /// <summary>
        /// The row must come from this table's NewRow or NewAIInfoRow and must not be attached
        /// already; Rows.Add throws ArgumentException when the row belongs to another table or is
        /// already in this one.
        /// </summary>
        public void AddAIInfoRow(AIInfoRow row) {
            this.Rows.Add(row);
        }
        
        /// <summary>
        /// Lets foreach run over the table itself; items come back typed as object and are cast to
        /// AIInfoRow by the loop variable.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
        
        /// <summary>
        /// base.Clone makes a new table through CreateInstance and copies the schema, and InitVars
        /// then binds the column fields to the clone's own columns, so the clone's rows never index
        /// the source table's column objects.
        /// </summary>
        public override DataTable Clone() {
            AIInfoDataTable cln = ((AIInfoDataTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Makes clones and other copies made by the base class come back as AIInfoDataTable rather
        /// than a plain DataTable.
        /// </summary>
        protected override DataTable CreateInstance() {
            return new AIInfoDataTable();
        }
        
        /// <summary>
        /// Looks up each column by name; a name that is not in Columns leaves its field null, and
        /// any row property that uses that field then fails.
        /// </summary>
        internal void InitVars() {
            this.columnMergePitIn = base.Columns["MergePitIn"];
            this.columnMergePitOut = base.Columns["MergePitOut"];
            this.columnStallsLongStart = base.Columns["StallsLongStart"];
            this.columnStallsLatStart = base.Columns["StallsLatStart"];
            this.columnStallsLongEnd = base.Columns["StallsLongEnd"];
            this.columnStallsLatEnd = base.Columns["StallsLatEnd"];
            this.columnGridLat = base.Columns["GridLat"];
            this.columnPollPositionLeft = base.Columns["PollPositionLeft"];
        }
        
        /// <summary>
        /// Adds eight columns in the order AddAIInfoRow's ItemArray expects: seven floats, then the
        /// PollPositionLeft boolean.
        /// </summary>
        private void InitClass() {
            this.columnMergePitIn = new DataColumn("MergePitIn", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnMergePitIn);
            this.columnMergePitOut = new DataColumn("MergePitOut", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnMergePitOut);
            this.columnStallsLongStart = new DataColumn("StallsLongStart", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnStallsLongStart);
            this.columnStallsLatStart = new DataColumn("StallsLatStart", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnStallsLatStart);
            this.columnStallsLongEnd = new DataColumn("StallsLongEnd", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnStallsLongEnd);
            this.columnStallsLatEnd = new DataColumn("StallsLatEnd", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnStallsLatEnd);
            this.columnGridLat = new DataColumn("GridLat", typeof(float), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnGridLat);
            this.columnPollPositionLeft = new DataColumn("PollPositionLeft", typeof(bool), null, System.Data.MappingType.Element);
            base.Columns.Add(this.columnPollPositionLeft);
            // With this default a new row reads PollPositionLeft as false rather than DBNull, so
            // its getter works on a fresh row while the float getters do not.
            this.columnPollPositionLeft.DefaultValue = ((object)(false));
        }

        /// <summary>
        /// Returns a detached typed row; set its fields, then pass it to AddAIInfoRow(AIInfoRow) to
        /// attach it.
        /// </summary>
        public AIInfoRow NewAIInfoRow() {
            return ((AIInfoRow)(this.NewRow()));
        }
        
        /// <summary>
        /// Every row the base table makes is an AIInfoRow, which the casts in the indexer and the
        /// On* overrides depend on.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new AIInfoRow(builder);
        }
        
        protected override System.Type GetRowType() {
            return typeof(AIInfoRow);
        }
        
        /// <summary>
        /// Unlike VerticalObjDataTable, these events are field-like, so the null check reads the
        /// event field directly. The base handler runs before the typed event.
        /// </summary>
        protected override void OnRowChanged(DataRowChangeEventArgs e) {
            base.OnRowChanged(e);
            if ((this.AIInfoRowChanged != null)) {
                this.AIInfoRowChanged(this, new AIInfoRowChangeEvent(((AIInfoRow)(e.Row)), e.Action));
            }
        }
        
        /// <summary>
        /// Raised before the change takes effect; an exception from a typed handler propagates out
        /// of the edit.
        /// </summary>
        protected override void OnRowChanging(DataRowChangeEventArgs e) {
            base.OnRowChanging(e);
            if ((this.AIInfoRowChanging != null)) {
                this.AIInfoRowChanging(this, new AIInfoRowChangeEvent(((AIInfoRow)(e.Row)), e.Action));
            }
        }
        
        /// <summary>
        /// The row is already marked deleted here, so its current values cannot be read in a
        /// handler.
        /// </summary>
        protected override void OnRowDeleted(DataRowChangeEventArgs e) {
            base.OnRowDeleted(e);
            if ((this.AIInfoRowDeleted != null)) {
                this.AIInfoRowDeleted(this, new AIInfoRowChangeEvent(((AIInfoRow)(e.Row)), e.Action));
            }
        }
        
        /// <summary>
        /// Last point at which a handler can read the row's values before it is removed.
        /// </summary>
        protected override void OnRowDeleting(DataRowChangeEventArgs e) {
            base.OnRowDeleting(e);
            if ((this.AIInfoRowDeleting != null)) {
                this.AIInfoRowDeleting(this, new AIInfoRowChangeEvent(((AIInfoRow)(e.Row)), e.Action));
            }
        }
        
        /// <summary>
        /// Takes the row out immediately rather than leaving it marked Deleted, so RejectChanges
        /// cannot bring it back.
        /// </summary>
        public void RemoveAIInfoRow(AIInfoRow row) {
            this.Rows.Remove(row);
        }

        /// <summary>
        /// The four typed events carry AIInfoRowChangeEvent and fire after the matching base events
        /// on every change, add and delete.
        /// </summary>
        public event AIInfoRowChangeEventHandler AIInfoRowChanged;

        public event AIInfoRowChangeEventHandler AIInfoRowChanging;

        public event AIInfoRowChangeEventHandler AIInfoRowDeleted;

        public event AIInfoRowChangeEventHandler AIInfoRowDeleting;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AIInfoRow : DataRow {
        /// <summary>
        /// Cached at construction so the properties reach the column fields without casting Table
        /// each time.
        /// </summary>
        private AIInfoDataTable tableAIInfo;

        /// <summary>
        /// Only NewRowFromBuilder calls this, so this.Table is always an AIInfoDataTable.
        /// </summary>
        internal AIInfoRow(DataRowBuilder rb) : 
                base(rb) {
            this.tableAIInfo = ((AIInfoDataTable)(this.Table));
        }

        /// <summary>
        /// MergePitIn and MergePitOut can only be written through these properties; they are read
        /// back through the indexer or ItemArray.
        /// </summary>
        public float MergePitIn {
            set {
                this[this.tableAIInfo.MergePitInColumn] = value;
            }
        }
        
        public float MergePitOut {
            set {
                this[this.tableAIInfo.MergePitOutColumn] = value;
            }
        }
        
        /// <summary>
        /// Unboxes the stored value directly, so a column that holds DBNull throws
        /// InvalidCastException, not StrongTypingException as in VerticalObjRow. Check
        /// IsStallsLongStartNull first on rows that were not filled by AddAIInfoRow. The other
        /// float getters below behave the same way.
        /// </summary>
        public float StallsLongStart {
            get {
                return ((float)(this[this.tableAIInfo.StallsLongStartColumn]));
            }
            set {
                this[this.tableAIInfo.StallsLongStartColumn] = value;
            }
        }
        
        public float StallsLatStart {
            get {
                return ((float)(this[this.tableAIInfo.StallsLatStartColumn]));
            }
            set {
                this[this.tableAIInfo.StallsLatStartColumn] = value;
            }
        }
        
        public float StallsLongEnd {
            get {
                return ((float)(this[this.tableAIInfo.StallsLongEndColumn]));
            }
            set {
                this[this.tableAIInfo.StallsLongEndColumn] = value;
            }
        }
        
        public float StallsLatEnd {
            get {
                return ((float)(this[this.tableAIInfo.StallsLatEndColumn]));
            }
            set {
                this[this.tableAIInfo.StallsLatEndColumn] = value;
            }
        }
        
        public float GridLat {
            get {
                return ((float)(this[this.tableAIInfo.GridLatColumn]));
            }
            set {
                this[this.tableAIInfo.GridLatColumn] = value;
            }
        }

        /// <summary>
        /// Thanks to the column default this returns false on a new row, and it only throws after
        /// SetPollPositionLeftNull has stored DBNull.
        /// </summary>
        public bool PollPositionLeft {
            get {
                return ((bool)(this[this.tableAIInfo.PollPositionLeftColumn]));
            }
            set {
                this[this.tableAIInfo.PollPositionLeftColumn] = value;
            }
        }

        /// <summary>
        /// The IsXNull and SetXNull pairs are the only way to test for or store a missing float,
        /// since the typed properties cannot hold null.
        /// </summary>
        public bool IsMergePitInNull() {
            return this.IsNull(this.tableAIInfo.MergePitInColumn);
        }
        
        public void SetMergePitInNull() {
            this[this.tableAIInfo.MergePitInColumn] = System.Convert.DBNull;
        }
        
        public bool IsMergePitOutNull() {
            return this.IsNull(this.tableAIInfo.MergePitOutColumn);
        }
        
        public void SetMergePitOutNull() {
            this[this.tableAIInfo.MergePitOutColumn] = System.Convert.DBNull;
        }
        
        public bool IsStallsLongStartNull() {
            return this.IsNull(this.tableAIInfo.StallsLongStartColumn);
        }
        
        public void SetStallsLongStartNull() {
            this[this.tableAIInfo.StallsLongStartColumn] = System.Convert.DBNull;
        }
        
        public bool IsStallsLatStartNull() {
            return this.IsNull(this.tableAIInfo.StallsLatStartColumn);
        }
        
        public void SetStallsLatStartNull() {
            this[this.tableAIInfo.StallsLatStartColumn] = System.Convert.DBNull;
        }
        
        public bool IsStallsLongEndNull() {
            return this.IsNull(this.tableAIInfo.StallsLongEndColumn);
        }
        
        public void SetStallsLongEndNull() {
            this[this.tableAIInfo.StallsLongEndColumn] = System.Convert.DBNull;
        }
        
        public bool IsStallsLatEndNull() {
            return this.IsNull(this.tableAIInfo.StallsLatEndColumn);
        }
        
        public void SetStallsLatEndNull() {
            this[this.tableAIInfo.StallsLatEndColumn] = System.Convert.DBNull;
        }
        
        public bool IsGridLatNull() {
            return this.IsNull(this.tableAIInfo.GridLatColumn);
        }
        
        public void SetGridLatNull() {
            this[this.tableAIInfo.GridLatColumn] = System.Convert.DBNull;
        }

        /// <summary>
        /// False on a new row because of the column default, unlike the float columns, which start
        /// as DBNull.
        /// </summary>
        public bool IsPollPositionLeftNull() {
            return this.IsNull(this.tableAIInfo.PollPositionLeftColumn);
        }
        
        /// <summary>
        /// After this call the PollPositionLeft getter throws InvalidCastException until a value is
        /// set again.
        /// </summary>
        public void SetPollPositionLeftNull() {
            this[this.tableAIInfo.PollPositionLeftColumn] = System.Convert.DBNull;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AIInfoRowChangeEvent : EventArgs {
        
        /// <summary>
        /// Set only in the constructor and exposed read-only, so each handler sees the same row and
        /// action.
        /// </summary>
        private AIInfoRow eventRow;
        
        private DataRowAction eventAction;
        
        /// <summary>
        /// Created once per raised event by the AIInfoDataTable On* overrides.
        /// </summary>
        public AIInfoRowChangeEvent(AIInfoRow row, DataRowAction action) {
            this.eventRow = row;
            this.eventAction = action;
        }
        
        public AIInfoRow Row {
            get {
                return this.eventRow;
            }
        }
        
        public DataRowAction Action {
            get {
                return this.eventAction;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class TSODataTable : DataTable, System.Collections.IEnumerable {
        private TSORowChangeEventHandler tsoRowChanged, tsoRowChanging, tsoRowDeleted, tsoRowDeleting;
        
        /// <summary>
        /// Column fields for the TSO table; like the other tables, the row properties index by
        /// these objects, so they must be bound before rows are used.
        /// </summary>
        private DataColumn columnName;
        
        /// <summary>
        /// WorldXYZ, X, Y and Z are separate columns, so each can be read or set on its own.
        /// </summary>
        private DataColumn columnWorldXYZ;
        
        private DataColumn columnX;
        
        private DataColumn columnY;
        
        private DataColumn columnZ;

        /// <summary>
        /// WorldAngle is followed by A, B and C, kept in the same way as the position columns.
        /// </summary>
        private DataColumn columnWorldAngle;

        private DataColumn columnA;
        
        private DataColumn columnB;
        
        private DataColumn columnC;
        
        private DataColumn columnComment;
        
        /// <summary>
        /// Copies case sensitivity, locale and namespace only where they differ from the source
        /// table's data set, plus prefix, minimum capacity and display expression unconditionally.
        /// table.DataSet must be non-null. The column fields are not set here.
        /// </summary>
        internal TSODataTable(DataTable table) : 
                base(table.TableName) {
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                base.CaseSensitive = table.CaseSensitive;
            }
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                base.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                base.Namespace = table.Namespace;
            }
            base.Prefix = table.Prefix;
            base.MinimumCapacity = table.MinimumCapacity;
            base.DisplayExpression = table.DisplayExpression;
        }
        
        /// <summary>
        /// Names the table TSO and builds its columns, so a table made this way is ready for rows
        /// at once.
        /// </summary>
        internal TSODataTable() : 
                base("TSO") {
            this.InitClass();
        }

        /// <summary>
        /// Hidden from property grids and the designer; it returns the live Rows.Count, so it
        /// changes as rows are added or removed.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
    }  
}
}
