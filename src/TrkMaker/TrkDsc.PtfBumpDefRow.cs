/*
 * This part of the typed DataSet TrkDsc adds null helpers to the PtfBumpDef row, a change-event
 * argument type for that row, and one event-handler delegate per table. The row helpers read and
 * write database nulls in the distance columns through the owning table's column objects. The
 * event argument pairs a row with the DataRowAction that changed it, and the delegates give each
 * table's row events a strongly typed signature.
 */
namespace TrkMaker {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class TrkDsc : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class PtfBumpDefRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Storing DBNull marks the distance2 column as having no value, and IsNull then
            /// reports true for it. If that column does not allow nulls, the assignment throws.
            /// </summary>
            public void Setdistance2Null() {
                this[this.tablePtfBumpDef.distance2Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This returns true only while the column holds DBNull, so check it before reading a
            /// typed distance3 value that may be absent.
            /// </summary>
            public bool Isdistance3Null() {
                return this.IsNull(this.tablePtfBumpDef.distance3Column);
            }
            
            public void Setdistance3Null() {
                this[this.tablePtfBumpDef.distance3Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This follows the same null-check pattern as the distance3 column, using the
            /// distance4 column.
            /// </summary>
            public bool Isdistance4Null() {
                return this.IsNull(this.tablePtfBumpDef.distance4Column);
            }
            
            public void Setdistance4Null() {
                this[this.tablePtfBumpDef.distance4Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PtfBumpDefRowChangeEvent : global::System.EventArgs {
            /// <summary>
            /// The row and action are set only in the constructor and exposed read-only, so a
            /// handler cannot change what the event reports.
            /// </summary>
            private PtfBumpDefRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public PtfBumpDefRowChangeEvent(PtfBumpDefRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public PtfBumpDefRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// This declares eighteen delegates, one per table, each taking the sender and that table's
        /// own row-change event type. Handlers for different tables are therefore not
        /// interchangeable.
        /// </summary>
        public delegate void AIInfoRowChangeEventHandler(object sender, AIInfoRowChangeEvent e);
        
        public delegate void ContourRowChangeEventHandler(object sender, ContourRowChangeEvent e);
        
        public delegate void InfieldObjRowChangeEventHandler(object sender, InfieldObjRowChangeEvent e);
        
        public delegate void MaterialRowChangeEventHandler(object sender, MaterialRowChangeEvent e);
        
        public delegate void MeshRowChangeEventHandler(object sender, MeshRowChangeEvent e);
        
        public delegate void OutfieldObjRowChangeEventHandler(object sender, OutfieldObjRowChangeEvent e);
        
        public delegate void PtfBumpDefRowChangeEventHandler(object sender, PtfBumpDefRowChangeEvent e);
        
        public delegate void PtfBumpRefRowChangeEventHandler(object sender, PtfBumpRefRowChangeEvent e);
        
        public delegate void PtfBumpScaleRowChangeEventHandler(object sender, PtfBumpScaleRowChangeEvent e);
        
        public delegate void SectionRowChangeEventHandler(object sender, SectionRowChangeEvent e);
        
        public delegate void TSORowChangeEventHandler(object sender, TSORowChangeEvent e);
        
        public delegate void TrackDetailRowChangeEventHandler(object sender, TrackDetailRowChangeEvent e);
        
        public delegate void TrackSummaryRowChangeEventHandler(object sender, TrackSummaryRowChangeEvent e);
        
        public delegate void TractionRowChangeEventHandler(object sender, TractionRowChangeEvent e);
        
        public delegate void TractionTexCoordRowChangeEventHandler(object sender, TractionTexCoordRowChangeEvent e);
        
        public delegate void TractionTexRowChangeEventHandler(object sender, TractionTexRowChangeEvent e);
        
        public delegate void VerticalObjRowChangeEventHandler(object sender, VerticalObjRowChangeEvent e);
        
        public delegate void WallTexRowChangeEventHandler(object sender, WallTexRowChangeEvent e);
    }
}
