/*
 * Holds a track's summary fields and its list of sections as typed tables inside a DataSet, so
 * forms can bind to and edit them through named, typed members instead of string column lookups.
 * Each table creates its columns in a fixed order in InitClass, caches them in private fields, and
 * exposes them through internal accessors that the typed row uses to read and write its cells. Row
 * inserts, changes and deletes raise the base DataTable events first and then raise them again as
 * typed events carrying the typed row. Cloning and schema removal both rely on InitVars to fetch
 * the cached columns again by name, so column names must match exactly between InitClass and
 * InitVars.
 */
namespace TrkMaker {
    using System;
    using System.Data;
    using System.Xml.Serialization;
    using System.Collections;
    using System.ComponentModel;
    
        
            /// <summary>
            ///Represents a strongly typed in-memory cache of data.
            ///</summary>
            public partial class TrkDsc : DataSet {

                
                /// <summary>
                /// By the component-model ShouldSerialize naming pattern, returning false tells
                /// designer serialization never to write out the TractionTex property. Each of the
                /// eight methods that follow does the same for the property whose name follows
                /// ShouldSerialize.
                /// </summary>
                private bool ShouldSerializeTractionTex() {
                    return false;
                }
                
                private bool ShouldSerializeMaterial() {
                    return false;
                }
                
                private bool ShouldSerializeTrackDetail() {
                    return false;
                }
                
                private bool ShouldSerializeInfieldObj() {
                    return false;
                }
                
                private bool ShouldSerializeOutfieldObj() {
                    return false;
                }
                
                private bool ShouldSerializeVerticalObj() {
                    return false;
                }
                
                private bool ShouldSerializeAIInfo() {
                    return false;
                }
                
                private bool ShouldSerializeTSO() {
                    return false;
                }
                
                private bool ShouldSerializePtfBumpDef() {
                    return false;
                }
                
                /// <summary>
                /// Reacts only to Remove actions, which call InitVars on the set; adding or
                /// refreshing a table or relation does nothing here. The handler runs only once it
                /// is attached to a CollectionChanged event, and it never reads its sender.
                /// </summary>
                private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
                    if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                        this.InitVars();
                    }
                }
                
                /// <summary>
                ///Represents the strongly named DataTable class.
                ///</summary>
                [global::System.Diagnostics.DebuggerStepThroughAttribute()]
                public class TrackSummaryDataTable : DataTable, global::System.Collections.IEnumerable {
            
                    /// <summary>
                    /// Column objects are cached in these fields when the table is built or
                    /// rebound, so every typed accessor reaches its cell through a direct column
                    /// reference instead of a name lookup. They stay null on a table built by the
                    /// copying constructor until InitVars runs.
                    /// </summary>
                    private DataColumn columnName;

                    private DataColumn columnComment;

                    private DataColumn columnLengthMetres;

                    private DataColumn columnLengthMiles;

                    private DataColumn columnX_Origin;

                    private DataColumn columnY_Origin;

                    private DataColumn columnZ_Origin;

                    private DataColumn columnStartAngle;
    
                    private DataColumn columnNS_Angle;
    
                    private DataColumn columnNight_Track;
    
                    private DataColumn columnAmbient;
    
                    private DataColumn columnLongitudinalResolution;
    
                    private DataColumn columnLateralResolution;
    
                    private DataColumn columnArcResolution;
    
                    /// <summary>
                    /// Builds an empty table that takes the source table's name and settings, but
                    /// creates no columns and calls neither InitClass nor InitVars, so every column
                    /// field stays null here. CaseSensitive, Locale and Namespace are copied only
                    /// when they differ from the source's owning DataSet, so a table that merely
                    /// inherited the set's value keeps inheriting it. The source must belong to a
                    /// DataSet, because table.DataSet is read without a null check.
                    /// </summary>
                    internal TrackSummaryDataTable(DataTable table) : 
                            base(table.TableName) {
                        this.TrackSummaryRowChanged = null;
                        this.TrackSummaryRowChanging = null;
                        this.TrackSummaryRowDeleted = null;
                        this.TrackSummaryRowDeleting = null;
                        if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                            this.CaseSensitive = table.CaseSensitive;
                        }
                        // Locales are compared by culture name rather than by reference, so two
                        // separate CultureInfo objects for the same culture count as equal and
                        // nothing is copied. For example, a set in en-US and a source table in
                        // de-DE gives this table de-DE.
                        if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                            this.Locale = table.Locale;
                        }
                        if ((table.Namespace != table.DataSet.Namespace)) {
                            this.Namespace = table.Namespace;
                        }
                        // These three settings are copied unconditionally, whatever the owning set
                        // holds.
                        this.Prefix = table.Prefix;
                        this.MinimumCapacity = table.MinimumCapacity;
                        this.DisplayExpression = table.DisplayExpression;
                    }
                    
                    /// <summary>
                    /// Used for new sets and by CreateInstance: it names the table TrackSummary and
                    /// calls InitClass, which creates all fourteen columns and fills the cached
                    /// column fields.
                    /// </summary>
                    internal TrackSummaryDataTable() : 
                            base("TrackSummary") {
                        this.TrackSummaryRowChanged = null;
                        this.TrackSummaryRowChanging = null;
                        this.TrackSummaryRowDeleted = null;
                        this.TrackSummaryRowDeleting = null;
                        InitClass();
                    }
                    
                    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
                    [global::System.ComponentModel.Browsable(false)]
                    public int Count {
                        get {
                            return this.Rows.Count;
                        }
                    }
                    
                    /// <summary>
                    /// These internal accessors hand the cached columns to the typed row, whose
                    /// getters and setters index cells by these DataColumn objects. Each one
                    /// returns null if its field was never filled.
                    /// </summary>
                    internal DataColumn NameColumn {
                        get {
                            return this.columnName;
                        }
                    }
                    
                    internal DataColumn CommentColumn {
                        get {
                            return this.columnComment;
                        }
                    }
                    
                    internal DataColumn LengthMetresColumn {
                        get {
                            return this.columnLengthMetres;
                        }
                    }
                    
                    internal DataColumn LengthMilesColumn {
                        get {
                            return this.columnLengthMiles;
                        }
                    }
                    
                    internal DataColumn X_OriginColumn {
                        get {
                            return this.columnX_Origin;
                        }
                    }
                    
                    internal DataColumn Y_OriginColumn {
                        get {
                            return this.columnY_Origin;
                        }
                    }
                    
                    internal DataColumn Z_OriginColumn {
                        get {
                            return this.columnZ_Origin;
                        }
                    }
                    
                    internal DataColumn StartAngleColumn {
                        get {
                            return this.columnStartAngle;
                        }
                    }
                    
                    internal DataColumn NS_AngleColumn {
                        get {
                            return this.columnNS_Angle;
                        }
                    }
                    
                    internal DataColumn Night_TrackColumn {
                        get {
                            return this.columnNight_Track;
                        }
                    }
                    
                    internal DataColumn AmbientColumn {
                        get {
                            return this.columnAmbient;
                        }
                    }
                    
                    internal DataColumn LongitudinalResolutionColumn {
                        get {
                            return this.columnLongitudinalResolution;
                        }
                    }
                    
                    internal DataColumn LateralResolutionColumn {
                        get {
                            return this.columnLateralResolution;
                        }
                    }
                    
                    internal DataColumn ArcResolutionColumn {
                        get {
                            return this.columnArcResolution;
                        }
                    }
                    
                    /// <summary>
                    /// Looks up a row by position and casts it to the typed row. The index must lie
                    /// between 0 and Count - 1, or the row collection throws. The cast succeeds
                    /// because NewRowFromBuilder makes every row of this table a TrackSummaryRow.
                    /// </summary>
                    public TrackSummaryRow this[int index] {
                        get {
                            return ((TrackSummaryRow)(this.Rows[index]));
                        }
                    }
                    
                    /// <summary>
                    /// These four events are the typed counterparts of RowChanged, RowChanging,
                    /// RowDeleted and RowDeleting. The On... overrides below raise each one after
                    /// its base event, passing the typed row and the same action.
                    /// </summary>
                    public event TrackSummaryRowChangeEventHandler TrackSummaryRowChanged;
                    
                    public event TrackSummaryRowChangeEventHandler TrackSummaryRowChanging;
                    
                    public event TrackSummaryRowChangeEventHandler TrackSummaryRowDeleted;
                    
                    public event TrackSummaryRowChangeEventHandler TrackSummaryRowDeleting;
                    
                    /// <summary>
                    /// Creates a typed row, fills it in one step through ItemArray and appends it,
                    /// raising RowChanging and RowChanged with DataRowAction.Add. The array order
                    /// must match the order in which InitClass adds the columns, because ItemArray
                    /// assigns by position. Nothing ties the two lengths together: LengthMetres
                    /// 1609.344 with LengthMiles 5.0 is stored exactly as given, so callers must
                    /// keep them consistent.
                    /// </summary>
                    public TrackSummaryRow AddTrackSummaryRow(string Name, string Comment, double LengthMetres, double LengthMiles, double X_Origin, double Y_Origin, double Z_Origin, double StartAngle, double NS_Angle, bool Night_Track, double Ambient, float LongitudinalResolution, float LateralResolution, float ArcResolution) {
                        TrackSummaryRow rowTrackSummaryRow = ((TrackSummaryRow)(this.NewRow()));
                        object[] columnValuesArray = new object[] {
                                Name,
                                Comment,
                                LengthMetres,
                                LengthMiles,
                                X_Origin,
                                Y_Origin,
                                Z_Origin,
                                StartAngle,
                                NS_Angle,
                                Night_Track,
                                Ambient,
                                LongitudinalResolution,
                                LateralResolution,
                                ArcResolution};
                        // Assigning ItemArray converts each value to its column's type. The row is
                        // still detached at this point, so a failed conversion throws before
                        // anything is added to the table.
                        rowTrackSummaryRow.ItemArray = columnValuesArray;
                        // Rows.Add attaches the row, and only from here on is it seen by Count,
                        // the indexer and bound controls.
                        this.Rows.Add(rowTrackSummaryRow);
                        return rowTrackSummaryRow;
                    }
                    
                    /// <summary>
                    /// Adds a row made by NewTrackSummaryRow. The row collection rejects a row that
                    /// already belongs to a table or that was created by a different table.
                    /// </summary>
                    public void AddTrackSummaryRow(TrackSummaryRow row) {
                        this.Rows.Add(row);
                    }
                    
                    /// <summary>
                    /// Enumerates the underlying DataRowCollection. Items are typed as object, but
                    /// each one is a TrackSummaryRow, and rows marked Deleted are included.
                    /// </summary>
                    public global::System.Collections.IEnumerator GetEnumerator() {
                        return this.Rows.GetEnumerator();
                    }
                    
                    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
                    public override DataTable Clone() {
                        TrackSummaryDataTable cln = ((TrackSummaryDataTable)(base.Clone()));
                        cln.InitVars();
                        return cln;
                    }
                    
                    /// <summary>
                    /// The base class calls this whenever it needs a fresh table of this type, as
                    /// in Clone, so that copies are TrackSummaryDataTable instances with typed
                    /// rows.
                    /// </summary>
                    protected override DataTable CreateInstance() {
                        return new TrackSummaryDataTable();
                    }
                    
                    /// <summary>
                    /// Binds every cached column field again by name from Columns, and a name that
                    /// is not present yields null. A column renamed in InitClass must be renamed
                    /// here too, or its accessor returns null after cloning and typed access to
                    /// that column fails.
                    /// </summary>
                    internal void InitVars() {
                        this.columnName = base.Columns["Name"];
                        this.columnComment = base.Columns["Comment"];
                        this.columnLengthMetres = base.Columns["LengthMetres"];
                        this.columnLengthMiles = base.Columns["LengthMiles"];
                        this.columnX_Origin = base.Columns["X_Origin"];
                        this.columnY_Origin = base.Columns["Y_Origin"];
                        this.columnZ_Origin = base.Columns["Z_Origin"];
                        this.columnStartAngle = base.Columns["StartAngle"];
                        this.columnNS_Angle = base.Columns["NS_Angle"];
                        this.columnNight_Track = base.Columns["Night_Track"];
                        this.columnAmbient = base.Columns["Ambient"];
                        this.columnLongitudinalResolution = base.Columns["LongitudinalResolution"];
                        this.columnLateralResolution = base.Columns["LateralResolution"];
                        this.columnArcResolution = base.Columns["ArcResolution"];
                    }
                    
                    /// <summary>
                    /// Creates the fourteen columns as XML elements with the stated CLR types, in
                    /// the order AddTrackSummaryRow relies on. No default values, keys or null
                    /// limits are set, so a new row starts with DBNull in every column and every
                    /// column accepts DBNull.
                    /// </summary>
                    private void InitClass() {
                        this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                        base.Columns.Add(this.columnName);
                        this.columnComment = new global::System.Data.DataColumn("Comment", typeof(string), null, global::System.Data.MappingType.Element);
                        base.Columns.Add(this.columnComment);
                        this.columnLengthMetres = new global::System.Data.DataColumn("LengthMetres", typeof(double), null, global::System.Data.MappingType.Element);
                        base.Columns.Add(this.columnLengthMetres);
                        this.columnLengthMiles = new global::System.Data.DataColumn("LengthMiles", typeof(double), null, global::System.Data.MappingType.Element);
                        base.Columns.Add(this.columnLengthMiles);
                        this.columnX_Origin = new global::System.Data.DataColumn("X_Origin", typeof(double), null, global::System.Data.MappingType.Element);
                        base.Columns.Add(this.columnX_Origin);
                        this.columnY_Origin = new global::System.Data.DataColumn("Y_Origin", typeof(double), null, global::System.Data.MappingType.Element);
                        base.Columns.Add(this.columnY_Origin);
                        this.columnZ_Origin = new global::System.Data.DataColumn("Z_Origin", typeof(double), null, global::System.Data.MappingType.Element);
                        base.Columns.Add(this.columnZ_Origin);
                        this.columnStartAngle = new global::System.Data.DataColumn("StartAngle", typeof(double), null, global::System.Data.MappingType.Element);
                        base.Columns.Add(this.columnStartAngle);
                        this.columnNS_Angle = new global::System.Data.DataColumn("NS_Angle", typeof(double), null, global::System.Data.MappingType.Element);
                        base.Columns.Add(this.columnNS_Angle);
                        this.columnNight_Track = new global::System.Data.DataColumn("Night_Track", typeof(bool), null, global::System.Data.MappingType.Element);
                        base.Columns.Add(this.columnNight_Track);
                        this.columnAmbient = new global::System.Data.DataColumn("Ambient", typeof(double), null, global::System.Data.MappingType.Element);
                        base.Columns.Add(this.columnAmbient);
                        // The three resolution columns hold Single values, unlike the Double
                        // length, origin, angle and ambient columns, so their values are kept only
                        // at float precision.
                        this.columnLongitudinalResolution = new global::System.Data.DataColumn("LongitudinalResolution", typeof(float), null, global::System.Data.MappingType.Element);
                        base.Columns.Add(this.columnLongitudinalResolution);
                        this.columnLateralResolution = new global::System.Data.DataColumn("LateralResolution", typeof(float), null, global::System.Data.MappingType.Element);
                        base.Columns.Add(this.columnLateralResolution);
                        this.columnArcResolution = new global::System.Data.DataColumn("ArcResolution", typeof(float), null, global::System.Data.MappingType.Element);
                        base.Columns.Add(this.columnArcResolution);
                    }
                    
                    /// <summary>
                    /// Returns a detached row with DBNull in every column. The row becomes part of
                    /// the table only after it is filled and passed to AddTrackSummaryRow.
                    /// </summary>
                    public TrackSummaryRow NewTrackSummaryRow() {
                        return ((TrackSummaryRow)(this.NewRow()));
                    }
                    
                    /// <summary>
                    /// Makes every row created through NewRow a TrackSummaryRow, which is what lets
                    /// the indexer, the events and the enumerator cast rows without failing.
                    /// </summary>
                    protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                        return new TrackSummaryRow(builder);
                    }
                    
                    /// <summary>
                    /// Reports the typed row class to the base table, which uses it, for example,
                    /// when it builds row arrays.
                    /// </summary>
                    protected override global::System.Type GetRowType() {
                        return typeof(TrackSummaryRow);
                    }
                    
                    /// <summary>
                    /// Raises the base event first, then the typed one with the same row and
                    /// action. If a base handler throws, the typed event is not raised.
                    /// </summary>
                    protected override void OnRowChanged(DataRowChangeEventArgs e) {
                        base.OnRowChanged(e);
                        if ((this.TrackSummaryRowChanged != null)) {
                            this.TrackSummaryRowChanged(this, new TrackSummaryRowChangeEvent(((TrackSummaryRow)(e.Row)), e.Action));
                        }
                    }
                    
                    /// <summary>
                    /// Runs before a change is committed. An exception thrown by either handler
                    /// propagates out of the change and stops it from being applied.
                    /// </summary>
                    protected override void OnRowChanging(DataRowChangeEventArgs e) {
                        base.OnRowChanging(e);
                        if ((this.TrackSummaryRowChanging != null)) {
                            this.TrackSummaryRowChanging(this, new TrackSummaryRowChangeEvent(((TrackSummaryRow)(e.Row)), e.Action));
                        }
                    }
                    
                    /// <summary>
                    /// Runs after a deletion. The row is then in the Deleted state, so reading its
                    /// current values throws.
                    /// </summary>
                    protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                        base.OnRowDeleted(e);
                        if ((this.TrackSummaryRowDeleted != null)) {
                            this.TrackSummaryRowDeleted(this, new TrackSummaryRowChangeEvent(((TrackSummaryRow)(e.Row)), e.Action));
                        }
                    }
                    
                    /// <summary>
                    /// Runs before a deletion, while the row's values can still be read.
                    /// </summary>
                    protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                        base.OnRowDeleting(e);
                        if ((this.TrackSummaryRowDeleting != null)) {
                            this.TrackSummaryRowDeleting(this, new TrackSummaryRowChangeEvent(((TrackSummaryRow)(e.Row)), e.Action));
                        }
                    }
                    
                    /// <summary>
                    /// Rows.Remove deletes the row and accepts the deletion at once. The delete
                    /// events fire and the row ends Detached rather than staying in the table as a
                    /// pending deletion.
                    /// </summary>
                    public void RemoveTrackSummaryRow(TrackSummaryRow row) {
                        this.Rows.Remove(row);
                    }
                }
                
                /// <summary>
                ///Represents strongly named DataRow class.
                ///</summary>
                [global::System.Diagnostics.DebuggerStepThroughAttribute()]
                public class TrackSummaryRow : DataRow {
            
                    /// <summary>
                    /// The owning table is cast once at construction, so each property reaches the
                    /// cached columns without casting Table again.
                    /// </summary>
                    private TrackSummaryDataTable tableTrackSummary;
    
                    internal TrackSummaryRow(DataRowBuilder rb) : 
                            base(rb) {
                        // The cast holds because rows of this type are only made through
                        // NewRowFromBuilder of a TrackSummaryDataTable.
                        this.tableTrackSummary = ((TrackSummaryDataTable)(this.Table));
                    }
                    
                    /// <summary>
                    /// Reading a DBNull cell makes the string cast throw InvalidCastException,
                    /// which is rethrown as StrongTypingException. Call IsNameNull first when the
                    /// name may be unset, as it is on a fresh row.
                    /// </summary>
                    public string Name {
                        get {
                            try {
                                return ((string)(this[this.tableTrackSummary.NameColumn]));
                            }
                            catch (global::System.InvalidCastException e) {
                                throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                            }
                        }
                        set {
                            this[this.tableTrackSummary.NameColumn] = value;
                        }
                    }
                    
                    /// <summary>
                    /// Follows the same DBNull rule as Name, so check IsCommentNull before reading.
                    /// </summary>
                    public string Comment {
                        get {
                            try {
                                return ((string)(this[this.tableTrackSummary.CommentColumn]));
                            }
                            catch (global::System.InvalidCastException e) {
                                throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                            }
                        }
                        set {
                            this[this.tableTrackSummary.CommentColumn] = value;
                        }
                    }
                    
                    /// <summary>
                    /// This property and the numeric and flag properties after it have only
                    /// setters. To read one, index the row by the table's column accessor after
                    /// testing the matching Is...Null method, because a new row holds DBNull.
                    /// Outside BeginEdit, each set raises RowChanging and RowChanged on its own.
                    /// </summary>
                    public double LengthMetres {
                        set {
                            this[this.tableTrackSummary.LengthMetresColumn] = value;
                        }
                    }
                    
                    public double LengthMiles {
                        set {
                            this[this.tableTrackSummary.LengthMilesColumn] = value;
                        }
                    }
                    
                    public double X_Origin {
                        set {
                            this[this.tableTrackSummary.X_OriginColumn] = value;
                        }
                    }
                    
                    public double Y_Origin {
                        set {
                            this[this.tableTrackSummary.Y_OriginColumn] = value;
                        }
                    }
                    
                    public double Z_Origin {
                        set {
                            this[this.tableTrackSummary.Z_OriginColumn] = value;
                        }
                    }
                    
                    public double StartAngle {
                        set {
                            this[this.tableTrackSummary.StartAngleColumn] = value;
                        }
                    }
                    
                    public double NS_Angle {
                        set {
                            this[this.tableTrackSummary.NS_AngleColumn] = value;
                        }
                    }
                    
                    /// <summary>
                    /// Stored as Boolean. An unset flag is DBNull, not false, so IsNight_TrackNull
                    /// tells an unset flag apart from an explicit false.
                    /// </summary>
                    public bool Night_Track {
                        set {
                            this[this.tableTrackSummary.Night_TrackColumn] = value;
                        }
                    }
                    
                    public double Ambient {
                        set {
                            this[this.tableTrackSummary.AmbientColumn] = value;
                        }
                    }
                    
                    public float LongitudinalResolution {
                        set {
                            this[this.tableTrackSummary.LongitudinalResolutionColumn] = value;
                        }
                    }
                    
                    public float LateralResolution {
                        set {
                            this[this.tableTrackSummary.LateralResolutionColumn] = value;
                        }
                    }
                    
                    public float ArcResolution {
                        set {
                            this[this.tableTrackSummary.ArcResolutionColumn] = value;
                        }
                    }
                    
                    /// <summary>
                    /// Tests the current value for DBNull. Call it before reading Name to avoid a
                    /// StrongTypingException.
                    /// </summary>
                    public bool IsNameNull() {
                        return this.IsNull(this.tableTrackSummary.NameColumn);
                    }
                    
                    /// <summary>
                    /// Writes Convert.DBNull, which is DBNull.Value, into the cell and raises the
                    /// usual change events.
                    /// </summary>
                    public void SetNameNull() {
                        this[this.tableTrackSummary.NameColumn] = global::System.Convert.DBNull;
                    }
                    
                    public bool IsCommentNull() {
                        return this.IsNull(this.tableTrackSummary.CommentColumn);
                    }
                    
                    public void SetCommentNull() {
                        this[this.tableTrackSummary.CommentColumn] = global::System.Convert.DBNull;
                    }
                    
                    /// <summary>
                    /// Each Is...Null and Set...Null pair from here on works the same way for its
                    /// own column.
                    /// </summary>
                    public bool IsLengthMetresNull() {
                        return this.IsNull(this.tableTrackSummary.LengthMetresColumn);
                    }
                    
                    public void SetLengthMetresNull() {
                        this[this.tableTrackSummary.LengthMetresColumn] = global::System.Convert.DBNull;
                    }
                    
                    public bool IsLengthMilesNull() {
                        return this.IsNull(this.tableTrackSummary.LengthMilesColumn);
                    }
                    
                    public void SetLengthMilesNull() {
                        this[this.tableTrackSummary.LengthMilesColumn] = global::System.Convert.DBNull;
                    }
                    
                    public bool IsX_OriginNull() {
                        return this.IsNull(this.tableTrackSummary.X_OriginColumn);
                    }
                    
                    public void SetX_OriginNull() {
                        this[this.tableTrackSummary.X_OriginColumn] = global::System.Convert.DBNull;
                    }
                    
                    public bool IsY_OriginNull() {
                        return this.IsNull(this.tableTrackSummary.Y_OriginColumn);
                    }
                    
                    public void SetY_OriginNull() {
                        this[this.tableTrackSummary.Y_OriginColumn] = global::System.Convert.DBNull;
                    }
                    
                    public bool IsZ_OriginNull() {
                        return this.IsNull(this.tableTrackSummary.Z_OriginColumn);
                    }
                    
                    public void SetZ_OriginNull() {
                        this[this.tableTrackSummary.Z_OriginColumn] = global::System.Convert.DBNull;
                    }
                    
                    public bool IsStartAngleNull() {
                        return this.IsNull(this.tableTrackSummary.StartAngleColumn);
                    }
                    
                    public void SetStartAngleNull() {
                        this[this.tableTrackSummary.StartAngleColumn] = global::System.Convert.DBNull;
                    }
                    
                    public bool IsNS_AngleNull() {
                        return this.IsNull(this.tableTrackSummary.NS_AngleColumn);
                    }
                    
                    public void SetNS_AngleNull() {
                        this[this.tableTrackSummary.NS_AngleColumn] = global::System.Convert.DBNull;
                    }
                    
                    public bool IsNight_TrackNull() {
                        return this.IsNull(this.tableTrackSummary.Night_TrackColumn);
                    }
                    
                    public void SetNight_TrackNull() {
                        this[this.tableTrackSummary.Night_TrackColumn] = global::System.Convert.DBNull;
                    }
                    
                    public bool IsAmbientNull() {
                        return this.IsNull(this.tableTrackSummary.AmbientColumn);
                    }
                    
                    public void SetAmbientNull() {
                        this[this.tableTrackSummary.AmbientColumn] = global::System.Convert.DBNull;
                    }
                    
                    public bool IsLongitudinalResolutionNull() {
                        return this.IsNull(this.tableTrackSummary.LongitudinalResolutionColumn);
                    }
                    
                    public void SetLongitudinalResolutionNull() {
                        this[this.tableTrackSummary.LongitudinalResolutionColumn] = global::System.Convert.DBNull;
                    }
                    
                    public bool IsLateralResolutionNull() {
                        return this.IsNull(this.tableTrackSummary.LateralResolutionColumn);
                    }
                    
                    public void SetLateralResolutionNull() {
                        this[this.tableTrackSummary.LateralResolutionColumn] = global::System.Convert.DBNull;
                    }
                    
                    public bool IsArcResolutionNull() {
                        return this.IsNull(this.tableTrackSummary.ArcResolutionColumn);
                    }
                    
                    public void SetArcResolutionNull() {
                        this[this.tableTrackSummary.ArcResolutionColumn] = global::System.Convert.DBNull;
                    }
                }
                
                /// <summary>
                ///Row event argument class.
                ///</summary>
                [global::System.Diagnostics.DebuggerStepThroughAttribute()]
                public class TrackSummaryRowChangeEvent : EventArgs {
            
                    private TrackSummaryRow eventRow;
    
                    private DataRowAction eventAction;

                    /// <summary>
                    /// Carries the typed row and the action the table reported, such as Add, Change
                    /// or Delete, to the typed event handlers. Both values are fixed at
                    /// construction and cannot be changed afterwards.
                    /// </summary>
                    public TrackSummaryRowChangeEvent(TrackSummaryRow row, DataRowAction action) {
                        this.eventRow = row;
                        this.eventAction = action;
                    }
                    
                    public TrackSummaryRow Row {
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
                ///Represents the strongly named DataTable class.
                ///</summary>
                [global::System.Diagnostics.DebuggerStepThroughAttribute()]
                public partial class SectionDataTable : DataTable, global::System.Collections.IEnumerable {
            
                    /// <summary>
                    /// Cached columns of the Section table, filled by InitClass in the
                    /// parameterless constructor or by InitVars after cloning. They are null on a
                    /// table from the copying constructor until InitVars runs.
                    /// </summary>
                    private DataColumn columnIndex;

                    private DataColumn columnType;

                    private DataColumn columnStart;

                    private DataColumn columnLength;

                    private DataColumn columnAngle_Start;

                    private DataColumn columnAngle_Change;
    
                    private DataColumn columnRadius;
    
                    private DataColumn columnSplit;
    
                    /// <summary>
                    /// Section_Id has no parameter in AddSectionRow, which passes null in its
                    /// position.
                    /// </summary>
                    private DataColumn columnSection_Id;
    
                    /// <summary>
                    /// Copies the name and settings from a source table exactly as the summary
                    /// table's copying constructor does, including the comparisons against the
                    /// owning DataSet, and creates no columns.
                    /// </summary>
                    internal SectionDataTable(DataTable table) : 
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
                    
                    /// <summary>
                    /// Names the table Section and builds its columns through InitClass.
                    /// </summary>
                    internal SectionDataTable() : 
                            base("Section") {
                        InitClass();
                    }
                    
                    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
                    [global::System.ComponentModel.Browsable(false)]
                    public int Count {
                        get {
                            return this.Rows.Count;
                        }
                    }
                    
                    /// <summary>
                    /// These internal accessors expose the cached Section columns for typed row
                    /// access, and each returns null if its field was never filled.
                    /// </summary>
                    internal DataColumn IndexColumn {
                        get {
                            return this.columnIndex;
                        }
                    }
                    
                    internal DataColumn TypeColumn {
                        get {
                            return this.columnType;
                        }
                    }
                    
                    internal DataColumn StartColumn {
                        get {
                            return this.columnStart;
                        }
                    }
                    
                    internal DataColumn LengthColumn {
                        get {
                            return this.columnLength;
                        }
                    }
                    
                    internal DataColumn Angle_StartColumn {
                        get {
                            return this.columnAngle_Start;
                        }
                    }
                    
                    internal DataColumn Angle_ChangeColumn {
                        get {
                            return this.columnAngle_Change;
                        }
                    }
                    
                    internal DataColumn RadiusColumn {
                        get {
                            return this.columnRadius;
                        }
                    }
                    
                    internal DataColumn SplitColumn {
                        get {
                            return this.columnSplit;
                        }
                    }
                    
                    internal DataColumn Section_IdColumn {
                        get {
                            return this.columnSection_Id;
                        }
                    }
                    
                    /// <summary>
                    /// Looks up a row by position and casts it to SectionRow; the index must lie
                    /// between 0 and Count - 1, or the row collection throws.
                    /// </summary>
                    public SectionRow this[int index] {
                        get {
                            return ((SectionRow)(this.Rows[index]));
                        }
                    }
                    
                    /// <summary>
                    /// Index is a ushort, from 0 to 65535, and Type is an sbyte, from -128 to 127,
                    /// so callers must convert values into these ranges before calling. The array
                    /// has nine items for eight parameters: a null entry in ItemArray means no
                    /// value is given, so Section_Id keeps its default. For example,
                    /// AddSectionRow(0, 1, 0.0, 250.0, 0.0, 0.0, 0.0, 0.5) appends a row with those
                    /// eight values and a default Section_Id.
                    /// </summary>
                    public SectionRow AddSectionRow(ushort Index, sbyte Type, double Start, double Length, double Angle_Start, double Angle_Change, double Radius, double Split) {
                        SectionRow rowSectionRow = ((SectionRow)(this.NewRow()));
                        object[] columnValuesArray = new object[] {
                                Index,
                                Type,
                                Start,
                                Length,
                                Angle_Start,
                                Angle_Change,
                                Radius,
                                Split,
                                null};
                        // ItemArray assigns by position, so the array order must match the column
                        // order, with Section_Id last.
                        rowSectionRow.ItemArray = columnValuesArray;
                        this.Rows.Add(rowSectionRow);
                        return rowSectionRow;
                    }
                    
                    /// <summary>
                    /// Adds a row built elsewhere; the row collection rejects a row that already
                    /// belongs to a table.
                    /// </summary>
                    public void AddSectionRow(SectionRow row) {
                        this.Rows.Add(row);
                    }
                    
                    /// <summary>
                    /// Enumerates the underlying rows, including those marked Deleted but not yet
                    /// accepted.
                    /// </summary>
                    public global::System.Collections.IEnumerator GetEnumerator() {
                        return this.Rows.GetEnumerator();
                    }
                    
                    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
                    public override DataTable Clone() {
                        SectionDataTable cln = ((SectionDataTable)(base.Clone()));
                        cln.InitVars();
                        return cln;
                    }
                    
                    /// <summary>
                    /// Lets the base class create typed copies, so cloned tables are
                    /// SectionDataTable instances.
                    /// </summary>
                    protected override DataTable CreateInstance() {
                        return new SectionDataTable();
                    }
                    
                    /// <summary>
                    /// Binds every cached Section column field again by name, including Section_Id;
                    /// a missing name leaves its field null.
                    /// </summary>
                    internal void InitVars() {
                        this.columnIndex = base.Columns["Index"];
                        this.columnType = base.Columns["Type"];
                        this.columnStart = base.Columns["Start"];
                        this.columnLength = base.Columns["Length"];
                        this.columnAngle_Start = base.Columns["Angle_Start"];
                        this.columnAngle_Change = base.Columns["Angle_Change"];
                        this.columnRadius = base.Columns["Radius"];
                        this.columnSplit = base.Columns["Split"];
                        this.columnSection_Id = base.Columns["Section_Id"];
                    }
                }
            }
}
