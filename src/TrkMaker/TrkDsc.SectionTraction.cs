/*
 * Defines the typed Section and Traction tables of the TrkDsc data set, their row classes and
 * row-change argument types; warning CS1591 (missing XML comment on a public member) is turned off
 * for the whole file and restored at its end. Each table creates its columns once, keeps the
 * DataColumn objects in fields, and its row class reads and writes cells through those fields, so
 * InitClass, or InitVars after a clone, must have run before any typed property is used. A
 * Traction row names its Section through a hidden Section_Id column that holds the Section row's
 * auto-incremented primary key, and the named relations let each side fetch the other. Every row
 * edit goes through the DataTable change hooks, which raise the base events first and then the
 * typed events.
 */
#pragma warning disable 1591

namespace TrkMaker {
    

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class TrkDsc : global::System.Data.DataSet {
        
        public partial class SectionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Backing delegates for the four Section events. The custom add and remove accessors
            /// below combine handlers into these fields, and each OnRow... override tests its field
            /// for null before building event arguments, so no argument object is created when
            /// nobody listens.
            /// </summary>
            private SectionRowChangeEventHandler sectionRowChanged, sectionRowChanging, sectionRowDeleted, sectionRowDeleting;

            /// <summary>
            /// Creates the nine Section columns in this order, which is also the order ItemArray
            /// and positional indexing use: Index is position 0 and Section_Id is position 8, the
            /// position AddTractionRow reads from a parent row. It must run once per table instance
            /// before any row is made.
            /// </summary>
            private void InitClass() {
                this.columnIndex = new global::System.Data.DataColumn("Index", typeof(ushort), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIndex);
                this.columnType = new global::System.Data.DataColumn("Type", typeof(sbyte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnStart = new global::System.Data.DataColumn("Start", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStart);
                this.columnLength = new global::System.Data.DataColumn("Length", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLength);
                this.columnAngle_Start = new global::System.Data.DataColumn("Angle_Start", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAngle_Start);
                this.columnAngle_Change = new global::System.Data.DataColumn("Angle_Change", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAngle_Change);
                this.columnRadius = new global::System.Data.DataColumn("Radius", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRadius);
                this.columnSplit = new global::System.Data.DataColumn("Split", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSplit);
                // Section_Id is the value Traction rows copy into their own Section_Id. Hidden
                // mapping keeps it as an internal column rather than an XML element of the row.
                this.columnSection_Id = new global::System.Data.DataColumn("Section_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSection_Id);
                // The final true makes this constraint the primary key on Section_Id, so Rows.Find
                // works by that id and adding a row with an id already present throws
                // ConstraintException.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnSection_Id}, true));
                // Start and Split default to 0, so a new row holds a number there even if never
                // set; the other double columns begin as DBNull.
                this.columnStart.DefaultValue = ((double)(0));
                this.columnSplit.DefaultValue = ((double)(0));
                // With the default seed 0 and step 1, the first new row gets Section_Id 0, the
                // next 1, then 2, and so on.
                this.columnSection_Id.AutoIncrement = true;
                this.columnSection_Id.AllowDBNull = false;
                this.columnSection_Id.Unique = true;
            }

            /// <summary>
            ///Creates a new empty row.
            ///</summary>
            public SectionRow NewSectionRow() {
                // NewRow calls NewRowFromBuilder below, so the cast holds; the row is detached
                // until it is added to Rows.
                return ((SectionRow)(this.NewRow()));
            }

            /// <summary>
            ///Creates a new row from a DataRowBuilder.
            ///</summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // This is the hook DataTable.NewRow calls. Returning SectionRow here is what makes
                // the rows this table creates SectionRow instances.
                return new SectionRow(builder);
            }

            /// <summary>
            ///Gets current row type.
            ///</summary>
            protected override global::System.Type GetRowType() {
                // Tells the base table the row type, so arrays of rows it hands out are built as
                // SectionRow arrays and can be cast to that type.
                return typeof(SectionRow);
            }

            /// <summary>
            ///Raises the RowChanged event.
            ///</summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                // The base call comes first, so plain RowChanged handlers run before typed
                // SectionRowChanged handlers. The cast holds because rows of this table are
                // created as SectionRow.
                base.OnRowChanged(e);
                if ((this.sectionRowChanged != null)) {
                    this.raise_SectionRowChanged(this, new SectionRowChangeEvent(((SectionRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            ///Raises the RowChanging event.
            ///</summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                // Raised before the proposed value is stored; an exception thrown by a base or
                // typed handler propagates to the code making the edit.
                base.OnRowChanging(e);
                if ((this.sectionRowChanging != null)) {
                    this.raise_SectionRowChanging(this, new SectionRowChangeEvent(((SectionRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            ///Raises the RowDeleted event.
            ///</summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                // By now the row is in the Deleted state, so handlers can read only its original
                // version, not its current values.
                base.OnRowDeleted(e);
                if ((this.sectionRowDeleted != null)) {
                    this.raise_SectionRowDeleted(this, new SectionRowChangeEvent(((SectionRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            ///Raises the RowDeleting event.
            ///</summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                // Raised before the row is marked deleted, so handlers can still read its current
                // values.
                base.OnRowDeleting(e);
                if ((this.sectionRowDeleting != null)) {
                    this.raise_SectionRowDeleting(this, new SectionRowChangeEvent(((SectionRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            ///Removes a SectionRow from the table.
            ///</summary>
            public void RemoveSectionRow(SectionRow row) {
                // Rows.Remove takes the row out at once and leaves it detached, unlike
                // DataRow.Delete, which only marks it deleted until AcceptChanges; the deleting
                // and deleted events still fire.
                this.Rows.Remove(row);
            }

            /// <summary>
            /// These accessors are marked Synchronized, so each add or remove locks this table
            /// instance, and two threads subscribing at once cannot overwrite each other's combined
            /// delegate.
            /// </summary>
            public event SectionRowChangeEventHandler SectionRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.sectionRowChanged = ((SectionRowChangeEventHandler)(global::System.Delegate.Combine(this.sectionRowChanged, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.sectionRowChanged = ((SectionRowChangeEventHandler)(global::System.Delegate.Remove(this.sectionRowChanged, value)));
                }
            }

            /// <summary>
            /// Also Synchronized, so the handlers run while this table instance is locked; a
            /// subscribe or unsubscribe on another thread waits until they return.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            protected void raise_SectionRowChanged(object sender, SectionRowChangeEvent e) {
                if (this.sectionRowChanged != null) {
                    this.sectionRowChanged(sender, e);
                }
            }

            public event SectionRowChangeEventHandler SectionRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.sectionRowChanging = ((SectionRowChangeEventHandler)(global::System.Delegate.Combine(this.sectionRowChanging, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.sectionRowChanging = ((SectionRowChangeEventHandler)(global::System.Delegate.Remove(this.sectionRowChanging, value)));
                }
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            protected void raise_SectionRowChanging(object sender, SectionRowChangeEvent e) {
                if (this.sectionRowChanging != null) {
                    this.sectionRowChanging(sender, e);
                }
            }

            public event SectionRowChangeEventHandler SectionRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.sectionRowDeleted = ((SectionRowChangeEventHandler)(global::System.Delegate.Combine(this.sectionRowDeleted, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.sectionRowDeleted = ((SectionRowChangeEventHandler)(global::System.Delegate.Remove(this.sectionRowDeleted, value)));
                }
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            protected void raise_SectionRowDeleted(object sender, SectionRowChangeEvent e) {
                if (this.sectionRowDeleted != null) {
                    this.sectionRowDeleted(sender, e);
                }
            }

            public event SectionRowChangeEventHandler SectionRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.sectionRowDeleting = ((SectionRowChangeEventHandler)(global::System.Delegate.Combine(this.sectionRowDeleting, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.sectionRowDeleting = ((SectionRowChangeEventHandler)(global::System.Delegate.Remove(this.sectionRowDeleting, value)));
                }
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            protected void raise_SectionRowDeleting(object sender, SectionRowChangeEvent e) {
                if (this.sectionRowDeleting != null) {
                    this.sectionRowDeleting(sender, e);
                }
            }
        }

        /// <summary>
        /// DebuggerStepThrough makes the debugger step over the members of this row class.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class SectionRow : global::System.Data.DataRow {
            /// <summary>
            /// The owning table, cast once in the constructor, so each property reaches its
            /// DataColumn without recasting.
            /// </summary>
            private SectionDataTable tableSection;

            internal SectionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The base constructor sets Table from the builder; the cast holds for rows
                // created through SectionDataTable.NewRowFromBuilder.
                this.tableSection = ((SectionDataTable)(this.Table));
            }

            /// <summary>
            /// Set-only. The value is boxed as ushort, matching the column type, and stored through
            /// the DataRow indexer, which raises the table's RowChanging and RowChanged around the
            /// store.
            /// </summary>
            public ushort Index {
                set {
                    this[this.tableSection.IndexColumn] = value;
                }
            }

            /// <summary>
            /// The column holds sbyte, so the value ranges from -128 to 127.
            /// </summary>
            public sbyte Type {
                set {
                    this[this.tableSection.TypeColumn] = value;
                }
            }

            public double Start {
                set {
                    this[this.tableSection.StartColumn] = value;
                }
            }

            public double Length {
                set {
                    this[this.tableSection.LengthColumn] = value;
                }
            }

            public double Angle_Start {
                set {
                    this[this.tableSection.Angle_StartColumn] = value;
                }
            }

            public double Angle_Change {
                set {
                    this[this.tableSection.Angle_ChangeColumn] = value;
                }
            }

            public double Radius {
                set {
                    this[this.tableSection.RadiusColumn] = value;
                }
            }

            public double Split {
                set {
                    this[this.tableSection.SplitColumn] = value;
                }
            }

            /// <summary>
            /// MarshalAs U1 makes the bool cross a native boundary as one byte. The method reports
            /// whether the cell holds DBNull, which a new row has in every column without a
            /// default, that is, all but Start, Split and Section_Id.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsIndexNull() {
                return this.IsNull(this.tableSection.IndexColumn);
            }

            /// <summary>
            /// Writing DBNull is how a value is cleared; IsIndexNull then returns true. The other
            /// Set...Null methods follow the same pattern for their columns.
            /// </summary>
            public void SetIndexNull() {
                this[this.tableSection.IndexColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsTypeNull() {
                return this.IsNull(this.tableSection.TypeColumn);
            }

            public void SetTypeNull() {
                this[this.tableSection.TypeColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsStartNull() {
                return this.IsNull(this.tableSection.StartColumn);
            }

            public void SetStartNull() {
                this[this.tableSection.StartColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsLengthNull() {
                return this.IsNull(this.tableSection.LengthColumn);
            }

            public void SetLengthNull() {
                this[this.tableSection.LengthColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsAngle_StartNull() {
                return this.IsNull(this.tableSection.Angle_StartColumn);
            }

            public void SetAngle_StartNull() {
                this[this.tableSection.Angle_StartColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsAngle_ChangeNull() {
                return this.IsNull(this.tableSection.Angle_ChangeColumn);
            }

            public void SetAngle_ChangeNull() {
                this[this.tableSection.Angle_ChangeColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsRadiusNull() {
                return this.IsNull(this.tableSection.RadiusColumn);
            }

            public void SetRadiusNull() {
                this[this.tableSection.RadiusColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsSplitNull() {
                return this.IsNull(this.tableSection.SplitColumn);
            }

            public void SetSplitNull() {
                this[this.tableSection.SplitColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Returns the Traction rows whose Section_Id equals this row's, found through the
            /// relation registered under this name. The cast to TractionRow[] depends on the
            /// Traction table creating typed row arrays.
            /// </summary>
            public TractionRow[] GetTractionRows() {
                return ((TractionRow[])(this.GetChildRows(this.Table.ChildRelations["Section_Traction"])));
            }

            /// <summary>
            /// Same pattern as GetTractionRows, through the Section_Contour relation; the three
            /// getters below use their own relation names.
            /// </summary>
            public ContourRow[] GetContourRows() {
                return ((ContourRow[])(this.GetChildRows(this.Table.ChildRelations["Section_Contour"])));
            }

            public PtfBumpRefRow[] GetPtfBumpRefRows() {
                return ((PtfBumpRefRow[])(this.GetChildRows(this.Table.ChildRelations["Section_PtfBumpRef"])));
            }

            public PtfBumpScaleRow[] GetPtfBumpScaleRows() {
                return ((PtfBumpScaleRow[])(this.GetChildRows(this.Table.ChildRelations["Section_PtfBumpScale"])));
            }

            public MeshRow[] GetMeshRows() {
                return ((MeshRow[])(this.GetChildRows(this.Table.ChildRelations["Section_Mesh"])));
            }
        }

        /// <summary>
        /// Event arguments for the four typed Section events, holding the affected row and the
        /// action done to it.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class SectionRowChangeEvent : global::System.EventArgs {
            
            private SectionRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Only references are stored, so a handler reading Row sees the row as it is when it
            /// reads, not a snapshot.
            /// </summary>
            public SectionRowChangeEvent(SectionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public SectionRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// Distinguishes Add, Change, Delete, Commit and the other DataRowAction values; for
            /// the deleting and deleted events it is Delete.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// Typed table of Traction rows. Each row carries lateral start and end, grip, texture
        /// index, a straighten flag, height and width values, its own auto-incremented Traction_Id,
        /// and the Section_Id of its parent Section row.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class TractionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Cached column objects. They are filled by InitClass for a new table and by InitVars
            /// for a clone, and TractionRow properties read them.
            /// </summary>
            private global::System.Data.DataColumn columnLat_Start;
            private global::System.Data.DataColumn columnLat_End;
            private global::System.Data.DataColumn columnGrip;
            private global::System.Data.DataColumn columnTextureIndex;
            private global::System.Data.DataColumn columnStraighten;
            private global::System.Data.DataColumn columnHeight;
            private global::System.Data.DataColumn columnHeightEnd;
            private global::System.Data.DataColumn columnWidth;
            private global::System.Data.DataColumn columnWidthEnd;
            private global::System.Data.DataColumn columnTraction_Id;
            private global::System.Data.DataColumn columnSection_Id;
            
            /// <summary>
            /// Creates a table that takes the source table's name and settings; the source must
            /// belong to a DataSet, because table.DataSet is dereferenced. Case sensitivity, locale
            /// and namespace are copied only when they differ from the data set's, so otherwise the
            /// new table follows the data set's values once added to it.
            /// </summary>
            internal TractionDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((((object)(table.Locale.ToString())) != ((object)(table.DataSet.Locale.ToString())))) {
                    this.Locale = table.Locale;
                }
                if ((((object)(table.Namespace)) != ((object)(table.DataSet.Namespace)))) {
                    this.Namespace = table.Namespace;
                }
                // Prefix, MinimumCapacity and DisplayExpression are copied unconditionally.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            /// <summary>
            /// Creates an empty table named Traction and builds its columns.
            /// </summary>
            internal TractionDataTable() : 
                    base("Traction") {
                this.InitClass();
            }

            /// <summary>
            /// Browsable(false) hides Count from property grids; the value equals Rows.Count.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn Lat_StartColumn {
                get {
                    return this.columnLat_Start;
                }
            }

            internal global::System.Data.DataColumn Lat_EndColumn {
                get {
                    return this.columnLat_End;
                }
            }

            internal global::System.Data.DataColumn GripColumn {
                get {
                    return this.columnGrip;
                }
            }

            internal global::System.Data.DataColumn TextureIndexColumn {
                get {
                    return this.columnTextureIndex;
                }
            }

            internal global::System.Data.DataColumn StraightenColumn {
                get {
                    return this.columnStraighten;
                }
            }

            internal global::System.Data.DataColumn HeightColumn {
                get {
                    return this.columnHeight;
                }
            }

            internal global::System.Data.DataColumn HeightEndColumn {
                get {
                    return this.columnHeightEnd;
                }
            }

            internal global::System.Data.DataColumn WidthColumn {
                get {
                    return this.columnWidth;
                }
            }

            internal global::System.Data.DataColumn WidthEndColumn {
                get {
                    return this.columnWidthEnd;
                }
            }

            internal global::System.Data.DataColumn Traction_IdColumn {
                get {
                    return this.columnTraction_Id;
                }
            }

            internal global::System.Data.DataColumn Section_IdColumn {
                get {
                    return this.columnSection_Id;
                }
            }

            /// <summary>
            /// Casts the row at the position; an out-of-range index throws IndexOutOfRangeException
            /// from Rows.
            /// </summary>
            public TractionRow this[int index] {
                get {
                    return ((TractionRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Builds, fills and adds a row in one call. The parent row must not be null, since its
            /// column 8 (Section_Id) is read directly; for a parent with Section_Id 3, the new row
            /// gets Section_Id 3 and GetTractionRows on that parent then includes it.
            /// </summary>
            public TractionRow AddTractionRow(double Lat_Start, double Lat_End, ushort Grip, ushort TextureIndex, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool Straighten, float Height, float HeightEnd, float Width, float WidthEnd, SectionRow parentSectionRowBySection_Traction) {
                TractionRow rowTractionRow = ((TractionRow)(this.NewRow()));
                // The array follows the column order from InitClass: nine data values, then null
                // for Traction_Id at position 9, then the parent's key for Section_Id at position
                // 10. Reordering columns without reordering this array would put values in the
                // wrong columns.
                object[] columnValuesArray = new object[] {
                        Lat_Start,
                        Lat_End,
                        Grip,
                        TextureIndex,
                        Straighten,
                        Height,
                        HeightEnd,
                        Width,
                        WidthEnd,
                        null,
                        parentSectionRowBySection_Traction[8]};
                // A null entry in ItemArray leaves that cell as it is, so Traction_Id keeps the
                // value auto-increment gave it in NewRow; every other value is checked against its
                // column type.
                rowTractionRow.ItemArray = columnValuesArray;
                // The row is part of the table only after this call; if Add throws, for example on
                // a constraint, the row stays detached.
                this.Rows.Add(rowTractionRow);
                return rowTractionRow;
            }

            /// <summary>
            /// Adds a row created with NewTractionRow after its properties were set; the row must
            /// not already belong to a table.
            /// </summary>
            public void AddTractionRow(TractionRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Enumerates Rows, so foreach over the table yields each row, typed as TractionRow.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Base Clone copies the schema but not these fields, so InitVars points the cached
            /// columns at the clone's own columns; without it, typed properties on the clone's rows
            /// would use a different table's columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                TractionDataTable cln = ((TractionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Base Clone and Copy call this for a new instance, so their results stay
            /// TractionDataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new TractionDataTable();
            }

            /// <summary>
            /// Looks columns up by name, so a name absent from Columns leaves its field null and
            /// the typed property that uses it fails.
            /// </summary>
            internal void InitVars() {
                this.columnLat_Start = base.Columns["Lat_Start"];
                this.columnLat_End = base.Columns["Lat_End"];
                this.columnGrip = base.Columns["Grip"];
                this.columnTextureIndex = base.Columns["TextureIndex"];
                this.columnStraighten = base.Columns["Straighten"];
                this.columnHeight = base.Columns["Height"];
                this.columnHeightEnd = base.Columns["HeightEnd"];
                this.columnWidth = base.Columns["Width"];
                this.columnWidthEnd = base.Columns["WidthEnd"];
                this.columnTraction_Id = base.Columns["Traction_Id"];
                this.columnSection_Id = base.Columns["Section_Id"];
            }

            /// <summary>
            /// Creates the eleven Traction columns; positions run from Lat_Start at 0 to WidthEnd
            /// at 8, Traction_Id at 9 and Section_Id at 10, the order AddTractionRow's array must
            /// follow.
            /// </summary>
            private void InitClass() {
                this.columnLat_Start = new global::System.Data.DataColumn("Lat_Start", typeof(global::System.Double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLat_Start);
                this.columnLat_End = new global::System.Data.DataColumn("Lat_End", typeof(global::System.Double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLat_End);
                this.columnGrip = new global::System.Data.DataColumn("Grip", typeof(ushort), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGrip);
                this.columnTextureIndex = new global::System.Data.DataColumn("TextureIndex", typeof(ushort), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTextureIndex);
                this.columnStraighten = new global::System.Data.DataColumn("Straighten", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStraighten);
                this.columnHeight = new global::System.Data.DataColumn("Height", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHeight);
                this.columnHeightEnd = new global::System.Data.DataColumn("HeightEnd", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHeightEnd);
                this.columnWidth = new global::System.Data.DataColumn("Width", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWidth);
                this.columnWidthEnd = new global::System.Data.DataColumn("WidthEnd", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWidthEnd);
                // Traction_Id is Hidden like Section_Id and becomes this table's auto-incremented
                // primary key below.
                this.columnTraction_Id = new global::System.Data.DataColumn("Traction_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnTraction_Id);
                // This Section_Id has no auto-increment and allows DBNull. It holds a parent's key
                // and links the row to that Section row through the Section_Traction relation.
                this.columnSection_Id = new global::System.Data.DataColumn("Section_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSection_Id);
                // The final true makes this the primary key on Traction_Id; a duplicate id throws
                // ConstraintException.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnTraction_Id}, true));
                // Straighten defaults to false, so an unset flag reads false, not DBNull.
                this.columnStraighten.DefaultValue = ((bool)(false));
                // With the default seed 0 and step 1, ids run 0, 1, 2 in creation order.
                this.columnTraction_Id.AutoIncrement = true;
                this.columnTraction_Id.AllowDBNull = false;
                this.columnTraction_Id.Unique = true;
            }

            /// <summary>
            /// The row is detached until added with AddTractionRow or Rows.Add.
            /// </summary>
            public TractionRow NewTractionRow() {
                return ((TractionRow)(this.NewRow()));
            }

            /// <summary>
            /// Hook DataTable.NewRow calls; makes rows of this table TractionRow instances.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TractionRow(builder);
            }

            /// <summary>
            /// Reports the row type, so the base builds TractionRow arrays, which is what lets
            /// GetTractionRows cast its result.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(TractionRow);
            }

            /// <summary>
            /// Base event first, then the typed event, which is invoked here directly rather than
            /// through raise_TractionRowChanged.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TractionRowChanged != null)) {
                    this.TractionRowChanged(this, new TractionRowChangeEvent(((TractionRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TractionRowChanging != null)) {
                    this.TractionRowChanging(this, new TractionRowChangeEvent(((TractionRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// The row is already deleted here, so only its original version can be read.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TractionRowDeleted != null)) {
                    this.TractionRowDeleted(this, new TractionRowChangeEvent(((TractionRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised before the row is marked deleted, so handlers can still read its values.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TractionRowDeleting != null)) {
                    this.TractionRowDeleting(this, new TractionRowChangeEvent(((TractionRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes and detaches the row at once; deleting and deleted events still fire.
            /// </summary>
            public void RemoveTractionRow(TractionRow row) {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// A field-like event, so C# supplies its add and remove, and the delegate field can be
            /// read directly inside this class.
            /// </summary>
            public event TractionRowChangeEventHandler TractionRowChanged;


            /// <summary>
            /// Lets derived classes raise the event with any sender; the OnRow... overrides above
            /// invoke the events themselves instead.
            /// </summary>
            protected void raise_TractionRowChanged(object sender, TractionRowChangeEvent e) {
                if (this.TractionRowChanged != null) {
                    this.TractionRowChanged(sender, e);
                }
            }


            public event TractionRowChangeEventHandler TractionRowChanging;


            protected void raise_TractionRowChanging(object sender, TractionRowChangeEvent e) {
                if (this.TractionRowChanging != null) {
                    this.TractionRowChanging(sender, e);
                }
            }

            public event TractionRowChangeEventHandler TractionRowDeleted;


            protected void raise_TractionRowDeleted(object sender, TractionRowChangeEvent e) {
                if (this.TractionRowDeleted != null) {
                    this.TractionRowDeleted(sender, e);
                }
            }

            public event TractionRowChangeEventHandler TractionRowDeleting;


            protected void raise_TractionRowDeleting(object sender, TractionRowChangeEvent e) {
                if (this.TractionRowDeleting != null) {
                    this.TractionRowDeleting(sender, e);
                }
            }
        }

        /// <summary>
        /// Typed row of TractionDataTable; properties write cells through the columns cached on the
        /// owning table.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class TractionRow : global::System.Data.DataRow {

            /// <summary>
            /// Owning table, cast once in the constructor so properties need no recast.
            /// </summary>
            private TractionDataTable tableTraction;

            internal TractionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTraction = ((TractionDataTable)(this.Table));
            }

            /// <summary>
            /// Set-only; boxes the double and stores it through the DataRow indexer, which raises
            /// the change events.
            /// </summary>
            public double Lat_Start {
                set {
                    this[this.tableTraction.Lat_StartColumn] = value;
                }
            }

            public double Lat_End {
                set {
                    this[this.tableTraction.Lat_EndColumn] = value;
                }
            }

            public ushort Grip {
                set {
                    this[this.tableTraction.GripColumn] = value;
                }
            }

            public ushort TextureIndex {
                set {
                    this[this.tableTraction.TextureIndexColumn] = value;
                }
            }

            /// <summary>
            /// MarshalAs U1 makes the setter's bool cross a native boundary as one byte.
            /// </summary>
            public bool Straighten {
                [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
                set {
                    this[this.tableTraction.StraightenColumn] = value;
                }
            }

            /// <summary>
            /// The column type is float, so a double value must be cast before it is assigned here.
            /// </summary>
            public float Height {
                set {
                    this[this.tableTraction.HeightColumn] = value;
                }
            }

            public float HeightEnd {
                set {
                    this[this.tableTraction.HeightEndColumn] = value;
                }
            }

            public float Width {
                set {
                    this[this.tableTraction.WidthColumn] = value;
                }
            }

            public float WidthEnd {
                set {
                    this[this.tableTraction.WidthEndColumn] = value;
                }
            }

            /// <summary>
            /// Navigates the Section_Traction relation. The getter returns the Section row whose
            /// Section_Id matches this row's, or null if none matches; the setter makes this row's
            /// Section_Id point at the given parent.
            /// </summary>
            public SectionRow SectionRow {
                get {
                    return ((SectionRow)(this.GetParentRow(this.Table.ParentRelations["Section_Traction"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Section_Traction"]);
                }
            }

            /// <summary>
            /// True while the cell holds DBNull; a new row has DBNull in every column except
            /// Straighten and Traction_Id.
            /// </summary>
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsLat_StartNull() {
                return this.IsNull(this.tableTraction.Lat_StartColumn);
            }

            /// <summary>
            /// Clears the cell by writing DBNull; the other Set...Null methods below do the same
            /// for their columns.
            /// </summary>
            public void SetLat_StartNull() {
                this[this.tableTraction.Lat_StartColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsLat_EndNull() {
                return this.IsNull(this.tableTraction.Lat_EndColumn);
            }

            public void SetLat_EndNull() {
                this[this.tableTraction.Lat_EndColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsGripNull() {
                return this.IsNull(this.tableTraction.GripColumn);
            }

            public void SetGripNull() {
                this[this.tableTraction.GripColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsTextureIndexNull() {
                return this.IsNull(this.tableTraction.TextureIndexColumn);
            }

            public void SetTextureIndexNull() {
                this[this.tableTraction.TextureIndexColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsStraightenNull() {
                return this.IsNull(this.tableTraction.StraightenColumn);
            }

            public void SetStraightenNull() {
                this[this.tableTraction.StraightenColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsHeightNull() {
                return this.IsNull(this.tableTraction.HeightColumn);
            }

            public void SetHeightNull() {
                this[this.tableTraction.HeightColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsHeightEndNull() {
                return this.IsNull(this.tableTraction.HeightEndColumn);
            }

            public void SetHeightEndNull() {
                this[this.tableTraction.HeightEndColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsWidthNull() {
                return this.IsNull(this.tableTraction.WidthColumn);
            }

            public void SetWidthNull() {
                this[this.tableTraction.WidthColumn] = global::System.Convert.DBNull;
            }

            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsWidthEndNull() {
                return this.IsNull(this.tableTraction.WidthEndColumn);
            }

            public void SetWidthEndNull() {
                this[this.tableTraction.WidthEndColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns the rows linked to this Traction row through the relation registered under
            /// this name; the cast depends on that table creating typed row arrays.
            /// </summary>
            public TractionTexCoordRow[] GetTractionTexCoordRows() {
                return ((TractionTexCoordRow[])(this.GetChildRows(this.Table.ChildRelations["Traction_TractionTexCoord"])));
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class TractionRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Row the change concerns.
            /// </summary>
            private TractionRow eventRow;

            /// <summary>
            /// Action done to the row, such as Add, Change or Delete.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
        }
    }
}

#pragma warning restore 1591
