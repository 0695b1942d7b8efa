/*
 * Defines a typed DataSet of thirteen tables whose columns hold option values, such as window
 * positions, hotkey flags, trainer and viewer switches, CSV separators, backup settings and
 * online-search URLs. Constructing a CONFIGURATION runs InitClass, which creates each typed table;
 * each table's constructor builds its own columns with types, null rules and defaults. The dataset
 * keeps one field per table, and the tables keep one field per column. Clone at either level
 * copies the schema through the base class and then calls InitVars, which looks those fields up
 * again by name so the typed accessors point at the objects the copy holds. Typed rows read their
 * values through the column fields of their table, and several tables forward DataTable row events
 * to typed events whose argument classes carry the row and its DataRowAction.
 */
namespace Tortetro {
    using System;
    using System.Data;
    using System.Collections;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the tables and properties of the DataSet.
    ///</summary>
    [Serializable()]
    [System.Xml.Serialization.XmlRootAttribute("CONFIGURATION")]
    public partial class CONFIGURATION : DataSet {
        /// <summary>
        /// Holds the SEARCH table. InitClass assigns it during construction, InitVars reassigns it
        /// by name after a clone, and the SEARCH property returns it unchanged.
        /// </summary>
        private SEARCHDataTable tableSEARCH;
        
        /// <summary>
        /// The same pattern applies to TRAINER. The field is null only before InitClass has run, or
        /// when InitVars finds no table named "TRAINER".
        /// </summary>
        private TRAINERDataTable tableTRAINER;
        
        /// <summary>
        /// Looked up by InitVars under the name "TRAINER_RESULTTEXT", which must equal the
        /// TableName that this table's constructor assigns.
        /// </summary>
        private TRAINER_RESULTTEXTDataTable tableTRAINER_RESULTTEXT;
        
        /// <summary>
        /// The VIEWER table. Its column layout repeats the first six EXPORTOPTIONS columns with the
        /// same defaults, but the two tables stay independent objects with their own rows.
        /// </summary>
        private VIEWERDataTable tableVIEWER;
        
        /// <summary>
        /// The LANGUAGES table. Its rows carry an int ID that new rows leave as DBNull, so
        /// LANGUAGESRow.ID throws until a value is assigned.
        /// </summary>
        private LANGUAGESDataTable tableLANGUAGES;
        
        /// <summary>
        /// The EDITOR table. The code here uses it for the typed deleting event and
        /// RemoveEDITORRow.
        /// </summary>
        private EDITORDataTable tableEDITOR;
        
        /// <summary>
        /// The UPDATE table, which pairs an auto-update flag with a nullable DateTime column.
        /// </summary>
        private UPDATEDataTable tableUPDATE;
        
        /// <summary>
        /// The SYMBOLS table, whose LANGUAGE column defaults to the literal "Alle Sprachen".
        /// </summary>
        private SYMBOLSDataTable tableSYMBOLS;
        
        /// <summary>
        /// The AUTOCORRECTIONLIST table of ORIGINAL/CORRECTED string pairs. Only its LANGUAGE
        /// column is required.
        /// </summary>
        private AUTOCORRECTIONLISTDataTable tableAUTOCORRECTIONLIST;
        
        /// <summary>
        /// The AUTOCORRECTION table of two boolean switches, both defaulting to true.
        /// </summary>
        private AUTOCORRECTIONDataTable tableAUTOCORRECTION;
        
        /// <summary>
        /// The EXPORTOPTIONS table, including CSV separator strings with non-empty defaults.
        /// </summary>
        private EXPORTOPTIONSDataTable tableEXPORTOPTIONS;
        
        /// <summary>
        /// The BACKUP table. All three of its columns reject DBNull, so BACKUPRow reads them
        /// without a null check.
        /// </summary>
        private BACKUPDataTable tableBACKUP;
        
        /// <summary>
        /// The SEARCH_ONLINESEARCH table, the only table here with a typed Add method that takes
        /// all column values at once.
        /// </summary>
        private SEARCH_ONLINESEARCHDataTable tableSEARCH_ONLINESEARCH;
        
        /// <summary>
        /// BeginInit and EndInit bracket InitClass so the tables are added while the dataset is in
        /// initialization mode. Until InitClass has run, every table field is null and every table
        /// property returns null.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CONFIGURATION() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Returns the cached field rather than searching Tables.
        /// DesignerSerializationVisibility.Content tells a designer to serialize the table's
        /// contents, not the property reference.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SEARCHDataTable SEARCH {
            get {
                return this.tableSEARCH;
            }
        }
        
        /// <summary>
        /// A plain field read like SEARCH. After Clone it refers to the copy's table only because
        /// Clone calls InitVars before returning.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TRAINERDataTable TRAINER {
            get {
                return this.tableTRAINER;
            }
        }
        
        /// <summary>
        /// Same cached-field accessor for the table holding the single TEXT column.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TRAINER_RESULTTEXTDataTable TRAINER_RESULTTEXT {
            get {
                return this.tableTRAINER_RESULTTEXT;
            }
        }
        
        /// <summary>
        /// Returns the VIEWER table; the typed VIEWERRowChanging/Changed/Deleting/Deleted events
        /// are subscribed on this object.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public VIEWERDataTable VIEWER {
            get {
                return this.tableVIEWER;
            }
        }
        
        /// <summary>
        /// Returns the LANGUAGES table; iterate it with foreach over LANGUAGESRow, because the
        /// table implements IEnumerable over its Rows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LANGUAGESDataTable LANGUAGES {
            get {
                return this.tableLANGUAGES;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EDITORDataTable EDITOR {
            get {
                return this.tableEDITOR;
            }
        }
        
        /// <summary>
        /// Returns the UPDATE table, which raises typed UPDATERow events on row changes and
        /// deletions.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UPDATEDataTable UPDATE {
            get {
                return this.tableUPDATE;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SYMBOLSDataTable SYMBOLS {
            get {
                return this.tableSYMBOLS;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AUTOCORRECTIONLISTDataTable AUTOCORRECTIONLIST {
            get {
                return this.tableAUTOCORRECTIONLIST;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AUTOCORRECTIONDataTable AUTOCORRECTION {
            get {
                return this.tableAUTOCORRECTION;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EXPORTOPTIONSDataTable EXPORTOPTIONS {
            get {
                return this.tableEXPORTOPTIONS;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BACKUPDataTable BACKUP {
            get {
                return this.tableBACKUP;
            }
        }
        
        /// <summary>
        /// Returns the SEARCH_ONLINESEARCH table; use its AddSEARCH_ONLINESEARCHRow to append a
        /// filled row in one call.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SEARCH_ONLINESEARCHDataTable SEARCH_ONLINESEARCH {
            get {
                return this.tableSEARCH_ONLINESEARCH;
            }
        }
        
        /// <summary>
        /// Copies the dataset's schema without its rows. InitVars is needed afterwards because
        /// base.Clone builds the copy's tables itself, so fields set while constructing the copy
        /// may not match the tables it ends up holding.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override DataSet Clone() {
            // base.Clone creates the copy as the runtime type, which lets the cast to
            // CONFIGURATION succeed.
            CONFIGURATION cln = ((CONFIGURATION)(base.Clone()));
            // Rebinds the copy's table and column fields to the tables the copy holds.
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Resynchronizes each table field with base.Tables by name and then lets each found table
        /// rebind its own column fields. Run it whenever the Tables collection may have been
        /// rebuilt, as Clone does.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            // The indexer returns null for a name that is not present, and the cast of null yields
            // null, so a missing table leaves the field null instead of throwing. A table present
            // under this name but of another class makes the cast throw InvalidCastException.
            this.tableSEARCH = ((SEARCHDataTable)(base.Tables["SEARCH"]));
            // The guard skips the column rebinding for an absent table, because calling InitVars
            // on null would throw.
            if ((this.tableSEARCH != null)) {
                // Refreshes the table's column fields so that typed rows of the copy index the
                // copy's columns.
                this.tableSEARCH.InitVars();
            }
            // The same lookup, null guard and column rebinding repeat for each of the thirteen
            // names. Each string must match the TableName that the corresponding table constructor
            // sets, or the field silently ends up null.
            this.tableTRAINER = ((TRAINERDataTable)(base.Tables["TRAINER"]));
            if ((this.tableTRAINER != null)) {
                this.tableTRAINER.InitVars();
            }
            this.tableTRAINER_RESULTTEXT = ((TRAINER_RESULTTEXTDataTable)(base.Tables["TRAINER_RESULTTEXT"]));
            if ((this.tableTRAINER_RESULTTEXT != null)) {
                this.tableTRAINER_RESULTTEXT.InitVars();
            }
            this.tableVIEWER = ((VIEWERDataTable)(base.Tables["VIEWER"]));
            if ((this.tableVIEWER != null)) {
                this.tableVIEWER.InitVars();
            }
            this.tableLANGUAGES = ((LANGUAGESDataTable)(base.Tables["LANGUAGES"]));
            if ((this.tableLANGUAGES != null)) {
                this.tableLANGUAGES.InitVars();
            }
            this.tableEDITOR = ((EDITORDataTable)(base.Tables["EDITOR"]));
            if ((this.tableEDITOR != null)) {
                this.tableEDITOR.InitVars();
            }
            this.tableUPDATE = ((UPDATEDataTable)(base.Tables["UPDATE"]));
            if ((this.tableUPDATE != null)) {
                this.tableUPDATE.InitVars();
            }
            this.tableSYMBOLS = ((SYMBOLSDataTable)(base.Tables["SYMBOLS"]));
            if ((this.tableSYMBOLS != null)) {
                this.tableSYMBOLS.InitVars();
            }
            this.tableAUTOCORRECTIONLIST = ((AUTOCORRECTIONLISTDataTable)(base.Tables["AUTOCORRECTIONLIST"]));
            if ((this.tableAUTOCORRECTIONLIST != null)) {
                this.tableAUTOCORRECTIONLIST.InitVars();
            }
            this.tableAUTOCORRECTION = ((AUTOCORRECTIONDataTable)(base.Tables["AUTOCORRECTION"]));
            if ((this.tableAUTOCORRECTION != null)) {
                this.tableAUTOCORRECTION.InitVars();
            }
            this.tableEXPORTOPTIONS = ((EXPORTOPTIONSDataTable)(base.Tables["EXPORTOPTIONS"]));
            if ((this.tableEXPORTOPTIONS != null)) {
                this.tableEXPORTOPTIONS.InitVars();
            }
            this.tableBACKUP = ((BACKUPDataTable)(base.Tables["BACKUP"]));
            if ((this.tableBACKUP != null)) {
                this.tableBACKUP.InitVars();
            }
            this.tableSEARCH_ONLINESEARCH = ((SEARCH_ONLINESEARCHDataTable)(base.Tables["SEARCH_ONLINESEARCH"]));
            if ((this.tableSEARCH_ONLINESEARCH != null)) {
                this.tableSEARCH_ONLINESEARCH.InitVars();
            }
        }
        
        /// <summary>
        /// Builds the dataset from scratch. It runs once from the constructor, unlike InitVars,
        /// which only rebinds existing objects.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName becomes the root element name when the dataset is written with WriteXml,
            // matching the XmlRoot attribute on the class. An empty Namespace writes elements
            // without an XML namespace.
            this.DataSetName = "CONFIGURATION";
            this.Namespace = "";
            // With constraints enforced, column rules such as AllowDBNull = false are checked when
            // rows are added or edits end. For example, adding a BACKUP row whose PATH is DBNull
            // throws.
            this.EnforceConstraints = true;
            // Each table constructor has already built its columns, so Tables.Add attaches a
            // complete table. The order of the Add calls only sets the table index order, since
            // InitVars finds tables by name.
            this.tableSEARCH = new SEARCHDataTable();
            base.Tables.Add(this.tableSEARCH);
            this.tableTRAINER = new TRAINERDataTable();
            base.Tables.Add(this.tableTRAINER);
            this.tableTRAINER_RESULTTEXT = new TRAINER_RESULTTEXTDataTable();
            base.Tables.Add(this.tableTRAINER_RESULTTEXT);
            this.tableVIEWER = new VIEWERDataTable();
            base.Tables.Add(this.tableVIEWER);
            this.tableLANGUAGES = new LANGUAGESDataTable();
            base.Tables.Add(this.tableLANGUAGES);
            this.tableEDITOR = new EDITORDataTable();
            base.Tables.Add(this.tableEDITOR);
            this.tableUPDATE = new UPDATEDataTable();
            base.Tables.Add(this.tableUPDATE);
            this.tableSYMBOLS = new SYMBOLSDataTable();
            base.Tables.Add(this.tableSYMBOLS);
            this.tableAUTOCORRECTIONLIST = new AUTOCORRECTIONLISTDataTable();
            base.Tables.Add(this.tableAUTOCORRECTIONLIST);
            this.tableAUTOCORRECTION = new AUTOCORRECTIONDataTable();
            base.Tables.Add(this.tableAUTOCORRECTION);
            this.tableEXPORTOPTIONS = new EXPORTOPTIONSDataTable();
            base.Tables.Add(this.tableEXPORTOPTIONS);
            this.tableBACKUP = new BACKUPDataTable();
            base.Tables.Add(this.tableBACKUP);
            // The last table added; after this line every table field is non-null and registered
            // in base.Tables.
            this.tableSEARCH_ONLINESEARCH = new SEARCH_ONLINESEARCHDataTable();
            base.Tables.Add(this.tableSEARCH_ONLINESEARCH);
        }
        
        /// <summary>
        /// Handler signature for the SEARCH table's typed row events. The argument carries the
        /// typed SEARCHRow and the DataRowAction that triggered the event.
        /// </summary>
        public delegate void SEARCHRowChangeEventHandler(object sender, SEARCHRowChangeEvent e);
        
        /// <summary>
        /// Handler signature used by EDITORRowDeleting, raised from EDITORDataTable.OnRowDeleting
        /// below.
        /// </summary>
        public delegate void EDITORRowChangeEventHandler(object sender, EDITORRowChangeEvent e);
        
        /// <summary>
        ///Represents the strongly named DataTable class (the other half of SEARCHDataTable).
        ///</summary>
        [Serializable()]
        public partial class SEARCHDataTable {
            /// <summary>
            /// Column fields for the SEARCH table. The matching ...Column properties return them as
            /// stored, so each is null until the table's initialization assigns it.
            /// </summary>
            private DataColumn columnWINPOSX;
            
            private DataColumn columnWINPOSY;
            
            private DataColumn columnWINWIDTH;
            
            /// <summary>
            /// PIN is kept like the window-geometry columns; the column property below exposes it
            /// for row indexing.
            /// </summary>
            private DataColumn columnPIN;
            
            /// <summary>
            /// The HOTKEY_ columns form one group (active flag, letter and three modifier flags),
            /// each exposed through its own column property.
            /// </summary>
            private DataColumn columnHOTKEY_ACTIVE;
            
            private DataColumn columnHOTKEY_LETTER;
            
            private DataColumn columnHOTKEY_CONTROL;
            
            private DataColumn columnHOTKEY_SHIFT;
            
            private DataColumn columnHOTKEY_ALT;
            
            private DataColumn columnCASESENSITIV;
            
            /// <summary>
            /// The PICWIN columns describe a second window's position, size and maximized state,
            /// separate from the WINPOS/WINWIDTH group above.
            /// </summary>
            private DataColumn columnPICWINPOSX;
            
            private DataColumn columnPICWINPOSY;
            
            private DataColumn columnPICWINWIDTH;
            
            private DataColumn columnPICWINHEIGHT;
            
            private DataColumn columnPICWINMAXIMIZE;
            
            private DataColumn columnSIMILARSIGNS;
            
            /// <summary>
            /// Typed row events for SEARCH. Handlers receive a SEARCHRowChangeEvent holding the row
            /// already cast to SEARCHRow, so they need no cast of their own.
            /// </summary>
            public event SEARCHRowChangeEventHandler SEARCHRowChanging;
            
            public event SEARCHRowChangeEventHandler SEARCHRowChanged;
            
            public event SEARCHRowChangeEventHandler SEARCHRowDeleting;
            
            public event SEARCHRowChangeEventHandler SEARCHRowDeleted;
            
            /// <summary>
            /// TableName is set before InitClass and before the table joins the dataset. The
            /// dataset's InitVars relies on this exact name ("SEARCH") to find the table again.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SEARCHDataTable() {
                this.TableName = "SEARCH";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Exposes the DataColumn object so callers can index a row as row[table.WINPOSXColumn]
            /// instead of by a name string, avoiding a by-name lookup.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WINPOSXColumn {
                get {
                    return this.columnWINPOSX;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WINPOSYColumn {
                get {
                    return this.columnWINPOSY;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WINWIDTHColumn {
                get {
                    return this.columnWINWIDTH;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PINColumn {
                get {
                    return this.columnPIN;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn HOTKEY_ACTIVEColumn {
                get {
                    return this.columnHOTKEY_ACTIVE;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn HOTKEY_LETTERColumn {
                get {
                    return this.columnHOTKEY_LETTER;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn HOTKEY_CONTROLColumn {
                get {
                    return this.columnHOTKEY_CONTROL;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn HOTKEY_SHIFTColumn {
                get {
                    return this.columnHOTKEY_SHIFT;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn HOTKEY_ALTColumn {
                get {
                    return this.columnHOTKEY_ALT;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CASESENSITIVColumn {
                get {
                    return this.columnCASESENSITIV;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PICWINPOSXColumn {
                get {
                    return this.columnPICWINPOSX;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PICWINPOSYColumn {
                get {
                    return this.columnPICWINPOSY;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PICWINWIDTHColumn {
                get {
                    return this.columnPICWINWIDTH;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PICWINHEIGHTColumn {
                get {
                    return this.columnPICWINHEIGHT;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PICWINMAXIMIZEColumn {
                get {
                    return this.columnPICWINMAXIMIZE;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SIMILARSIGNSColumn {
                get {
                    return this.columnSIMILARSIGNS;
                }
            }
            
            /// <summary>
            /// Counts every entry in Rows, including rows marked Deleted but not yet removed by
            /// AcceptChanges. Browsable(false) hides the property from property grids.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Rows[index] throws IndexOutOfRangeException outside 0..Count-1. The cast assumes
            /// every row in the table is a SEARCHRow, so a row of another class here would throw
            /// InvalidCastException.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SEARCHRow this[int index] {
                get {
                    return ((SEARCHRow)(this.Rows[index]));
                }
            }
            
        }
        
        /// <summary>
        ///The row removal and deleting event of the EDITOR table.
        ///</summary>
        public partial class EDITORDataTable {
            /// <summary>
            /// Deleting events fire before the row is marked deleted. Running base first lets the
            /// untyped RowDeleting handlers run before the typed EDITORRowDeleting handlers.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                // The null check means no EDITORRowChangeEvent object is created when nobody has
                // subscribed.
                if ((this.EDITORRowDeleting != null)) {
                    // e.Row is cast to EDITORRow, so the handler gets the typed row together with
                    // the action (Delete for this event).
                    this.EDITORRowDeleting(this, new EDITORRowChangeEvent(((EDITORRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove detaches the row at once, unlike DataRow.Delete, which only marks it and
            /// keeps it until AcceptChanges. A removed row therefore leaves no pending deletion for
            /// GetChanges to report. A row that does not belong to this table makes the call throw.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveEDITORRow(EDITORRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class TRAINERDataTable : DataTable, IEnumerable {
            /// <summary>
            /// Column fields of the TRAINER table. InitClass creates them in constructor order, and
            /// InitVars re-reads them by name after a clone.
            /// </summary>
            private DataColumn columnUSER;
            
            private DataColumn columnQUERRY_CASESENSITIV;
            
            private DataColumn columnQUERRY_MISTAKES;
            
            private DataColumn columnQUERRY_PASSES;
            
            private DataColumn columnQUERRY_DIRECTION;
            
            private DataColumn columnGLOSSAR_IN_QUERRY_TITLE;
            
            /// <summary>
            /// Sets TableName first, then builds the six columns inside BeginInit/EndInit, so a new
            /// TRAINERDataTable is usable on its own before it is added to a dataset.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TRAINERDataTable() {
                this.TableName = "TRAINER";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Returns the USER column; with its default "" a fresh row's USER is the empty string,
            /// not DBNull.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn USERColumn {
                get {
                    return this.columnUSER;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn QUERRY_CASESENSITIVColumn {
                get {
                    return this.columnQUERRY_CASESENSITIV;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn QUERRY_MISTAKESColumn {
                get {
                    return this.columnQUERRY_MISTAKES;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn QUERRY_PASSESColumn {
                get {
                    return this.columnQUERRY_PASSES;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn QUERRY_DIRECTIONColumn {
                get {
                    return this.columnQUERRY_DIRECTION;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn GLOSSAR_IN_QUERRY_TITLEColumn {
                get {
                    return this.columnGLOSSAR_IN_QUERRY_TITLE;
                }
            }
            
            /// <summary>
            /// Equals Rows.Count; deleted-but-unaccepted rows are still included.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Typed positional access. Because NewRowFromBuilder produces TRAINERRow objects, rows
            /// created through NewRow pass this cast.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TRAINERRow this[int index] {
                get {
                    return ((TRAINERRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// DataTable itself is not enumerable, so this IEnumerable implementation is what
            /// allows foreach directly over the table. The enumerator yields the rows as object,
            /// and foreach (TRAINERRow r in table) casts each one.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone copies the column schema into an instance obtained from CreateInstance.
            /// InitVars then points the column fields at the copy's columns, so the copy's typed
            /// rows do not read columns through stale references.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                TRAINERDataTable cln = ((TRAINERDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// base.Clone gets its new table through this method, so the copy is a TRAINERDataTable
            /// and the cast in Clone holds.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new TRAINERDataTable();
            }
            
            /// <summary>
            /// Looks each column up by name. A name that is absent in Columns leaves its field
            /// null, and typed accessors using it then fail when they index the row.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnUSER = base.Columns["USER"];
                this.columnQUERRY_CASESENSITIV = base.Columns["QUERRY_CASESENSITIV"];
                this.columnQUERRY_MISTAKES = base.Columns["QUERRY_MISTAKES"];
                this.columnQUERRY_PASSES = base.Columns["QUERRY_PASSES"];
                this.columnQUERRY_DIRECTION = base.Columns["QUERRY_DIRECTION"];
                this.columnGLOSSAR_IN_QUERRY_TITLE = base.Columns["GLOSSAR_IN_QUERRY_TITLE"];
            }
            
            /// <summary>
            /// Runs once from the constructor: it adds the six columns in a fixed order and then
            /// applies the null rules and defaults.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // In the DataColumn arguments, null means no computed expression, and
                // MappingType.Element writes the column as a child element, not an attribute, when
                // the table is saved as XML.
                this.columnUSER = new DataColumn("USER", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSER);
                this.columnQUERRY_CASESENSITIV = new DataColumn("QUERRY_CASESENSITIV", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnQUERRY_CASESENSITIV);
                this.columnQUERRY_MISTAKES = new DataColumn("QUERRY_MISTAKES", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnQUERRY_MISTAKES);
                // QUERRY_PASSES and QUERRY_DIRECTION are typed short, so their defaults below are
                // cast to short to match the column type.
                this.columnQUERRY_PASSES = new DataColumn("QUERRY_PASSES", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnQUERRY_PASSES);
                this.columnQUERRY_DIRECTION = new DataColumn("QUERRY_DIRECTION", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnQUERRY_DIRECTION);
                // GLOSSAR_IN_QUERRY_TITLE gets no null rule and no default, so new rows hold
                // DBNull there.
                this.columnGLOSSAR_IN_QUERRY_TITLE = new DataColumn("GLOSSAR_IN_QUERRY_TITLE", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnGLOSSAR_IN_QUERRY_TITLE);
                // AllowDBNull = false together with a default lets a row from NewRow pass the null
                // check without being filled in. Explicitly setting DBNull still violates the rule
                // once constraints are checked.
                this.columnUSER.AllowDBNull = false;
                this.columnUSER.DefaultValue = "";
                this.columnQUERRY_CASESENSITIV.AllowDBNull = false;
                this.columnQUERRY_CASESENSITIV.DefaultValue = false;
                this.columnQUERRY_MISTAKES.AllowDBNull = false;
                // QUERRY_MISTAKES is the one boolean in this table that defaults to true;
                // QUERRY_CASESENSITIV defaults to false.
                this.columnQUERRY_MISTAKES.DefaultValue = true;
                this.columnQUERRY_PASSES.AllowDBNull = false;
                this.columnQUERRY_PASSES.DefaultValue = ((short)(1));
                this.columnQUERRY_DIRECTION.AllowDBNull = false;
                this.columnQUERRY_DIRECTION.DefaultValue = ((short)(0));
            }
            
            /// <summary>
            /// NewRow fills the defaults but leaves the row detached; it joins the table only after
            /// Rows.Add. For example, a fresh row holds USER "", QUERRY_CASESENSITIV false,
            /// QUERRY_MISTAKES true, QUERRY_PASSES 1, QUERRY_DIRECTION 0 and DBNull in
            /// GLOSSAR_IN_QUERRY_TITLE.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TRAINERRow NewTRAINERRow() {
                return ((TRAINERRow)(this.NewRow()));
            }
            
            /// <summary>
            /// NewRow calls this override to build the row object, which is why the cast in
            /// NewTRAINERRow succeeds.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new TRAINERRow(builder);
            }
            
            /// <summary>
            /// The base class uses this type when it creates row arrays (for example from Select),
            /// so those arrays are typed as TRAINERRow[].
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(TRAINERRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class TRAINER_RESULTTEXTDataTable : DataTable, IEnumerable {
            /// <summary>
            /// TRAINER_RESULTTEXT has this one string column with no null rule and no default. New
            /// rows therefore hold DBNull in TEXT, which is why TRAINER_RESULTTEXTRow.TEXT guards
            /// its cast.
            /// </summary>
            private DataColumn columnTEXT;
            
            /// <summary>
            /// Typed counterparts of RowChanging, RowChanged, RowDeleting and RowDeleted. The four
            /// overrides at the end of this class raise them after the base events.
            /// </summary>
            public event TRAINER_RESULTTEXTRowChangeEventHandler TRAINER_RESULTTEXTRowChanging;
            
            public event TRAINER_RESULTTEXTRowChangeEventHandler TRAINER_RESULTTEXTRowChanged;
            
            public event TRAINER_RESULTTEXTRowChangeEventHandler TRAINER_RESULTTEXTRowDeleting;
            
            public event TRAINER_RESULTTEXTRowChangeEventHandler TRAINER_RESULTTEXTRowDeleted;
            
            /// <summary>
            /// The name "TRAINER_RESULTTEXT" must match the key that CONFIGURATION.InitVars uses to
            /// find this table.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TRAINER_RESULTTEXTDataTable() {
                this.TableName = "TRAINER_RESULTTEXT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn TEXTColumn {
                get {
                    return this.columnTEXT;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Index outside 0..Count-1 throws IndexOutOfRangeException from Rows.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TRAINER_RESULTTEXTRow this[int index] {
                get {
                    return ((TRAINER_RESULTTEXTRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Yields every entry of Rows as object, deleted-but-unaccepted rows included; read
            /// RowState before touching values of such rows.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Copies the schema through base.Clone and rebinds columnTEXT to the copy's column
            /// before returning.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                TRAINER_RESULTTEXTDataTable cln = ((TRAINER_RESULTTEXTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new TRAINER_RESULTTEXTDataTable();
            }
            
            /// <summary>
            /// Only one field to rebind. If no column named "TEXT" exists, the field becomes null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTEXT = base.Columns["TEXT"];
            }
            
            /// <summary>
            /// Adds TEXT without AllowDBNull or DefaultValue, unlike most columns in the other
            /// tables.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnTEXT = new DataColumn("TEXT", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTEXT);
            }
            
            /// <summary>
            /// A row from here is detached and its TEXT is DBNull. Reading TEXT throws until a
            /// value is set or the row is filled, so check IsTEXTNull first.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TRAINER_RESULTTEXTRow NewTRAINER_RESULTTEXTRow() {
                return ((TRAINER_RESULTTEXTRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new TRAINER_RESULTTEXTRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(TRAINER_RESULTTEXTRow);
            }
            
            /// <summary>
            /// Fires after a change has been applied. e.Action tells which kind, for example Add
            /// after Rows.Add, Change after EndEdit or Commit after AcceptChanges.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                // The base call runs first, so untyped RowChanged handlers always see the change
                // before the typed ones.
                base.OnRowChanged(e);
                // The typed event is raised only when it has subscribers; otherwise no argument
                // object is allocated.
                if ((this.TRAINER_RESULTTEXTRowChanged != null)) {
                    this.TRAINER_RESULTTEXTRowChanged(this, new TRAINER_RESULTTEXTRowChangeEvent(((TRAINER_RESULTTEXTRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires before a change is applied; handlers see the row with its proposed values and
            /// the pending action.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TRAINER_RESULTTEXTRowChanging != null)) {
                    this.TRAINER_RESULTTEXTRowChanging(this, new TRAINER_RESULTTEXTRowChangeEvent(((TRAINER_RESULTTEXTRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires after a row was marked deleted. Reading its current values then throws
            /// DeletedRowInaccessibleException, so handlers should use DataRowVersion.Original if
            /// they need the data.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TRAINER_RESULTTEXTRowDeleted != null)) {
                    this.TRAINER_RESULTTEXTRowDeleted(this, new TRAINER_RESULTTEXTRowChangeEvent(((TRAINER_RESULTTEXTRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires before the row is marked deleted, while its current values can still be read.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TRAINER_RESULTTEXTRowDeleting != null)) {
                    this.TRAINER_RESULTTEXTRowDeleting(this, new TRAINER_RESULTTEXTRowChangeEvent(((TRAINER_RESULTTEXTRow)(e.Row)), e.Action));
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class VIEWERDataTable : DataTable, IEnumerable {
            /// <summary>
            /// Column fields of VIEWER. They mirror the first six EXPORTOPTIONS columns plus
            /// FONTSIZE, but belong to a separate table.
            /// </summary>
            private DataColumn columnCHAPTERSORT;
            
            private DataColumn columnSORTORDER;
            
            private DataColumn columnSHOWSYNONYMS;
            
            private DataColumn columnSHOWCOMMENTS;
            
            private DataColumn columnEXCHANGELANGUAGES;
            
            private DataColumn columnSHOWPICS;
            
            private DataColumn columnFONTSIZE;
            
            /// <summary>
            /// Typed row events for VIEWER, raised from the override methods at the end of this
            /// class with a VIEWERRowChangeEvent.
            /// </summary>
            public event VIEWERRowChangeEventHandler VIEWERRowChanging;
            
            public event VIEWERRowChangeEventHandler VIEWERRowChanged;
            
            public event VIEWERRowChangeEventHandler VIEWERRowDeleting;
            
            public event VIEWERRowChangeEventHandler VIEWERRowDeleted;
            
            /// <summary>
            /// Names the table "VIEWER" before building its seven columns inside BeginInit/EndInit.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VIEWERDataTable() {
                this.TableName = "VIEWER";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CHAPTERSORTColumn {
                get {
                    return this.columnCHAPTERSORT;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SORTORDERColumn {
                get {
                    return this.columnSORTORDER;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SHOWSYNONYMSColumn {
                get {
                    return this.columnSHOWSYNONYMS;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SHOWCOMMENTSColumn {
                get {
                    return this.columnSHOWCOMMENTS;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn EXCHANGELANGUAGESColumn {
                get {
                    return this.columnEXCHANGELANGUAGES;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SHOWPICSColumn {
                get {
                    return this.columnSHOWPICS;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn FONTSIZEColumn {
                get {
                    return this.columnFONTSIZE;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casting works for rows created through NewVIEWERRow or NewRow, since
            /// NewRowFromBuilder returns VIEWERRow.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VIEWERRow this[int index] {
                get {
                    return ((VIEWERRow)(this.Rows[index]));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Schema-only copy; InitVars must run on it before any typed VIEWERRow accessor uses
            /// the copy's columns.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                VIEWERDataTable cln = ((VIEWERDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new VIEWERDataTable();
            }
            
            /// <summary>
            /// Re-reads all seven column fields by name; the names must stay in step with the
            /// strings used in InitClass.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCHAPTERSORT = base.Columns["CHAPTERSORT"];
                this.columnSORTORDER = base.Columns["SORTORDER"];
                this.columnSHOWSYNONYMS = base.Columns["SHOWSYNONYMS"];
                this.columnSHOWCOMMENTS = base.Columns["SHOWCOMMENTS"];
                this.columnEXCHANGELANGUAGES = base.Columns["EXCHANGELANGUAGES"];
                this.columnSHOWPICS = base.Columns["SHOWPICS"];
                this.columnFONTSIZE = base.Columns["FONTSIZE"];
            }
            
            /// <summary>
            /// Six columns get AllowDBNull = false with defaults; FONTSIZE gets neither. For
            /// example, a fresh row holds CHAPTERSORT true, SORTORDER 0, SHOWSYNONYMS true,
            /// SHOWCOMMENTS true, EXCHANGELANGUAGES false, SHOWPICS true and DBNull in FONTSIZE.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCHAPTERSORT = new DataColumn("CHAPTERSORT", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHAPTERSORT);
                this.columnSORTORDER = new DataColumn("SORTORDER", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSORTORDER);
                this.columnSHOWSYNONYMS = new DataColumn("SHOWSYNONYMS", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHOWSYNONYMS);
                this.columnSHOWCOMMENTS = new DataColumn("SHOWCOMMENTS", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHOWCOMMENTS);
                this.columnEXCHANGELANGUAGES = new DataColumn("EXCHANGELANGUAGES", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXCHANGELANGUAGES);
                this.columnSHOWPICS = new DataColumn("SHOWPICS", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHOWPICS);
                // FONTSIZE is a short with no default, so code reading it has to handle DBNull.
                this.columnFONTSIZE = new DataColumn("FONTSIZE", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFONTSIZE);
                // The null rules come after all Columns.Add calls, so every column already exists
                // when its constraints are set.
                this.columnCHAPTERSORT.AllowDBNull = false;
                this.columnCHAPTERSORT.DefaultValue = true;
                this.columnSORTORDER.AllowDBNull = false;
                this.columnSORTORDER.DefaultValue = ((short)(0));
                this.columnSHOWSYNONYMS.AllowDBNull = false;
                this.columnSHOWSYNONYMS.DefaultValue = true;
                this.columnSHOWCOMMENTS.AllowDBNull = false;
                this.columnSHOWCOMMENTS.DefaultValue = true;
                this.columnEXCHANGELANGUAGES.AllowDBNull = false;
                // EXCHANGELANGUAGES is the only boolean in this table that defaults to false.
                this.columnEXCHANGELANGUAGES.DefaultValue = false;
                this.columnSHOWPICS.AllowDBNull = false;
                this.columnSHOWPICS.DefaultValue = true;
            }
            
            /// <summary>
            /// Returns a detached row filled with the defaults above; call Rows.Add to store it.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VIEWERRow NewVIEWERRow() {
                return ((VIEWERRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new VIEWERRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(VIEWERRow);
            }
            
            /// <summary>
            /// Base first, then the typed VIEWERRowChanged with the same row cast to VIEWERRow and
            /// the same action.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.VIEWERRowChanged != null)) {
                    this.VIEWERRowChanged(this, new VIEWERRowChangeEvent(((VIEWERRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a VIEWER row change is applied, after the untyped RowChanging
            /// handlers.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.VIEWERRowChanging != null)) {
                    this.VIEWERRowChanging(this, new VIEWERRowChangeEvent(((VIEWERRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a VIEWER row is marked deleted. Current values are inaccessible at that
            /// point; the Original version may still be read.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.VIEWERRowDeleted != null)) {
                    this.VIEWERRowDeleted(this, new VIEWERRowChangeEvent(((VIEWERRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a VIEWER row is marked deleted, while the row still holds its current
            /// values.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.VIEWERRowDeleting != null)) {
                    this.VIEWERRowDeleting(this, new VIEWERRowChangeEvent(((VIEWERRow)(e.Row)), e.Action));
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class LANGUAGESDataTable : DataTable, IEnumerable {
            /// <summary>
            /// ID is an int column with no null rule or default. New rows hold DBNull in it, and
            /// LANGUAGESRow.ID throws StrongTypingException until a value is assigned.
            /// </summary>
            private DataColumn columnID;
            
            private DataColumn columnNAME;
            
            /// <summary>
            /// NUMBER is typed string, not numeric; it has no null rule, so it may hold DBNull.
            /// </summary>
            private DataColumn columnNUMBER;
            
            private DataColumn columnIMAGE;
            
            private DataColumn columnAUTOCHANGE_INPUTLANGUAGE;
            
            /// <summary>
            /// DISABLED has no null rule, so a fresh row holds DBNull, not false.
            /// </summary>
            private DataColumn columnDISABLED;
            
            /// <summary>
            /// Names the table "LANGUAGES", the key under which CONFIGURATION.InitVars finds it.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LANGUAGESDataTable() {
                this.TableName = "LANGUAGES";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn NUMBERColumn {
                get {
                    return this.columnNUMBER;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn IMAGEColumn {
                get {
                    return this.columnIMAGE;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn AUTOCHANGE_INPUTLANGUAGEColumn {
                get {
                    return this.columnAUTOCHANGE_INPUTLANGUAGE;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DISABLEDColumn {
                get {
                    return this.columnDISABLED;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LANGUAGESRow this[int index] {
                get {
                    return ((LANGUAGESRow)(this.Rows[index]));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                LANGUAGESDataTable cln = ((LANGUAGESDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new LANGUAGESDataTable();
            }
            
            /// <summary>
            /// Rebinds the six column fields by name after a clone; missing names leave null
            /// fields.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnNAME = base.Columns["NAME"];
                this.columnNUMBER = base.Columns["NUMBER"];
                this.columnIMAGE = base.Columns["IMAGE"];
                this.columnAUTOCHANGE_INPUTLANGUAGE = base.Columns["AUTOCHANGE_INPUTLANGUAGE"];
                this.columnDISABLED = base.Columns["DISABLED"];
            }
            
            /// <summary>
            /// Only NAME, IMAGE and AUTOCHANGE_INPUTLANGUAGE receive null rules. ID, NUMBER and
            /// DISABLED stay nullable.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // ID is added first, so a row's ItemArray begins with the ID value.
                this.columnID = new DataColumn("ID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnNAME = new DataColumn("NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnNUMBER = new DataColumn("NUMBER", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUMBER);
                this.columnIMAGE = new DataColumn("IMAGE", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIMAGE);
                this.columnAUTOCHANGE_INPUTLANGUAGE = new DataColumn("AUTOCHANGE_INPUTLANGUAGE", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAUTOCHANGE_INPUTLANGUAGE);
                this.columnDISABLED = new DataColumn("DISABLED", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISABLED);
                // NAME and IMAGE default to the empty string, so a fresh row satisfies their
                // non-null rules.
                this.columnNAME.AllowDBNull = false;
                this.columnNAME.DefaultValue = "";
                this.columnIMAGE.AllowDBNull = false;
                this.columnIMAGE.DefaultValue = "";
                // AUTOCHANGE_INPUTLANGUAGE is required and starts false.
                this.columnAUTOCHANGE_INPUTLANGUAGE.AllowDBNull = false;
                this.columnAUTOCHANGE_INPUTLANGUAGE.DefaultValue = false;
            }
            
            /// <summary>
            /// For example, a fresh row holds ID DBNull, NAME "", NUMBER DBNull, IMAGE "",
            /// AUTOCHANGE_INPUTLANGUAGE false and DISABLED DBNull; it is detached until Rows.Add.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LANGUAGESRow NewLANGUAGESRow() {
                return ((LANGUAGESRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new LANGUAGESRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(LANGUAGESRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class UPDATEDataTable : DataTable, IEnumerable {
            /// <summary>
            /// AUTOUPDATE is a required boolean that defaults to true.
            /// </summary>
            private DataColumn columnAUTOUPDATE;
            
            /// <summary>
            /// LASTUPDATEDATETIME is a DateTime column without a null rule, so it holds DBNull
            /// until a time is stored.
            /// </summary>
            private DataColumn columnLASTUPDATEDATETIME;
            
            /// <summary>
            /// Typed UPDATE row events, raised by the four overrides at the end of this class.
            /// </summary>
            public event UPDATERowChangeEventHandler UPDATERowChanging;
            
            public event UPDATERowChangeEventHandler UPDATERowChanged;
            
            public event UPDATERowChangeEventHandler UPDATERowDeleting;
            
            public event UPDATERowChangeEventHandler UPDATERowDeleted;
            
            /// <summary>
            /// Names the table "UPDATE" and builds its two columns inside BeginInit/EndInit.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UPDATEDataTable() {
                this.TableName = "UPDATE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn AUTOUPDATEColumn {
                get {
                    return this.columnAUTOUPDATE;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LASTUPDATEDATETIMEColumn {
                get {
                    return this.columnLASTUPDATEDATETIME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UPDATERow this[int index] {
                get {
                    return ((UPDATERow)(this.Rows[index]));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                UPDATEDataTable cln = ((UPDATEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new UPDATEDataTable();
            }
            
            /// <summary>
            /// Re-reads both column fields by name after a clone.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAUTOUPDATE = base.Columns["AUTOUPDATE"];
                this.columnLASTUPDATEDATETIME = base.Columns["LASTUPDATEDATETIME"];
            }
            
            /// <summary>
            /// Adds the two columns, then constrains only AUTOUPDATE.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnAUTOUPDATE = new DataColumn("AUTOUPDATE", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAUTOUPDATE);
                // typeof(System.DateTime) makes the column reject values that cannot be converted
                // to DateTime.
                this.columnLASTUPDATEDATETIME = new DataColumn("LASTUPDATEDATETIME", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLASTUPDATEDATETIME);
                // A fresh row holds AUTOUPDATE true and LASTUPDATEDATETIME DBNull.
                this.columnAUTOUPDATE.AllowDBNull = false;
                this.columnAUTOUPDATE.DefaultValue = true;
            }
            
            /// <summary>
            /// Returns a detached UPDATERow with the defaults filled in.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UPDATERow NewUPDATERow() {
                return ((UPDATERow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new UPDATERow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(UPDATERow);
            }
            
            /// <summary>
            /// After the base RowChanged handlers, typed handlers get the row as UPDATERow with the
            /// action.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.UPDATERowChanged != null)) {
                    this.UPDATERowChanged(this, new UPDATERowChangeEvent(((UPDATERow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before an UPDATE row change is applied, after the untyped RowChanging
            /// handlers.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.UPDATERowChanging != null)) {
                    this.UPDATERowChanging(this, new UPDATERowChangeEvent(((UPDATERow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after an UPDATE row is marked deleted; only the Original version of its
            /// values remains readable.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.UPDATERowDeleted != null)) {
                    this.UPDATERowDeleted(this, new UPDATERowChangeEvent(((UPDATERow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before an UPDATE row is marked deleted, while its current values can still be
            /// read.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.UPDATERowDeleting != null)) {
                    this.UPDATERowDeleting(this, new UPDATERowChangeEvent(((UPDATERow)(e.Row)), e.Action));
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class SYMBOLSDataTable : DataTable, IEnumerable {
            /// <summary>
            /// SYMBOL has no null rule, so a new row holds DBNull there. The shortcut columns and
            /// LANGUAGE are required.
            /// </summary>
            private DataColumn columnSYMBOL;
            
            private DataColumn columnSHORTCUT_LETTER;
            
            private DataColumn columnSHORTCUT_SHIFT;
            
            private DataColumn columnSHORTCUT_ALT;
            
            /// <summary>
            /// LANGUAGE defaults to the literal "Alle Sprachen", not to an empty string.
            /// </summary>
            private DataColumn columnLANGUAGE;
            
            private DataColumn columnDISABLED;
            
            /// <summary>
            /// Names the table "SYMBOLS" before InitClass builds its six columns.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SYMBOLSDataTable() {
                this.TableName = "SYMBOLS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SYMBOLColumn {
                get {
                    return this.columnSYMBOL;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SHORTCUT_LETTERColumn {
                get {
                    return this.columnSHORTCUT_LETTER;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SHORTCUT_SHIFTColumn {
                get {
                    return this.columnSHORTCUT_SHIFT;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SHORTCUT_ALTColumn {
                get {
                    return this.columnSHORTCUT_ALT;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LANGUAGEColumn {
                get {
                    return this.columnLANGUAGE;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DISABLEDColumn {
                get {
                    return this.columnDISABLED;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SYMBOLSRow this[int index] {
                get {
                    return ((SYMBOLSRow)(this.Rows[index]));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                SYMBOLSDataTable cln = ((SYMBOLSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new SYMBOLSDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnSYMBOL = base.Columns["SYMBOL"];
                this.columnSHORTCUT_LETTER = base.Columns["SHORTCUT_LETTER"];
                this.columnSHORTCUT_SHIFT = base.Columns["SHORTCUT_SHIFT"];
                this.columnSHORTCUT_ALT = base.Columns["SHORTCUT_ALT"];
                this.columnLANGUAGE = base.Columns["LANGUAGE"];
                this.columnDISABLED = base.Columns["DISABLED"];
            }
            
            /// <summary>
            /// Creates six columns. SYMBOL and DISABLED stay nullable; the other four get non-null
            /// rules with defaults.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Adding order SYMBOL, SHORTCUT_LETTER, SHORTCUT_SHIFT, SHORTCUT_ALT, LANGUAGE,
                // DISABLED is also the ItemArray order of every SYMBOLS row.
                this.columnSYMBOL = new DataColumn("SYMBOL", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSYMBOL);
                this.columnSHORTCUT_LETTER = new DataColumn("SHORTCUT_LETTER", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHORTCUT_LETTER);
                this.columnSHORTCUT_SHIFT = new DataColumn("SHORTCUT_SHIFT", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHORTCUT_SHIFT);
                this.columnSHORTCUT_ALT = new DataColumn("SHORTCUT_ALT", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHORTCUT_ALT);
                this.columnLANGUAGE = new DataColumn("LANGUAGE", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLANGUAGE);
                // DISABLED has no null rule here, unlike SHORTCUT_SHIFT and SHORTCUT_ALT, so a
                // fresh row holds DBNull in it.
                this.columnDISABLED = new DataColumn("DISABLED", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISABLED);
                this.columnSHORTCUT_LETTER.AllowDBNull = false;
                this.columnSHORTCUT_LETTER.DefaultValue = "";
                this.columnSHORTCUT_SHIFT.AllowDBNull = false;
                this.columnSHORTCUT_SHIFT.DefaultValue = false;
                this.columnSHORTCUT_ALT.AllowDBNull = false;
                this.columnSHORTCUT_ALT.DefaultValue = false;
                // LANGUAGE must hold a string; a fresh row gets the literal below.
                this.columnLANGUAGE.AllowDBNull = false;
                this.columnLANGUAGE.DefaultValue = "Alle Sprachen";
            }
            
            /// <summary>
            /// For example, a fresh row holds SYMBOL DBNull, SHORTCUT_LETTER "", SHORTCUT_SHIFT
            /// false, SHORTCUT_ALT false, LANGUAGE "Alle Sprachen" and DISABLED DBNull.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SYMBOLSRow NewSYMBOLSRow() {
                return ((SYMBOLSRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new SYMBOLSRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(SYMBOLSRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class AUTOCORRECTIONLISTDataTable : DataTable, IEnumerable {
            /// <summary>
            /// Column fields of AUTOCORRECTIONLIST. Only LANGUAGE is constrained, so ORIGINAL,
            /// CORRECTED and DISABLED may all be DBNull.
            /// </summary>
            private DataColumn columnORIGINAL;
            
            private DataColumn columnCORRECTED;
            
            /// <summary>
            /// LANGUAGE shares the "Alle Sprachen" default with the SYMBOLS table's LANGUAGE
            /// column.
            /// </summary>
            private DataColumn columnLANGUAGE;
            
            private DataColumn columnDISABLED;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AUTOCORRECTIONLISTDataTable() {
                this.TableName = "AUTOCORRECTIONLIST";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ORIGINALColumn {
                get {
                    return this.columnORIGINAL;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CORRECTEDColumn {
                get {
                    return this.columnCORRECTED;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LANGUAGEColumn {
                get {
                    return this.columnLANGUAGE;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DISABLEDColumn {
                get {
                    return this.columnDISABLED;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AUTOCORRECTIONLISTRow this[int index] {
                get {
                    return ((AUTOCORRECTIONLISTRow)(this.Rows[index]));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                AUTOCORRECTIONLISTDataTable cln = ((AUTOCORRECTIONLISTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new AUTOCORRECTIONLISTDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnORIGINAL = base.Columns["ORIGINAL"];
                this.columnCORRECTED = base.Columns["CORRECTED"];
                this.columnLANGUAGE = base.Columns["LANGUAGE"];
                this.columnDISABLED = base.Columns["DISABLED"];
            }
            
            /// <summary>
            /// Adds the four columns, then sets a rule only on LANGUAGE.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnORIGINAL = new DataColumn("ORIGINAL", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnORIGINAL);
                this.columnCORRECTED = new DataColumn("CORRECTED", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCORRECTED);
                this.columnLANGUAGE = new DataColumn("LANGUAGE", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLANGUAGE);
                this.columnDISABLED = new DataColumn("DISABLED", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISABLED);
                // With constraints enforced, a row whose LANGUAGE is DBNull cannot be added; a
                // fresh row passes through the default.
                this.columnLANGUAGE.AllowDBNull = false;
                this.columnLANGUAGE.DefaultValue = "Alle Sprachen";
            }
            
            /// <summary>
            /// A fresh row holds ORIGINAL, CORRECTED and DISABLED as DBNull and LANGUAGE "Alle
            /// Sprachen"; it is detached until Rows.Add.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AUTOCORRECTIONLISTRow NewAUTOCORRECTIONLISTRow() {
                return ((AUTOCORRECTIONLISTRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new AUTOCORRECTIONLISTRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(AUTOCORRECTIONLISTRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class AUTOCORRECTIONDataTable : DataTable, IEnumerable {
            /// <summary>
            /// ENABLED and DELETESTUPIDSPACES are both required booleans that default to true.
            /// </summary>
            private DataColumn columnENABLED;
            
            private DataColumn columnDELETESTUPIDSPACES;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AUTOCORRECTIONDataTable() {
                this.TableName = "AUTOCORRECTION";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ENABLEDColumn {
                get {
                    return this.columnENABLED;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DELETESTUPIDSPACESColumn {
                get {
                    return this.columnDELETESTUPIDSPACES;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AUTOCORRECTIONRow this[int index] {
                get {
                    return ((AUTOCORRECTIONRow)(this.Rows[index]));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                AUTOCORRECTIONDataTable cln = ((AUTOCORRECTIONDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new AUTOCORRECTIONDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnENABLED = base.Columns["ENABLED"];
                this.columnDELETESTUPIDSPACES = base.Columns["DELETESTUPIDSPACES"];
            }
            
            /// <summary>
            /// Creates the two boolean columns and makes both non-null with true as the default.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnENABLED = new DataColumn("ENABLED", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnENABLED);
                this.columnDELETESTUPIDSPACES = new DataColumn("DELETESTUPIDSPACES", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDELETESTUPIDSPACES);
                // A fresh row therefore holds ENABLED true and DELETESTUPIDSPACES true without any
                // assignment.
                this.columnENABLED.AllowDBNull = false;
                this.columnENABLED.DefaultValue = true;
                this.columnDELETESTUPIDSPACES.AllowDBNull = false;
                this.columnDELETESTUPIDSPACES.DefaultValue = true;
            }
            
            /// <summary>
            /// Returns a detached AUTOCORRECTIONRow with both flags true.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AUTOCORRECTIONRow NewAUTOCORRECTIONRow() {
                return ((AUTOCORRECTIONRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new AUTOCORRECTIONRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(AUTOCORRECTIONRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class EXPORTOPTIONSDataTable : DataTable, IEnumerable {
            /// <summary>
            /// The first six column fields share names and defaults with VIEWER. The CSV columns
            /// and FONTSIZE follow.
            /// </summary>
            private DataColumn columnCHAPTERSORT;
            
            private DataColumn columnSORTORDER;
            
            private DataColumn columnSHOWSYNONYMS;
            
            private DataColumn columnSHOWCOMMENTS;
            
            private DataColumn columnEXCHANGELANGUAGES;
            
            private DataColumn columnSHOWPICS;
            
            /// <summary>
            /// The four CSV_ columns (two shorts, two strings) are all required, with the defaults
            /// set in InitClass.
            /// </summary>
            private DataColumn columnCSV_CHAPTERFORMAT;
            
            private DataColumn columnCSV_COMPATIBILITY;
            
            /// <summary>
            /// CSV_FIELDSEPERATOR and CSV_TEXTSEPERATOR are strings, so a separator can be longer
            /// than one character.
            /// </summary>
            private DataColumn columnCSV_FIELDSEPERATOR;
            
            private DataColumn columnCSV_TEXTSEPERATOR;
            
            private DataColumn columnFONTSIZE;
            
            /// <summary>
            /// Names the table "EXPORTOPTIONS" and builds its eleven columns inside
            /// BeginInit/EndInit.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXPORTOPTIONSDataTable() {
                this.TableName = "EXPORTOPTIONS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CHAPTERSORTColumn {
                get {
                    return this.columnCHAPTERSORT;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SORTORDERColumn {
                get {
                    return this.columnSORTORDER;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SHOWSYNONYMSColumn {
                get {
                    return this.columnSHOWSYNONYMS;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SHOWCOMMENTSColumn {
                get {
                    return this.columnSHOWCOMMENTS;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn EXCHANGELANGUAGESColumn {
                get {
                    return this.columnEXCHANGELANGUAGES;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SHOWPICSColumn {
                get {
                    return this.columnSHOWPICS;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CSV_CHAPTERFORMATColumn {
                get {
                    return this.columnCSV_CHAPTERFORMAT;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CSV_COMPATIBILITYColumn {
                get {
                    return this.columnCSV_COMPATIBILITY;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CSV_FIELDSEPERATORColumn {
                get {
                    return this.columnCSV_FIELDSEPERATOR;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CSV_TEXTSEPERATORColumn {
                get {
                    return this.columnCSV_TEXTSEPERATOR;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn FONTSIZEColumn {
                get {
                    return this.columnFONTSIZE;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXPORTOPTIONSRow this[int index] {
                get {
                    return ((EXPORTOPTIONSRow)(this.Rows[index]));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                EXPORTOPTIONSDataTable cln = ((EXPORTOPTIONSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new EXPORTOPTIONSDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCHAPTERSORT = base.Columns["CHAPTERSORT"];
                this.columnSORTORDER = base.Columns["SORTORDER"];
                this.columnSHOWSYNONYMS = base.Columns["SHOWSYNONYMS"];
                this.columnSHOWCOMMENTS = base.Columns["SHOWCOMMENTS"];
                this.columnEXCHANGELANGUAGES = base.Columns["EXCHANGELANGUAGES"];
                this.columnSHOWPICS = base.Columns["SHOWPICS"];
                this.columnCSV_CHAPTERFORMAT = base.Columns["CSV_CHAPTERFORMAT"];
                this.columnCSV_COMPATIBILITY = base.Columns["CSV_COMPATIBILITY"];
                this.columnCSV_FIELDSEPERATOR = base.Columns["CSV_FIELDSEPERATOR"];
                this.columnCSV_TEXTSEPERATOR = base.Columns["CSV_TEXTSEPERATOR"];
                this.columnFONTSIZE = base.Columns["FONTSIZE"];
            }
            
            /// <summary>
            /// Ten of the eleven columns get AllowDBNull = false with a default; FONTSIZE is left
            /// nullable as in VIEWER.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCHAPTERSORT = new DataColumn("CHAPTERSORT", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHAPTERSORT);
                this.columnSORTORDER = new DataColumn("SORTORDER", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSORTORDER);
                this.columnSHOWSYNONYMS = new DataColumn("SHOWSYNONYMS", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHOWSYNONYMS);
                this.columnSHOWCOMMENTS = new DataColumn("SHOWCOMMENTS", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHOWCOMMENTS);
                this.columnEXCHANGELANGUAGES = new DataColumn("EXCHANGELANGUAGES", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXCHANGELANGUAGES);
                this.columnSHOWPICS = new DataColumn("SHOWPICS", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHOWPICS);
                // CSV_CHAPTERFORMAT and CSV_COMPATIBILITY are shorts, so their defaults below are
                // cast to short.
                this.columnCSV_CHAPTERFORMAT = new DataColumn("CSV_CHAPTERFORMAT", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCSV_CHAPTERFORMAT);
                this.columnCSV_COMPATIBILITY = new DataColumn("CSV_COMPATIBILITY", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCSV_COMPATIBILITY);
                this.columnCSV_FIELDSEPERATOR = new DataColumn("CSV_FIELDSEPERATOR", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCSV_FIELDSEPERATOR);
                this.columnCSV_TEXTSEPERATOR = new DataColumn("CSV_TEXTSEPERATOR", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCSV_TEXTSEPERATOR);
                // FONTSIZE is added last, so it is the final entry of each row's ItemArray.
                this.columnFONTSIZE = new DataColumn("FONTSIZE", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFONTSIZE);
                this.columnCHAPTERSORT.AllowDBNull = false;
                this.columnCHAPTERSORT.DefaultValue = true;
                this.columnSORTORDER.AllowDBNull = false;
                this.columnSORTORDER.DefaultValue = ((short)(0));
                this.columnSHOWSYNONYMS.AllowDBNull = false;
                this.columnSHOWSYNONYMS.DefaultValue = true;
                this.columnSHOWCOMMENTS.AllowDBNull = false;
                this.columnSHOWCOMMENTS.DefaultValue = true;
                this.columnEXCHANGELANGUAGES.AllowDBNull = false;
                this.columnEXCHANGELANGUAGES.DefaultValue = false;
                this.columnSHOWPICS.AllowDBNull = false;
                this.columnSHOWPICS.DefaultValue = true;
                // The CSV numeric options both start at 0.
                this.columnCSV_CHAPTERFORMAT.AllowDBNull = false;
                this.columnCSV_CHAPTERFORMAT.DefaultValue = ((short)(0));
                this.columnCSV_COMPATIBILITY.AllowDBNull = false;
                this.columnCSV_COMPATIBILITY.DefaultValue = ((short)(0));
                // The field separator defaults to a semicolon.
                this.columnCSV_FIELDSEPERATOR.AllowDBNull = false;
                this.columnCSV_FIELDSEPERATOR.DefaultValue = ";";
                // The text separator defaults to a single double-quote character, written as an
                // escaped quote in the literal.
                this.columnCSV_TEXTSEPERATOR.AllowDBNull = false;
                this.columnCSV_TEXTSEPERATOR.DefaultValue = "\"";
            }
            
            /// <summary>
            /// For example, a fresh row holds CHAPTERSORT true, SORTORDER 0, SHOWSYNONYMS true,
            /// SHOWCOMMENTS true, EXCHANGELANGUAGES false, SHOWPICS true, CSV_CHAPTERFORMAT 0,
            /// CSV_COMPATIBILITY 0, separators ";" and the double quote, and FONTSIZE DBNull.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXPORTOPTIONSRow NewEXPORTOPTIONSRow() {
                return ((EXPORTOPTIONSRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new EXPORTOPTIONSRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(EXPORTOPTIONSRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class BACKUPDataTable : DataTable, IEnumerable {
            /// <summary>
            /// PATH, TIME and MAXBACKUPS are all required, which is what lets BACKUPRow's getters
            /// cast without a null check.
            /// </summary>
            private DataColumn columnPATH;
            
            private DataColumn columnTIME;
            
            private DataColumn columnMAXBACKUPS;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BACKUPDataTable() {
                this.TableName = "BACKUP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PATHColumn {
                get {
                    return this.columnPATH;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn TIMEColumn {
                get {
                    return this.columnTIME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn MAXBACKUPSColumn {
                get {
                    return this.columnMAXBACKUPS;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BACKUPRow this[int index] {
                get {
                    return ((BACKUPRow)(this.Rows[index]));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                BACKUPDataTable cln = ((BACKUPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new BACKUPDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPATH = base.Columns["PATH"];
                this.columnTIME = base.Columns["TIME"];
                this.columnMAXBACKUPS = base.Columns["MAXBACKUPS"];
            }
            
            /// <summary>
            /// Creates the three columns and gives each a non-null rule and a default.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPATH = new DataColumn("PATH", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPATH);
                this.columnTIME = new DataColumn("TIME", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTIME);
                this.columnMAXBACKUPS = new DataColumn("MAXBACKUPS", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAXBACKUPS);
                // PATH defaults to the empty string; TIME and MAXBACKUPS default to 0 as shorts.
                this.columnPATH.AllowDBNull = false;
                this.columnPATH.DefaultValue = "";
                this.columnTIME.AllowDBNull = false;
                this.columnTIME.DefaultValue = ((short)(0));
                this.columnMAXBACKUPS.AllowDBNull = false;
                this.columnMAXBACKUPS.DefaultValue = ((short)(0));
            }
            
            /// <summary>
            /// A fresh row holds PATH "", TIME 0 and MAXBACKUPS 0; it is detached until Rows.Add.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BACKUPRow NewBACKUPRow() {
                return ((BACKUPRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new BACKUPRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(BACKUPRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class SEARCH_ONLINESEARCHDataTable : DataTable, IEnumerable {
            /// <summary>
            /// All three columns are required strings defaulting to "", so the typed getters of
            /// SEARCH_ONLINESEARCHRow find a string in each.
            /// </summary>
            private DataColumn columnLANGUAGE1;
            
            private DataColumn columnLANGUAGE2;
            
            private DataColumn columnURL;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SEARCH_ONLINESEARCHDataTable() {
                this.TableName = "SEARCH_ONLINESEARCH";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LANGUAGE1Column {
                get {
                    return this.columnLANGUAGE1;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LANGUAGE2Column {
                get {
                    return this.columnLANGUAGE2;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn URLColumn {
                get {
                    return this.columnURL;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SEARCH_ONLINESEARCHRow this[int index] {
                get {
                    return ((SEARCH_ONLINESEARCHRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Creates, fills and adds a row in one call and returns the attached row. Rows.Add
            /// raises the row events with DataRowAction.Add and throws if a constraint is violated.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SEARCH_ONLINESEARCHRow AddSEARCH_ONLINESEARCHRow(string LANGUAGE1, string LANGUAGE2, string URL) {
                // NewRow first applies the column defaults, then the values below overwrite them.
                SEARCH_ONLINESEARCHRow rowSEARCH_ONLINESEARCHRow = ((SEARCH_ONLINESEARCHRow)(this.NewRow()));
                // ItemArray assigns by position, so the argument order must match the column order
                // in InitClass. For example, AddSEARCH_ONLINESEARCHRow("A", "B", "C") stores
                // LANGUAGE1 "A", LANGUAGE2 "B" and URL "C"; reordering the columns would shift
                // those values silently.
                rowSEARCH_ONLINESEARCHRow.ItemArray = new object[] {
                        LANGUAGE1,
                        LANGUAGE2,
                        URL};
                // Attaching the row here is what makes it count in Rows and show up in enumeration
                // and Count.
                this.Rows.Add(rowSEARCH_ONLINESEARCHRow);
                return rowSEARCH_ONLINESEARCHRow;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                SEARCH_ONLINESEARCHDataTable cln = ((SEARCH_ONLINESEARCHDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new SEARCH_ONLINESEARCHDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnLANGUAGE1 = base.Columns["LANGUAGE1"];
                this.columnLANGUAGE2 = base.Columns["LANGUAGE2"];
                this.columnURL = base.Columns["URL"];
            }
            
            /// <summary>
            /// Adds LANGUAGE1, LANGUAGE2 and URL in that order, which is the order
            /// AddSEARCH_ONLINESEARCHRow's ItemArray relies on.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnLANGUAGE1 = new DataColumn("LANGUAGE1", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLANGUAGE1);
                this.columnLANGUAGE2 = new DataColumn("LANGUAGE2", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLANGUAGE2);
                this.columnURL = new DataColumn("URL", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnURL);
                // Every column rejects DBNull and defaults to "", so a row built by
                // NewSEARCH_ONLINESEARCHRow is valid even before it is filled.
                this.columnLANGUAGE1.AllowDBNull = false;
                this.columnLANGUAGE1.DefaultValue = "";
                this.columnLANGUAGE2.AllowDBNull = false;
                this.columnLANGUAGE2.DefaultValue = "";
                this.columnURL.AllowDBNull = false;
                this.columnURL.DefaultValue = "";
            }
            
            /// <summary>
            /// Returns a detached row with three empty strings; use AddSEARCH_ONLINESEARCHRow
            /// instead to create and attach in one step.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SEARCH_ONLINESEARCHRow NewSEARCH_ONLINESEARCHRow() {
                return ((SEARCH_ONLINESEARCHRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new SEARCH_ONLINESEARCHRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(SEARCH_ONLINESEARCHRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class TRAINER_RESULTTEXTRow : DataRow {
            /// <summary>
            /// The owning table, cast once in the constructor so each accessor can reach TEXTColumn
            /// without casting again.
            /// </summary>
            private TRAINER_RESULTTEXTDataTable tableTRAINER_RESULTTEXT;
            
            /// <summary>
            /// base(rb) attaches the row to its table before the body runs, so this.Table is
            /// already set when the cast happens.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TRAINER_RESULTTEXTRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableTRAINER_RESULTTEXT = ((TRAINER_RESULTTEXTDataTable)(this.Table));
            }
            
            /// <summary>
            /// TEXT may be DBNull because its column has no null rule.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TEXT {
                get {
                    // Casting DBNull to string throws InvalidCastException, which the catch turns
                    // into a StrongTypingException whose message states that TEXT in
                    // TRAINER_RESULTTEXT is DBNull.
                    try {
                        return ((string)(this[this.tableTRAINER_RESULTTEXT.TEXTColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("Der Wert für Spalte TEXT in Tabelle TRAINER_RESULTTEXT ist DBNull.", e);
                    }
                }
                // Assigning a string stores it; an assigned null string is stored as DBNull.
                set {
                    this[this.tableTRAINER_RESULTTEXT.TEXTColumn] = value;
                }
            }
            
            /// <summary>
            /// Tests the column for DBNull without casting, so callers can check before reading
            /// TEXT and avoid the exception.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTEXTNull() {
                return this.IsNull(this.tableTRAINER_RESULTTEXT.TEXTColumn);
            }
            
            /// <summary>
            /// Convert.DBNull is DBNull.Value; writing it makes IsTEXTNull return true afterwards.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTEXTNull() {
                this[this.tableTRAINER_RESULTTEXT.TEXTColumn] = Convert.DBNull;
            }
            
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class BACKUPRow : DataRow {
            /// <summary>
            /// The owning BACKUP table, cast once in the constructor and used to reach the column
            /// fields in each accessor.
            /// </summary>
            private BACKUPDataTable tableBACKUP;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BACKUPRow(DataRowBuilder rb) : 
                    base(rb) {
                // this.Table is valid here because the base constructor has already bound the row
                // to the table that created it.
                this.tableBACKUP = ((BACKUPDataTable)(this.Table));
            }
            
            /// <summary>
            /// There is no DBNull guard because the PATH column rejects DBNull and defaults to "",
            /// so a string is expected.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATH {
                get {
                    return ((string)(this[this.tableBACKUP.PATHColumn]));
                }
                set {
                    this[this.tableBACKUP.PATHColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes the stored value as short, which matches the column's DataType; TIME
            /// defaults to 0 on a fresh row.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short TIME {
                get {
                    return ((short)(this[this.tableBACKUP.TIMEColumn]));
                }
                set {
                    this[this.tableBACKUP.TIMEColumn] = value;
                }
            }
            
            /// <summary>
            /// Same unboxing as TIME; MAXBACKUPS starts at 0 on a fresh row.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short MAXBACKUPS {
                get {
                    return ((short)(this[this.tableBACKUP.MAXBACKUPSColumn]));
                }
                set {
                    this[this.tableBACKUP.MAXBACKUPSColumn] = value;
                }
            }
            
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class SEARCH_ONLINESEARCHRow : DataRow {
            /// <summary>
            /// Owning table reference used by the three string accessors below.
            /// </summary>
            private SEARCH_ONLINESEARCHDataTable tableSEARCH_ONLINESEARCH;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SEARCH_ONLINESEARCHRow(DataRowBuilder rb) : 
                    base(rb) {
                // Caches the typed table so LANGUAGE1Column, LANGUAGE2Column and URLColumn are
                // read from the table this row belongs to.
                this.tableSEARCH_ONLINESEARCH = ((SEARCH_ONLINESEARCHDataTable)(this.Table));
            }
            
            /// <summary>
            /// Read without a null guard; the column is required and defaults to "".
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LANGUAGE1 {
                get {
                    return ((string)(this[this.tableSEARCH_ONLINESEARCH.LANGUAGE1Column]));
                }
                set {
                    this[this.tableSEARCH_ONLINESEARCH.LANGUAGE1Column] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LANGUAGE2 {
                get {
                    return ((string)(this[this.tableSEARCH_ONLINESEARCH.LANGUAGE2Column]));
                }
                set {
                    this[this.tableSEARCH_ONLINESEARCH.LANGUAGE2Column] = value;
                }
            }
            
            /// <summary>
            /// Reads URL like the two language columns: a direct cast, relying on the column's
            /// non-null rule.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string URL {
                get {
                    return ((string)(this[this.tableSEARCH_ONLINESEARCH.URLColumn]));
                }
                set {
                    this[this.tableSEARCH_ONLINESEARCH.URLColumn] = value;
                }
            }
            
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class LANGUAGESRow : DataRow {
            /// <summary>
            /// Owning LANGUAGES table, cast once in the constructor.
            /// </summary>
            private LANGUAGESDataTable tableLANGUAGES;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LANGUAGESRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableLANGUAGES = ((LANGUAGESDataTable)(this.Table));
            }
            
            /// <summary>
            /// For example, a row from NewLANGUAGESRow still holds DBNull in ID, so reading ID
            /// throws StrongTypingException until ID is set, for instance ID = 3.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    try {
                        // Unboxing DBNull as int throws InvalidCastException, which is caught
                        // below and wrapped.
                        return ((int)(this[this.tableLANGUAGES.IDColumn]));
                    }
                    catch (InvalidCastException e) {
                        // The wrapped exception keeps the InvalidCastException as its inner
                        // exception; its message states that ID in LANGUAGES is DBNull.
                        throw new StrongTypingException("Der Wert für Spalte ID in Tabelle LANGUAGES ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableLANGUAGES.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// NAME is required with default "", so the cast finds a string in rows created through
            /// NewRow.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NAME {
                get {
                    return ((string)(this[this.tableLANGUAGES.NAMEColumn]));
                }
                set {
                    this[this.tableLANGUAGES.NAMEColumn] = value;
                }
            }
            
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class SEARCHRowChangeEvent : EventArgs {
            /// <summary>
            /// The row and the action are stored once at construction and exposed only through
            /// getters, so every handler of one event sees the same pair.
            /// </summary>
            private SEARCHRow eventRow;
            
            /// <summary>
            /// The action is, for example, Add, Change, Delete or Commit, depending on which
            /// operation raised the event.
            /// </summary>
            private DataRowAction eventAction;
            
            /// <summary>
            /// Event arguments for SEARCH row events, holding the typed row and the DataRowAction
            /// that handler code can branch on.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SEARCHRowChangeEvent(SEARCHRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SEARCHRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class TRAINER_RESULTTEXTRowChangeEvent : EventArgs {
            /// <summary>
            /// Arguments built by the TRAINER_RESULTTEXT event overrides from e.Row cast to
            /// TRAINER_RESULTTEXTRow and e.Action.
            /// </summary>
            private TRAINER_RESULTTEXTRow eventRow;
            
            private DataRowAction eventAction;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TRAINER_RESULTTEXTRowChangeEvent(TRAINER_RESULTTEXTRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TRAINER_RESULTTEXTRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class VIEWERRowChangeEvent : EventArgs {
            /// <summary>
            /// Arguments built by the VIEWER event overrides; handlers read Row and Action without
            /// casting.
            /// </summary>
            private VIEWERRow eventRow;
            
            private DataRowAction eventAction;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VIEWERRowChangeEvent(VIEWERRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VIEWERRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class EDITORRowChangeEvent : EventArgs {
            /// <summary>
            /// Arguments for EDITORRowDeleting; here Action is the action of the pending deletion.
            /// </summary>
            private EDITORRow eventRow;
            
            private DataRowAction eventAction;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EDITORRowChangeEvent(EDITORRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EDITORRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class UPDATERowChangeEvent : EventArgs {
            /// <summary>
            /// Arguments built by the UPDATE event overrides from the typed row and the base
            /// event's action.
            /// </summary>
            private UPDATERow eventRow;
            
            private DataRowAction eventAction;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UPDATERowChangeEvent(UPDATERow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UPDATERow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
