/*
 * Holds a track description as a typed DataSet of eighteen named tables, where Section rows own
 * Traction, Contour, PtfBumpRef, PtfBumpScale and Mesh rows, and Traction rows own
 * TractionTexCoord rows, through cascading foreign keys and nested relations. A new instance
 * builds that schema in InitClass. An instance restored from binary serialization or from
 * IXmlSerializable XML instead loads a plain DataSet, wraps each known table by name in its typed
 * class, merges in the rest and calls InitVars. Cloning also ends with InitVars. Every path that
 * takes its schema from elsewhere needs that call, because the typed table and relation fields are
 * only cached references into the Tables and Relations collections and point at stale objects
 * whenever those collections are replaced.
 */
namespace TrkMaker {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Diagnostics.DebuggerStepThrough()]
    public partial class TrkDsc : global::System.Data.DataSet {
        /// <summary>
        /// Typed handles to the tables of the same name in Tables. InitClass fills them when it
        /// builds a fresh schema, and InitVars re-reads them by name, leaving a field null when the
        /// collection holds no table of that name.
        /// </summary>
        private TrackSummaryDataTable tableTrackSummary;

        /// <summary>
        /// Section is the parent table for five of the six relations: its Section_Id column keys
        /// rows in Traction, Contour, PtfBumpRef, PtfBumpScale and Mesh.
        /// </summary>
        private SectionDataTable tableSection;

        /// <summary>
        /// Traction sits in the middle of a two-level chain: it is a child of Section through
        /// Section_Id and the parent of TractionTexCoord through Traction_Id.
        /// </summary>
        private TractionDataTable tableTraction;

        private TractionTexCoordDataTable tableTractionTexCoord;

        private ContourDataTable tableContour;

        private PtfBumpRefDataTable tablePtfBumpRef;

        private PtfBumpScaleDataTable tablePtfBumpScale;

        private MeshDataTable tableMesh;

        private WallTexDataTable tableWallTex;

        private TractionTexDataTable tableTractionTex;

        private MaterialDataTable tableMaterial;

        private TrackDetailDataTable tableTrackDetail;

        private InfieldObjDataTable tableInfieldObj;

        private OutfieldObjDataTable tableOutfieldObj;

        private VerticalObjDataTable tableVerticalObj;

        private AIInfoDataTable tableAIInfo;

        private TSODataTable tableTSO;

        private PtfBumpDefDataTable tablePtfBumpDef;

        /// <summary>
        /// Relation fields mirror entries in Relations by name. Like the table fields, InitVars
        /// reloads them, and a relation missing from the collection leaves its field null.
        /// </summary>
        private global::System.Data.DataRelation relationTraction_TractionTexCoord;

        private global::System.Data.DataRelation relationSection_Traction;

        private global::System.Data.DataRelation relationSection_Contour;

        private global::System.Data.DataRelation relationSection_PtfBumpRef;

        private global::System.Data.DataRelation relationSection_PtfBumpScale;

        private global::System.Data.DataRelation relationSection_Mesh;

        /// <summary>
        /// Restores an instance from binary serialization. When the stream carries a schema string,
        /// the schema is rebuilt from that text instead of from InitClass, so tables, columns or
        /// relations added beyond the default schema are carried across. The rows themselves are
        /// read afterwards by GetSerializationData.
        /// </summary>
        protected TrkDsc(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
            // GetValue throws when the XmlSchema entry is absent altogether; only a stored null
            // value leads to the InitClass branch.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((strSchema != null)) {
                // A temporary untyped DataSet parses the schema text so that each table can be
                // matched by name below; only tables whose names appear in this list become typed
                // tables.
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // Typed tables are added before Merge, so Merge finds a typed table already
                // present under each known name and fills it instead of adding an untyped copy.
                if ((ds.Tables["TrackSummary"] != null)) {
                    this.Tables.Add(new TrackSummaryDataTable(ds.Tables["TrackSummary"]));
                }
                if ((ds.Tables["Section"] != null)) {
                    this.Tables.Add(new SectionDataTable(ds.Tables["Section"]));
                }
                if ((ds.Tables["Traction"] != null)) {
                    this.Tables.Add(new TractionDataTable(ds.Tables["Traction"]));
                }
                if ((ds.Tables["TractionTexCoord"] != null)) {
                    this.Tables.Add(new TractionTexCoordDataTable(ds.Tables["TractionTexCoord"]));
                }
                if ((ds.Tables["Contour"] != null)) {
                    this.Tables.Add(new ContourDataTable(ds.Tables["Contour"]));
                }
                if ((ds.Tables["PtfBumpRef"] != null)) {
                    this.Tables.Add(new PtfBumpRefDataTable(ds.Tables["PtfBumpRef"]));
                }
                if ((ds.Tables["PtfBumpScale"] != null)) {
                    this.Tables.Add(new PtfBumpScaleDataTable(ds.Tables["PtfBumpScale"]));
                }
                if ((ds.Tables["Mesh"] != null)) {
                    this.Tables.Add(new MeshDataTable(ds.Tables["Mesh"]));
                }
                if ((ds.Tables["WallTex"] != null)) {
                    this.Tables.Add(new WallTexDataTable(ds.Tables["WallTex"]));
                }
                if ((ds.Tables["TractionTex"] != null)) {
                    this.Tables.Add(new TractionTexDataTable(ds.Tables["TractionTex"]));
                }
                if ((ds.Tables["Material"] != null)) {
                    this.Tables.Add(new MaterialDataTable(ds.Tables["Material"]));
                }
                if ((ds.Tables["TrackDetail"] != null)) {
                    this.Tables.Add(new TrackDetailDataTable(ds.Tables["TrackDetail"]));
                }
                if ((ds.Tables["InfieldObj"] != null)) {
                    this.Tables.Add(new InfieldObjDataTable(ds.Tables["InfieldObj"]));
                }
                if ((ds.Tables["OutfieldObj"] != null)) {
                    this.Tables.Add(new OutfieldObjDataTable(ds.Tables["OutfieldObj"]));
                }
                if ((ds.Tables["VerticalObj"] != null)) {
                    this.Tables.Add(new VerticalObjDataTable(ds.Tables["VerticalObj"]));
                }
                if ((ds.Tables["AIInfo"] != null)) {
                    this.Tables.Add(new AIInfoDataTable(ds.Tables["AIInfo"]));
                }
                if ((ds.Tables["TSO"] != null)) {
                    this.Tables.Add(new TSODataTable(ds.Tables["TSO"]));
                }
                if ((ds.Tables["PtfBumpDef"] != null)) {
                    this.Tables.Add(new PtfBumpDefDataTable(ds.Tables["PtfBumpDef"]));
                }
                // Dataset-level settings come from the parsed schema, so naming, namespace,
                // culture, case and constraint rules match the serialized instance rather than the
                // InitClass defaults.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with MissingSchemaAction.Add brings over whatever the typed tables lack,
                // such as unknown tables, extra columns and relations. Since ds holds only schema
                // at this point, no rows are copied here.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // InitVars has to follow Merge: in this branch InitClass never ran, so every field
                // is still null, and the relations exist only once Merge has added them.
                this.InitVars();
            }
            else {
                // Without a stored schema the instance falls back to the default schema.
                this.InitClass();
            }
            // In either branch the schema exists before this call, so the serialized row data
            // lands in tables that are already in place.
            this.GetSerializationData(info, context);
            // The handler is attached only after all the table and relation additions above, so
            // those additions do not raise SchemaChanged; later additions to or removals from
            // Tables or Relations do.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        /// <summary>
        /// Builds an empty instance with the default schema, then attaches SchemaChanged in the
        /// same way as the serialization constructor.
        /// </summary>
        public TrkDsc() {
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler1;
            this.Relations.CollectionChanged += schemaChangedHandler1;
        }

        /// <summary>
        /// Browsable(false) keeps the table out of property grids, and Content visibility makes
        /// designers persist the table's contents rather than the reference. TrackSummary takes
        /// part in no relation, and its getter returns null after a reload whose schema had no
        /// table of this name.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TrackSummaryDataTable TrackSummary {
            get {
                return this.tableTrackSummary;
            }
        }
        
        /// <summary>
        /// Deleting a row from this table, or changing its Section_Id, cascades to the matching
        /// child rows in five tables.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SectionDataTable Section {
            get {
                return this.tableSection;
            }
        }
        
        /// <summary>
        /// A Traction row is deleted along with its Section row and in turn deletes its
        /// TractionTexCoord rows.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TractionDataTable Traction {
            get {
                return this.tableTraction;
            }
        }
        
        /// <summary>
        /// Rows here depend on a Traction row through Traction_Id and are removed with it.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TractionTexCoordDataTable TractionTexCoord {
            get {
                return this.tableTractionTexCoord;
            }
        }
        
        /// <summary>
        /// Contour, PtfBumpRef, PtfBumpScale and Mesh are each children of Section through
        /// Section_Id and are removed with their Section row.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ContourDataTable Contour {
            get {
                return this.tableContour;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PtfBumpRefDataTable PtfBumpRef {
            get {
                return this.tablePtfBumpRef;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PtfBumpScaleDataTable PtfBumpScale {
            get {
                return this.tablePtfBumpScale;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MeshDataTable Mesh {
            get {
                return this.tableMesh;
            }
        }
        
        /// <summary>
        /// Tables from WallTex onward, like TrackSummary, take part in no relation or foreign key
        /// created in InitClass, so their rows stand on their own.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public WallTexDataTable WallTex {
            get {
                return this.tableWallTex;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TractionTexDataTable TractionTex {
            get {
                return this.tableTractionTex;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MaterialDataTable Material {
            get {
                return this.tableMaterial;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TrackDetailDataTable TrackDetail {
            get {
                return this.tableTrackDetail;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public InfieldObjDataTable InfieldObj {
            get {
                return this.tableInfieldObj;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OutfieldObjDataTable OutfieldObj {
            get {
                return this.tableOutfieldObj;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public VerticalObjDataTable VerticalObj {
            get {
                return this.tableVerticalObj;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AIInfoDataTable AIInfo {
            get {
                return this.tableAIInfo;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TSODataTable TSO {
            get {
                return this.tableTSO;
            }
        }
        
        /// <summary>
        /// Same accessor pattern as the other tables; like them, it can return null after a reload
        /// whose schema had no table of this name.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PtfBumpDefDataTable PtfBumpDef {
            get {
                return this.tablePtfBumpDef;
            }
        }

        /// <summary>
        /// base.Clone produces a new TrkDsc carrying the schema but no rows. InitVars then points
        /// the copy's typed fields at the tables and relations in its own collections rather than
        /// at any objects created while it was being constructed.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            TrkDsc cln = ((TrkDsc)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Returning false tells the component model not to persist the Tables collection, because
        /// the constructors rebuild the tables themselves.
        /// </summary>
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Same rule for Relations, which InitClass or a merged schema recreates.
        /// </summary>
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Used when the DataSet is read through IXmlSerializable. Reset first removes all tables,
        /// relations and data, so the incoming XML replaces the current contents instead of being
        /// merged into them.
        /// </summary>
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            this.Reset();
            // ReadXml into a plain DataSet takes whatever schema the XML carries, whether inline
            // or inferred, together with its rows. The known tables are then wrapped in typed
            // classes exactly as in the serialization constructor.
            global::System.Data.DataSet ds = new global::System.Data.DataSet();
            ds.ReadXml(reader);
            // A table absent from the XML is skipped, and its field stays null after InitVars.
            if ((ds.Tables["TrackSummary"] != null)) {
                this.Tables.Add(new TrackSummaryDataTable(ds.Tables["TrackSummary"]));
            }
            if ((ds.Tables["Section"] != null)) {
                this.Tables.Add(new SectionDataTable(ds.Tables["Section"]));
            }
            if ((ds.Tables["Traction"] != null)) {
                this.Tables.Add(new TractionDataTable(ds.Tables["Traction"]));
            }
            if ((ds.Tables["TractionTexCoord"] != null)) {
                this.Tables.Add(new TractionTexCoordDataTable(ds.Tables["TractionTexCoord"]));
            }
            if ((ds.Tables["Contour"] != null)) {
                this.Tables.Add(new ContourDataTable(ds.Tables["Contour"]));
            }
            if ((ds.Tables["PtfBumpRef"] != null)) {
                this.Tables.Add(new PtfBumpRefDataTable(ds.Tables["PtfBumpRef"]));
            }
            if ((ds.Tables["PtfBumpScale"] != null)) {
                this.Tables.Add(new PtfBumpScaleDataTable(ds.Tables["PtfBumpScale"]));
            }
            if ((ds.Tables["Mesh"] != null)) {
                this.Tables.Add(new MeshDataTable(ds.Tables["Mesh"]));
            }
            if ((ds.Tables["WallTex"] != null)) {
                this.Tables.Add(new WallTexDataTable(ds.Tables["WallTex"]));
            }
            if ((ds.Tables["TractionTex"] != null)) {
                this.Tables.Add(new TractionTexDataTable(ds.Tables["TractionTex"]));
            }
            if ((ds.Tables["Material"] != null)) {
                this.Tables.Add(new MaterialDataTable(ds.Tables["Material"]));
            }
            if ((ds.Tables["TrackDetail"] != null)) {
                this.Tables.Add(new TrackDetailDataTable(ds.Tables["TrackDetail"]));
            }
            if ((ds.Tables["InfieldObj"] != null)) {
                this.Tables.Add(new InfieldObjDataTable(ds.Tables["InfieldObj"]));
            }
            if ((ds.Tables["OutfieldObj"] != null)) {
                this.Tables.Add(new OutfieldObjDataTable(ds.Tables["OutfieldObj"]));
            }
            if ((ds.Tables["VerticalObj"] != null)) {
                this.Tables.Add(new VerticalObjDataTable(ds.Tables["VerticalObj"]));
            }
            if ((ds.Tables["AIInfo"] != null)) {
                this.Tables.Add(new AIInfoDataTable(ds.Tables["AIInfo"]));
            }
            if ((ds.Tables["TSO"] != null)) {
                this.Tables.Add(new TSODataTable(ds.Tables["TSO"]));
            }
            if ((ds.Tables["PtfBumpDef"] != null)) {
                this.Tables.Add(new PtfBumpDefDataTable(ds.Tables["PtfBumpDef"]));
            }
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            this.EnforceConstraints = ds.EnforceConstraints;
            // Unlike the constructor path, ds here also holds rows, so this Merge copies the data
            // into the typed tables as well as any missing schema.
            this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
            // After Reset the typed fields still refer to tables that were removed from the
            // collection, so InitVars is needed to rebind them to the tables now present.
            this.InitVars();
        }
        
        /// <summary>
        /// Supplies the schema used by IXmlSerializable: the DataSet's schema is written into
        /// memory and then parsed back as an XmlSchema object.
        /// </summary>
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            // A null encoding makes XmlTextWriter write UTF-8.
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // The stream has to be rewound, because the writer leaves it positioned at its end and
            // the reader would otherwise find no content.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Re-reads every typed field from the collections by name. Each table's own InitVars runs
        /// only when that table is present, and an absent table or relation yields null instead of
        /// an exception, so callers of the properties must allow for null after a reload with a
        /// partial schema.
        /// </summary>
        internal void InitVars() {
            this.tableTrackSummary = ((TrackSummaryDataTable)(base.Tables["TrackSummary"]));
            if ((this.tableTrackSummary != null)) {
                this.tableTrackSummary.InitVars();
            }
            this.tableSection = ((SectionDataTable)(base.Tables["Section"]));
            if ((this.tableSection != null)) {
                this.tableSection.InitVars();
            }
            this.tableTraction = ((TractionDataTable)(base.Tables["Traction"]));
            if ((this.tableTraction != null)) {
                this.tableTraction.InitVars();
            }
            this.tableTractionTexCoord = ((TractionTexCoordDataTable)(base.Tables["TractionTexCoord"]));
            if ((this.tableTractionTexCoord != null)) {
                this.tableTractionTexCoord.InitVars();
            }
            this.tableContour = ((ContourDataTable)(base.Tables["Contour"]));
            if ((this.tableContour != null)) {
                this.tableContour.InitVars();
            }
            this.tablePtfBumpRef = ((PtfBumpRefDataTable)(base.Tables["PtfBumpRef"]));
            if ((this.tablePtfBumpRef != null)) {
                this.tablePtfBumpRef.InitVars();
            }
            this.tablePtfBumpScale = ((PtfBumpScaleDataTable)(base.Tables["PtfBumpScale"]));
            if ((this.tablePtfBumpScale != null)) {
                this.tablePtfBumpScale.InitVars();
            }
            this.tableMesh = ((MeshDataTable)(base.Tables["Mesh"]));
            if ((this.tableMesh != null)) {
                this.tableMesh.InitVars();
            }
            this.tableWallTex = ((WallTexDataTable)(base.Tables["WallTex"]));
            if ((this.tableWallTex != null)) {
                this.tableWallTex.InitVars();
            }
            this.tableTractionTex = ((TractionTexDataTable)(base.Tables["TractionTex"]));
            if ((this.tableTractionTex != null)) {
                this.tableTractionTex.InitVars();
            }
            this.tableMaterial = ((MaterialDataTable)(base.Tables["Material"]));
            if ((this.tableMaterial != null)) {
                this.tableMaterial.InitVars();
            }
            this.tableTrackDetail = ((TrackDetailDataTable)(base.Tables["TrackDetail"]));
            if ((this.tableTrackDetail != null)) {
                this.tableTrackDetail.InitVars();
            }
            this.tableInfieldObj = ((InfieldObjDataTable)(base.Tables["InfieldObj"]));
            if ((this.tableInfieldObj != null)) {
                this.tableInfieldObj.InitVars();
            }
            this.tableOutfieldObj = ((OutfieldObjDataTable)(base.Tables["OutfieldObj"]));
            if ((this.tableOutfieldObj != null)) {
                this.tableOutfieldObj.InitVars();
            }
            this.tableVerticalObj = ((VerticalObjDataTable)(base.Tables["VerticalObj"]));
            if ((this.tableVerticalObj != null)) {
                this.tableVerticalObj.InitVars();
            }
            this.tableAIInfo = ((AIInfoDataTable)(base.Tables["AIInfo"]));
            if ((this.tableAIInfo != null)) {
                this.tableAIInfo.InitVars();
            }
            this.tableTSO = ((TSODataTable)(base.Tables["TSO"]));
            if ((this.tableTSO != null)) {
                this.tableTSO.InitVars();
            }
            this.tablePtfBumpDef = ((PtfBumpDefDataTable)(base.Tables["PtfBumpDef"]));
            if ((this.tablePtfBumpDef != null)) {
                this.tablePtfBumpDef.InitVars();
            }
            // Relations are looked up under the names InitClass gives them; a reloaded schema
            // whose relations use other names leaves these fields null.
            this.relationTraction_TractionTexCoord = base.Relations["Traction_TractionTexCoord"];
            this.relationSection_Traction = base.Relations["Section_Traction"];
            this.relationSection_Contour = base.Relations["Section_Contour"];
            this.relationSection_PtfBumpRef = base.Relations["Section_PtfBumpRef"];
            this.relationSection_PtfBumpScale = base.Relations["Section_PtfBumpScale"];
            this.relationSection_Mesh = base.Relations["Section_Mesh"];
        }
        
        /// <summary>
        /// Builds the default schema for a new instance: dataset settings, then the eighteen
        /// tables, then six cascading foreign keys, then six nested relations. Tables must come
        /// first, because the constraints and relations refer to their columns.
        /// </summary>
        private void InitClass() {
            this.DataSetName = "TrkDsc";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/TrkDsc.xsd";
            // A fixed culture and case-insensitive comparison apply to sorting, filtering and key
            // checks in tables that do not set their own, independent of the machine's culture.
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.CaseSensitive = false;
            // With constraints enforced, adding a child row whose Section_Id or Traction_Id is
            // non-null and matches no parent row throws.
            this.EnforceConstraints = true;
            this.tableTrackSummary = new TrackSummaryDataTable();
            base.Tables.Add(this.tableTrackSummary);
            this.tableSection = new SectionDataTable();
            base.Tables.Add(this.tableSection);
            this.tableTraction = new TractionDataTable();
            base.Tables.Add(this.tableTraction);
            this.tableTractionTexCoord = new TractionTexCoordDataTable();
            base.Tables.Add(this.tableTractionTexCoord);
            this.tableContour = new ContourDataTable();
            base.Tables.Add(this.tableContour);
            this.tablePtfBumpRef = new PtfBumpRefDataTable();
            base.Tables.Add(this.tablePtfBumpRef);
            this.tablePtfBumpScale = new PtfBumpScaleDataTable();
            base.Tables.Add(this.tablePtfBumpScale);
            this.tableMesh = new MeshDataTable();
            base.Tables.Add(this.tableMesh);
            this.tableWallTex = new WallTexDataTable();
            base.Tables.Add(this.tableWallTex);
            this.tableTractionTex = new TractionTexDataTable();
            base.Tables.Add(this.tableTractionTex);
            this.tableMaterial = new MaterialDataTable();
            base.Tables.Add(this.tableMaterial);
            this.tableTrackDetail = new TrackDetailDataTable();
            base.Tables.Add(this.tableTrackDetail);
            this.tableInfieldObj = new InfieldObjDataTable();
            base.Tables.Add(this.tableInfieldObj);
            this.tableOutfieldObj = new OutfieldObjDataTable();
            base.Tables.Add(this.tableOutfieldObj);
            this.tableVerticalObj = new VerticalObjDataTable();
            base.Tables.Add(this.tableVerticalObj);
            this.tableAIInfo = new AIInfoDataTable();
            base.Tables.Add(this.tableAIInfo);
            this.tableTSO = new TSODataTable();
            base.Tables.Add(this.tableTSO);
            this.tablePtfBumpDef = new PtfBumpDefDataTable();
            base.Tables.Add(this.tablePtfBumpDef);
            // The single fkc variable is reused for each constraint, and each constraint is added
            // to its child table. With Cascade on delete and update, deleting a Section row
            // removes its rows in five child tables, and changing a Section_Id rewrites it in
            // those children. AcceptRejectRule.None keeps AcceptChanges and RejectChanges on a
            // parent row from cascading to its children.
            global::System.Data.ForeignKeyConstraint fkc;
                        fkc = new global::System.Data.ForeignKeyConstraint("Section_Traction", new global::System.Data.DataColumn[] {
                            this.tableSection.Section_IdColumn}, new global::System.Data.DataColumn[] {
                            this.tableTraction.Section_IdColumn});
            this.tableTraction.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Because Traction_Id is in turn a parent key, a Section delete reaches
            // TractionTexCoord through two cascades. For example, one Section with two Traction
            // rows of three coordinates each removes 2 + 6 = 8 descendant rows.
            fkc = new global::System.Data.ForeignKeyConstraint("Traction_TractionTexCoord", new global::System.Data.DataColumn[] {
                            this.tableTraction.Traction_IdColumn}, new global::System.Data.DataColumn[] {
                            this.tableTractionTexCoord.Traction_IdColumn});
            this.tableTractionTexCoord.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Section_Contour", new global::System.Data.DataColumn[] {
                            this.tableSection.Section_IdColumn}, new global::System.Data.DataColumn[] {
                            this.tableContour.Section_IdColumn});
            this.tableContour.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
                        fkc = new global::System.Data.ForeignKeyConstraint("Section_PtfBumpRef", new global::System.Data.DataColumn[] {
                            this.tableSection.Section_IdColumn}, new global::System.Data.DataColumn[] {
                            this.tablePtfBumpRef.Section_IdColumn});
            this.tablePtfBumpRef.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
                        fkc = new global::System.Data.ForeignKeyConstraint("Section_PtfBumpScale", new global::System.Data.DataColumn[] {
                            this.tableSection.Section_IdColumn}, new global::System.Data.DataColumn[] {
                            this.tablePtfBumpScale.Section_IdColumn});
            this.tablePtfBumpScale.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Section_Mesh", new global::System.Data.DataColumn[] {
                            this.tableSection.Section_IdColumn}, new global::System.Data.DataColumn[] {
                            this.tableMesh.Section_IdColumn});
            this.tableMesh.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Relations are created with createConstraints false because foreign keys on these
            // columns, with explicit cascade rules, were already added above.
            this.relationTraction_TractionTexCoord = new global::System.Data.DataRelation("Traction_TractionTexCoord", new global::System.Data.DataColumn[] {
                            this.tableTraction.Traction_IdColumn}, new global::System.Data.DataColumn[] {
                            this.tableTractionTexCoord.Traction_IdColumn}, false);
            // Nested makes the XML written for this DataSet place each TractionTexCoord element
            // inside its Traction element, and each Section child inside its Section element, so
            // XML read back carries the same hierarchy.
            this.relationTraction_TractionTexCoord.Nested = true;
            this.Relations.Add(this.relationTraction_TractionTexCoord);
            this.relationSection_Traction = new global::System.Data.DataRelation("Section_Traction", new global::System.Data.DataColumn[] {
                            this.tableSection.Section_IdColumn}, new global::System.Data.DataColumn[] {
                            this.tableTraction.Section_IdColumn}, false);
            this.relationSection_Traction.Nested = true;
            this.Relations.Add(this.relationSection_Traction);
            this.relationSection_Contour = new global::System.Data.DataRelation("Section_Contour", new global::System.Data.DataColumn[] {
                            this.tableSection.Section_IdColumn}, new global::System.Data.DataColumn[] {
                            this.tableContour.Section_IdColumn}, false);
            this.relationSection_Contour.Nested = true;
            this.Relations.Add(this.relationSection_Contour);
            this.relationSection_PtfBumpRef = new global::System.Data.DataRelation("Section_PtfBumpRef", new global::System.Data.DataColumn[] {
                            this.tableSection.Section_IdColumn}, new global::System.Data.DataColumn[] {
                            this.tablePtfBumpRef.Section_IdColumn}, false);
            this.relationSection_PtfBumpRef.Nested = true;
            this.Relations.Add(this.relationSection_PtfBumpRef);
            this.relationSection_PtfBumpScale = new global::System.Data.DataRelation("Section_PtfBumpScale", new global::System.Data.DataColumn[] {
                            this.tableSection.Section_IdColumn}, new global::System.Data.DataColumn[] {
                            this.tablePtfBumpScale.Section_IdColumn}, false);
            this.relationSection_PtfBumpScale.Nested = true;
            this.Relations.Add(this.relationSection_PtfBumpScale);
            this.relationSection_Mesh = new global::System.Data.DataRelation("Section_Mesh", new global::System.Data.DataColumn[] {
                            this.tableSection.Section_IdColumn}, new global::System.Data.DataColumn[] {
                            this.tableMesh.Section_IdColumn}, false);
            this.relationSection_Mesh.Nested = true;
            this.Relations.Add(this.relationSection_Mesh);
        }
        
        /// <summary>
        /// Returning false tells the component model not to persist this property's value, since
        /// the table comes from the schema the constructors build.
        /// </summary>
        private bool ShouldSerializeTrackSummary() {
            return false;
        }
        
        private bool ShouldSerializeSection() {
            return false;
        }
        
        private bool ShouldSerializeTraction() {
            return false;
        }
        
        private bool ShouldSerializeTractionTexCoord() {
            return false;
        }
        
        private bool ShouldSerializeContour() {
            return false;
        }
        
        private bool ShouldSerializePtfBumpRef() {
            return false;
        }
        
        private bool ShouldSerializePtfBumpScale() {
            return false;
        }
        
        private bool ShouldSerializeMesh() {
            return false;
        }
        
        /// <summary>
        /// Same persistence rule for WallTex as for the tables above.
        /// </summary>
        private bool ShouldSerializeWallTex() {
            return false;
        }
    }
}
