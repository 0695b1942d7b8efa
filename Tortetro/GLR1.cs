/*
 * Keeps a glossary in memory as a typed DataSet of three tables with no relations or keys between
 * them. HEAD holds the glossary's title, languages, author, comment and last write time. THEME
 * holds named chapters with a short position, and ENTRY holds entries identified by a string ID,
 * with their chapter stored as plain text. The constructor builds every table and column, and both
 * Clone methods call InitVars to rebind the typed fields by name. Each column maps to a child
 * element in XML, and FormGlossarOpen fills an instance with ReadXml from a stream.
 */
namespace Tortetro {
    using System;
    using System.Data;
    using System.Collections;

    /// <summary>
    ///The glossary data (a Tortetro-Dokument): the head with title, languages, author and comment,
    ///the chapters (THEME) and the entries (ENTRY). Text columns that hold DBNull read as null.
    ///</summary>
    [Serializable()]
    [System.Xml.Serialization.XmlRootAttribute("GLR1")]
    public partial class GLR1 : DataSet {
        /// <summary>
        /// Typed shortcuts into Tables. InitClass creates them and InitVars re-reads them by the
        /// names "HEAD", "THEME" and "ENTRY", so those names must stay in step with the table
        /// constructors.
        /// </summary>
        private HEADDataTable tableHEAD;
        
        private THEMEDataTable tableTHEME;
        
        private ENTRYDataTable tableENTRY;
        
        /// <summary>
        /// BeginInit and EndInit bracket the schema build in InitClass; DebuggerNonUserCode on this
        /// and the members below makes the debugger step over them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GLR1() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Returns the cached field rather than looking the table up, so after
        /// Tables.Remove("HEAD") it still yields the removed table until InitVars runs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public HEADDataTable HEAD {
            get {
                return this.tableHEAD;
            }
        }
        
        /// <summary>
        /// Same cached access as HEAD, for the chapter table.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public THEMEDataTable THEME {
            get {
                return this.tableTHEME;
            }
        }
        
        /// <summary>
        /// Same cached access, for the entry table; most glossary content lives here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ENTRYDataTable ENTRY {
            get {
                return this.tableENTRY;
            }
        }
        
        /// <summary>
        /// base.Clone yields an empty copy of the schema of the derived type; InitVars then points
        /// the three typed fields at the tables that copy actually holds, so its HEAD, THEME and
        /// ENTRY properties refer to the copy and not to this instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override DataSet Clone() {
            GLR1 cln = ((GLR1)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Looks each table up by name. A missing table leaves its field null and skips the column
        /// rebinding, while a table of that name but another class makes the cast throw
        /// InvalidCastException.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tableHEAD = ((HEADDataTable)(base.Tables["HEAD"]));
            if ((this.tableHEAD != null)) {
                this.tableHEAD.InitVars();
            }
            this.tableTHEME = ((THEMEDataTable)(base.Tables["THEME"]));
            if ((this.tableTHEME != null)) {
                this.tableTHEME.InitVars();
            }
            this.tableENTRY = ((ENTRYDataTable)(base.Tables["ENTRY"]));
            if ((this.tableENTRY != null)) {
                this.tableENTRY.InitVars();
            }
        }
        
        /// <summary>
        /// Namespace "" keeps the XML elements without a namespace. EnforceConstraints true makes
        /// the non-null rules set in each table's InitClass apply when rows are added.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "GLR1";
            this.Namespace = "";
            this.EnforceConstraints = true;
            this.tableHEAD = new HEADDataTable();
            base.Tables.Add(this.tableHEAD);
            this.tableTHEME = new THEMEDataTable();
            base.Tables.Add(this.tableTHEME);
            this.tableENTRY = new ENTRYDataTable();
            base.Tables.Add(this.tableENTRY);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class HEADDataTable : DataTable, IEnumerable {
            /// <summary>
            /// Column objects cached so HEADRow's properties can index by column instead of by name
            /// string.
            /// </summary>
            private DataColumn columnTITLE;
            
            private DataColumn columnLANGUAGE1;
            
            private DataColumn columnLANGUAGE2;
            
            private DataColumn columnAUTHOR;
            
            private DataColumn columnCOMMENT;
            
            private DataColumn columnLASTWRITETIME;
            
            /// <summary>
            /// "HEAD" is both the XML element name of each row and the key GLR1.InitVars uses to
            /// find this table.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HEADDataTable() {
                this.TableName = "HEAD";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Exposed so other code can pass the column to a DataRow indexer without spelling its
            /// name.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn TITLEColumn {
                get {
                    return this.columnTITLE;
                }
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
            public DataColumn AUTHORColumn {
                get {
                    return this.columnAUTHOR;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn COMMENTColumn {
                get {
                    return this.columnCOMMENT;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LASTWRITETIMEColumn {
                get {
                    return this.columnLASTWRITETIME;
                }
            }
            
            /// <summary>
            /// Rows.Count, which still includes rows marked Deleted by DataRow.Delete until
            /// AcceptChanges removes them; FormGlossarOpen treats 0 as a file without a head.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts Rows[index]; an index outside 0 to Count-1 throws IndexOutOfRangeException, so
            /// HEAD[0] on an empty table throws, which is why FormGlossarOpen checks Count first.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HEADRow this[int index] {
                get {
                    return ((HEADRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// ItemArray places values by position, so they follow the InitClass order TITLE,
            /// LANGUAGE1, LANGUAGE2, AUTHOR, COMMENT, LASTWRITETIME. A null TITLE or language
            /// leaves that column at its DBNull default, and Rows.Add then throws
            /// NoNullAllowedException. LASTWRITETIME is a DateTime value, so a row added here
            /// always has a time.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HEADRow AddHEADRow(string TITLE, string LANGUAGE1, string LANGUAGE2, string AUTHOR, string COMMENT, System.DateTime LASTWRITETIME) {
                HEADRow rowHEADRow = ((HEADRow)(this.NewRow()));
                rowHEADRow.ItemArray = new object[] {
                        TITLE,
                        LANGUAGE1,
                        LANGUAGE2,
                        AUTHOR,
                        COMMENT,
                        LASTWRITETIME};
                this.Rows.Add(rowHEADRow);
                return rowHEADRow;
            }
            
            /// <summary>
            /// Yields the rows typed as object, so a foreach over the table must declare HEADRow as
            /// its loop variable to reach the typed properties.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// DataTable.Clone copies the columns without rows; InitVars then rebinds the cached
            /// column fields to the copy's own columns.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                HEADDataTable cln = ((HEADDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Makes DataTable.Clone and Copy produce a HEADDataTable instead of a plain DataTable.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new HEADDataTable();
            }
            
            /// <summary>
            /// Re-reads the column fields by name. A missing column leaves its field null, and any
            /// HEADRow property that indexes with it fails.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTITLE = base.Columns["TITLE"];
                this.columnLANGUAGE1 = base.Columns["LANGUAGE1"];
                this.columnLANGUAGE2 = base.Columns["LANGUAGE2"];
                this.columnAUTHOR = base.Columns["AUTHOR"];
                this.columnCOMMENT = base.Columns["COMMENT"];
                this.columnLASTWRITETIME = base.Columns["LASTWRITETIME"];
            }
            
            /// <summary>
            /// Only TITLE and the two languages are required. AUTHOR, COMMENT and LASTWRITETIME may
            /// be DBNull, which is why HEADRow has Is…Null and Set…Null helpers for exactly those
            /// three.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnTITLE = new DataColumn("TITLE", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTITLE);
                this.columnLANGUAGE1 = new DataColumn("LANGUAGE1", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLANGUAGE1);
                this.columnLANGUAGE2 = new DataColumn("LANGUAGE2", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLANGUAGE2);
                this.columnAUTHOR = new DataColumn("AUTHOR", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAUTHOR);
                this.columnCOMMENT = new DataColumn("COMMENT", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMMENT);
                this.columnLASTWRITETIME = new DataColumn("LASTWRITETIME", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLASTWRITETIME);
                this.columnTITLE.AllowDBNull = false;
                this.columnLANGUAGE1.AllowDBNull = false;
                this.columnLANGUAGE2.AllowDBNull = false;
            }
            
            /// <summary>
            /// Returns a detached row with every column DBNull; it becomes part of the table only
            /// through Rows.Add, and reading TITLE before it is set throws InvalidCastException
            /// from the string cast.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HEADRow NewHEADRow() {
                return ((HEADRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Every row this table creates comes from here, so the HEADRow casts in the indexer
            /// and in AddHEADRow hold.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new HEADRow(builder);
            }
            
            /// <summary>
            /// Reports HEADRow as the row type, so arrays of rows the table builds are typed
            /// accordingly.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(HEADRow);
            }
            
            /// <summary>
            /// Rows.Remove drops the row at once instead of marking it Deleted, so no Deleted row
            /// stays behind for change tracking.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveHEADRow(HEADRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class THEMEDataTable : DataTable, IEnumerable {
            /// <summary>
            /// Cached columns that THEMERow's NAME and POSITION properties index with.
            /// </summary>
            private DataColumn columnNAME;
            
            private DataColumn columnPOSITION;
            
            /// <summary>
            /// "THEME" serves as the XML element name of each chapter row and as the lookup key in
            /// GLR1.InitVars.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public THEMEDataTable() {
                this.TableName = "THEME";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn POSITIONColumn {
                get {
                    return this.columnPOSITION;
                }
            }
            
            /// <summary>
            /// Same count rule as HEADDataTable.Count: rows marked Deleted are counted until
            /// AcceptChanges.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Out-of-range indexes throw IndexOutOfRangeException; row 0 is simply the first row
            /// in the collection, not the smallest POSITION.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public THEMERow this[int index] {
                get {
                    return ((THEMERow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// AddTHEMERow("Verbs", 2) stores NAME "Verbs" and POSITION 2. POSITION is a short, so
            /// it ranges from -32768 to 32767. Nothing here keeps NAME or POSITION unique, and a
            /// null NAME makes Rows.Add throw NoNullAllowedException.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public THEMERow AddTHEMERow(string NAME, short POSITION) {
                THEMERow rowTHEMERow = ((THEMERow)(this.NewRow()));
                rowTHEMERow.ItemArray = new object[] {
                        NAME,
                        POSITION};
                this.Rows.Add(rowTHEMERow);
                return rowTHEMERow;
            }
            
            /// <summary>
            /// Yields THEMERow objects typed as object, in collection order and not sorted by
            /// POSITION.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Clones the schema only, then rebinds NAME and POSITION to the copy's columns.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                THEMEDataTable cln = ((THEMEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Keeps clones and copies of this table typed as THEMEDataTable.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new THEMEDataTable();
            }
            
            /// <summary>
            /// A missing NAME or POSITION column leaves its field null, and THEMERow's matching
            /// property then fails.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnNAME = base.Columns["NAME"];
                this.columnPOSITION = base.Columns["POSITION"];
            }
            
            /// <summary>
            /// Both columns are required, so on an added row neither THEMERow getter meets DBNull
            /// and neither needs a null branch.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnNAME = new DataColumn("NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnPOSITION = new DataColumn("POSITION", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOSITION);
                this.columnNAME.AllowDBNull = false;
                this.columnPOSITION.AllowDBNull = false;
            }
            
            /// <summary>
            /// POSITION stays DBNull until set; reading it before then throws InvalidCastException
            /// from the short unboxing.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public THEMERow NewTHEMERow() {
                return ((THEMERow)(this.NewRow()));
            }
            
            /// <summary>
            /// Makes every row in this table a THEMERow, so the casts in the indexer and
            /// AddTHEMERow hold.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new THEMERow(builder);
            }
            
            /// <summary>
            /// Gives THEMERow as the type for row arrays the table creates.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(THEMERow);
            }
            
            /// <summary>
            /// Removes the chapter row outright. Entries whose THEME text names it are untouched,
            /// because no relation links the tables.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTHEMERow(THEMERow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class ENTRYDataTable : DataTable, IEnumerable {
            /// <summary>
            /// One cached column per ENTRY column; ENTRYRow's properties and Is…Null helpers index
            /// with these objects.
            /// </summary>
            private DataColumn columnID;
            
            private DataColumn columnTHEME;
            
            private DataColumn columnLANGUAGE1;
            
            private DataColumn columnLANGUAGE1_EXTENSION;
            
            private DataColumn columnLANGUAGE2;
            
            private DataColumn columnLANGUAGE2_EXTENSION;
            
            private DataColumn columnCOMMENT;
            
            private DataColumn columnLANGUAGE1_EXTENSION_COMMENT;
            
            private DataColumn columnLANGUAGE2_EXTENSION_COMMENT;
            
            /// <summary>
            /// "ENTRY" is the XML element name of each entry row and the key GLR1.InitVars uses to
            /// find this table.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ENTRYDataTable() {
                this.TableName = "ENTRY";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Public so other code can index rows by column object, for example
            /// row[table.IDColumn].
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn THEMEColumn {
                get {
                    return this.columnTHEME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LANGUAGE1Column {
                get {
                    return this.columnLANGUAGE1;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LANGUAGE1_EXTENSIONColumn {
                get {
                    return this.columnLANGUAGE1_EXTENSION;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LANGUAGE2Column {
                get {
                    return this.columnLANGUAGE2;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LANGUAGE2_EXTENSIONColumn {
                get {
                    return this.columnLANGUAGE2_EXTENSION;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn COMMENTColumn {
                get {
                    return this.columnCOMMENT;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LANGUAGE1_EXTENSION_COMMENTColumn {
                get {
                    return this.columnLANGUAGE1_EXTENSION_COMMENT;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LANGUAGE2_EXTENSION_COMMENTColumn {
                get {
                    return this.columnLANGUAGE2_EXTENSION_COMMENT;
                }
            }
            
            /// <summary>
            /// Rows.Count, which includes entries marked Deleted until AcceptChanges; it is not a
            /// count of live entries after a Delete.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Positional access; an index at or beyond Count throws IndexOutOfRangeException.
            /// Lookup by ID needs a scan or Select, since the table has no key.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ENTRYRow this[int index] {
                get {
                    return ((ENTRYRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Values go in by position: ID, THEME, LANGUAGE1, LANGUAGE1_EXTENSION, LANGUAGE2,
            /// LANGUAGE2_EXTENSION, COMMENT, LANGUAGE1_EXTENSION_COMMENT,
            /// LANGUAGE2_EXTENSION_COMMENT. Every argument is a string, so swapped arguments
            /// compile and land in the wrong column. Only a null ID makes Rows.Add throw; any other
            /// null leaves that column DBNull, which ENTRYRow reads back as null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ENTRYRow AddENTRYRow(string ID, string THEME, string LANGUAGE1, string LANGUAGE1_EXTENSION, string LANGUAGE2, string LANGUAGE2_EXTENSION, string COMMENT, string LANGUAGE1_EXTENSION_COMMENT, string LANGUAGE2_EXTENSION_COMMENT) {
                ENTRYRow rowENTRYRow = ((ENTRYRow)(this.NewRow()));
                rowENTRYRow.ItemArray = new object[] {
                        ID,
                        THEME,
                        LANGUAGE1,
                        LANGUAGE1_EXTENSION,
                        LANGUAGE2,
                        LANGUAGE2_EXTENSION,
                        COMMENT,
                        LANGUAGE1_EXTENSION_COMMENT,
                        LANGUAGE2_EXTENSION_COMMENT};
                this.Rows.Add(rowENTRYRow);
                return rowENTRYRow;
            }
            
            /// <summary>
            /// Yields the rows typed as object; declare ENTRYRow in the foreach to use the typed
            /// properties.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Schema-only copy; InitVars points all nine column fields at the copy's columns.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                ENTRYDataTable cln = ((ENTRYDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Keeps clones and copies of this table typed as ENTRYDataTable.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new ENTRYDataTable();
            }
            
            /// <summary>
            /// Looks each column up by name; any missing one leaves its field null and breaks the
            /// ENTRYRow members that use it.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnTHEME = base.Columns["THEME"];
                this.columnLANGUAGE1 = base.Columns["LANGUAGE1"];
                this.columnLANGUAGE1_EXTENSION = base.Columns["LANGUAGE1_EXTENSION"];
                this.columnLANGUAGE2 = base.Columns["LANGUAGE2"];
                this.columnLANGUAGE2_EXTENSION = base.Columns["LANGUAGE2_EXTENSION"];
                this.columnCOMMENT = base.Columns["COMMENT"];
                this.columnLANGUAGE1_EXTENSION_COMMENT = base.Columns["LANGUAGE1_EXTENSION_COMMENT"];
                this.columnLANGUAGE2_EXTENSION_COMMENT = base.Columns["LANGUAGE2_EXTENSION_COMMENT"];
            }
            
            /// <summary>
            /// Nine string columns, all stored as child elements in XML.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new DataColumn("ID", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnTHEME = new DataColumn("THEME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTHEME);
                this.columnLANGUAGE1 = new DataColumn("LANGUAGE1", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLANGUAGE1);
                this.columnLANGUAGE1_EXTENSION = new DataColumn("LANGUAGE1_EXTENSION", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLANGUAGE1_EXTENSION);
                this.columnLANGUAGE2 = new DataColumn("LANGUAGE2", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLANGUAGE2);
                this.columnLANGUAGE2_EXTENSION = new DataColumn("LANGUAGE2_EXTENSION", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLANGUAGE2_EXTENSION);
                this.columnCOMMENT = new DataColumn("COMMENT", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMMENT);
                this.columnLANGUAGE1_EXTENSION_COMMENT = new DataColumn("LANGUAGE1_EXTENSION_COMMENT", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLANGUAGE1_EXTENSION_COMMENT);
                this.columnLANGUAGE2_EXTENSION_COMMENT = new DataColumn("LANGUAGE2_EXTENSION_COMMENT", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLANGUAGE2_EXTENSION_COMMENT);
                // ID is the only required column. No primary key or unique constraint is set, so
                // the table accepts two rows with the same ID.
                this.columnID.AllowDBNull = false;
            }
            
            /// <summary>
            /// Returns a detached row with all nine columns DBNull; it needs an ID before Rows.Add
            /// accepts it.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ENTRYRow NewENTRYRow() {
                return ((ENTRYRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Every row created for this table, whether by NewRow or by reading XML, is built here
            /// as an ENTRYRow.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ENTRYRow(builder);
            }
            
            /// <summary>
            /// Gives ENTRYRow as the type for row arrays the table creates.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(ENTRYRow);
            }
            
            /// <summary>
            /// Removes the row immediately and discards its values, instead of leaving it marked
            /// Deleted.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveENTRYRow(ENTRYRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class HEADRow : DataRow {
            /// <summary>
            /// The owning table, captured once so each property can reach its column objects
            /// without a lookup.
            /// </summary>
            private HEADDataTable tableHEAD;
            
            /// <summary>
            /// Internal: rows are made by HEADDataTable.NewRowFromBuilder, not by callers. The cast
            /// assumes the builder belongs to a HEADDataTable.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal HEADRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableHEAD = ((HEADDataTable)(this.Table));
            }
            
            /// <summary>
            /// Plain cast with no DBNull branch, because the column is required. On a detached new
            /// row the cast throws InvalidCastException.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TITLE {
                get {
                    return ((string)(this[this.tableHEAD.TITLEColumn]));
                }
                set {
                    this[this.tableHEAD.TITLEColumn] = value;
                }
            }
            
            /// <summary>
            /// Required like TITLE; FormGlossarOpen shows it in the first language column of its
            /// list.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LANGUAGE1 {
                get {
                    return ((string)(this[this.tableHEAD.LANGUAGE1Column]));
                }
                set {
                    this[this.tableHEAD.LANGUAGE1Column] = value;
                }
            }
            
            /// <summary>
            /// Required like TITLE; FormGlossarOpen shows it in the second language column.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LANGUAGE2 {
                get {
                    return ((string)(this[this.tableHEAD.LANGUAGE2Column]));
                }
                set {
                    this[this.tableHEAD.LANGUAGE2Column] = value;
                }
            }
            
            /// <summary>
            /// DBNull reads as null through IsAUTHORNull, so callers test the result for null
            /// instead of catching a cast error.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AUTHOR {
                get {
                    if (this.IsAUTHORNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableHEAD.AUTHORColumn]));
                    }
                }
                set {
                    this[this.tableHEAD.AUTHORColumn] = value;
                }
            }
            
            /// <summary>
            /// Optional; a head without a comment reads as null, not as an empty string.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string COMMENT {
                get {
                    if (this.IsCOMMENTNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableHEAD.COMMENTColumn]));
                    }
                }
                set {
                    this[this.tableHEAD.COMMENTColumn] = value;
                }
            }
            
            /// <summary>
            /// A DateTime cannot hold null, so DBNull surfaces as StrongTypingException wrapping
            /// the cast error. A head read from XML without this element throws here, so callers
            /// check IsLASTWRITETIMENull first.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LASTWRITETIME {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableHEAD.LASTWRITETIMEColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("Der Wert für Spalte LASTWRITETIME in Tabelle HEAD ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableHEAD.LASTWRITETIMEColumn] = value;
                }
            }
            
            /// <summary>
            /// True when AUTHOR holds DBNull; the AUTHOR getter relies on it.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAUTHORNull() {
                return this.IsNull(this.tableHEAD.AUTHORColumn);
            }
            
            /// <summary>
            /// Convert.DBNull is DBNull.Value, so afterwards AUTHOR reads as null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAUTHORNull() {
                this[this.tableHEAD.AUTHORColumn] = Convert.DBNull;
            }
            
            /// <summary>
            /// True when COMMENT holds DBNull; the COMMENT getter uses it to return null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOMMENTNull() {
                return this.IsNull(this.tableHEAD.COMMENTColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOMMENTNull() {
                this[this.tableHEAD.COMMENTColumn] = Convert.DBNull;
            }
            
            /// <summary>
            /// The only safe test before reading LASTWRITETIME, whose getter throws on DBNull.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLASTWRITETIMENull() {
                return this.IsNull(this.tableHEAD.LASTWRITETIMEColumn);
            }
            
            /// <summary>
            /// Clears the time; LASTWRITETIME then throws StrongTypingException until a new value
            /// is set.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLASTWRITETIMENull() {
                this[this.tableHEAD.LASTWRITETIMEColumn] = Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class THEMERow : DataRow {
            /// <summary>
            /// Owning table, captured at construction so NAME and POSITION reach their columns
            /// directly.
            /// </summary>
            private THEMEDataTable tableTHEME;
            
            /// <summary>
            /// Internal: rows come from THEMEDataTable.NewRowFromBuilder, which is the only creator
            /// shown.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal THEMERow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableTHEME = ((THEMEDataTable)(this.Table));
            }
            
            /// <summary>
            /// Required column, so there is no null branch; a detached row with no NAME throws
            /// InvalidCastException here.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NAME {
                get {
                    return ((string)(this[this.tableTHEME.NAMEColumn]));
                }
                set {
                    this[this.tableTHEME.NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes straight to short; for example a stored 3 reads back as (short)3, and DBNull
            /// on a detached row throws InvalidCastException.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short POSITION {
                get {
                    return ((short)(this[this.tableTHEME.POSITIONColumn]));
                }
                set {
                    this[this.tableTHEME.POSITIONColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ENTRYRow : DataRow {
            /// <summary>
            /// Owning table, cached so every ENTRYRow property indexes with its column objects.
            /// </summary>
            private ENTRYDataTable tableENTRY;
            
            /// <summary>
            /// Internal: rows come from ENTRYDataTable.NewRowFromBuilder, never from callers.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ENTRYRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableENTRY = ((ENTRYDataTable)(this.Table));
            }
            
            /// <summary>
            /// Required column, so there is no null branch; on a detached row without ID the string
            /// cast throws InvalidCastException.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ID {
                get {
                    return ((string)(this[this.tableENTRY.IDColumn]));
                }
                set {
                    this[this.tableENTRY.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// Plain text; its value is not checked against the NAMEs of the THEME table, and an
            /// entry without a chapter reads as null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string THEME {
                get {
                    if (this.IsTHEMENull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableENTRY.THEMEColumn]));
                    }
                }
                set {
                    this[this.tableENTRY.THEMEColumn] = value;
                }
            }
            
            /// <summary>
            /// An entry may lack its first language text; a missing value reads as null, not as an
            /// empty string.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LANGUAGE1 {
                get {
                    if (this.IsLANGUAGE1Null()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableENTRY.LANGUAGE1Column]));
                    }
                }
                set {
                    this[this.tableENTRY.LANGUAGE1Column] = value;
                }
            }
            
            /// <summary>
            /// Optional like every ENTRY column but ID; DBNull reads as null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LANGUAGE1_EXTENSION {
                get {
                    if (this.IsLANGUAGE1_EXTENSIONNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableENTRY.LANGUAGE1_EXTENSIONColumn]));
                    }
                }
                set {
                    this[this.tableENTRY.LANGUAGE1_EXTENSIONColumn] = value;
                }
            }
            
            /// <summary>
            /// Same null handling as LANGUAGE1, for the second language text.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LANGUAGE2 {
                get {
                    if (this.IsLANGUAGE2Null()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableENTRY.LANGUAGE2Column]));
                    }
                }
                set {
                    this[this.tableENTRY.LANGUAGE2Column] = value;
                }
            }
            
            /// <summary>
            /// Optional; DBNull reads as null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LANGUAGE2_EXTENSION {
                get {
                    if (this.IsLANGUAGE2_EXTENSIONNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableENTRY.LANGUAGE2_EXTENSIONColumn]));
                    }
                }
                set {
                    this[this.tableENTRY.LANGUAGE2_EXTENSIONColumn] = value;
                }
            }
            
            /// <summary>
            /// The entry's own comment; DBNull reads as null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string COMMENT {
                get {
                    if (this.IsCOMMENTNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableENTRY.COMMENTColumn]));
                    }
                }
                set {
                    this[this.tableENTRY.COMMENTColumn] = value;
                }
            }
            
            /// <summary>
            /// Optional; DBNull reads as null, like every other ENTRY column except ID.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LANGUAGE1_EXTENSION_COMMENT {
                get {
                    if (this.IsLANGUAGE1_EXTENSION_COMMENTNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableENTRY.LANGUAGE1_EXTENSION_COMMENTColumn]));
                    }
                }
                set {
                    this[this.tableENTRY.LANGUAGE1_EXTENSION_COMMENTColumn] = value;
                }
            }
            
            /// <summary>
            /// Optional; DBNull reads as null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LANGUAGE2_EXTENSION_COMMENT {
                get {
                    if (this.IsLANGUAGE2_EXTENSION_COMMENTNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableENTRY.LANGUAGE2_EXTENSION_COMMENTColumn]));
                    }
                }
                set {
                    this[this.tableENTRY.LANGUAGE2_EXTENSION_COMMENTColumn] = value;
                }
            }
            
            /// <summary>
            /// True when THEME holds DBNull; the THEME getter uses this to return null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTHEMENull() {
                return this.IsNull(this.tableENTRY.THEMEColumn);
            }
            
            /// <summary>
            /// Afterwards THEME reads as null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTHEMENull() {
                this[this.tableENTRY.THEMEColumn] = Convert.DBNull;
            }
            
            /// <summary>
            /// The LANGUAGE1 getter relies on this to turn DBNull into null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLANGUAGE1Null() {
                return this.IsNull(this.tableENTRY.LANGUAGE1Column);
            }
            
            /// <summary>
            /// Afterwards LANGUAGE1 reads as null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLANGUAGE1Null() {
                this[this.tableENTRY.LANGUAGE1Column] = Convert.DBNull;
            }
            
            /// <summary>
            /// True when LANGUAGE1_EXTENSION holds DBNull.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLANGUAGE1_EXTENSIONNull() {
                return this.IsNull(this.tableENTRY.LANGUAGE1_EXTENSIONColumn);
            }
            
            /// <summary>
            /// Afterwards LANGUAGE1_EXTENSION reads as null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLANGUAGE1_EXTENSIONNull() {
                this[this.tableENTRY.LANGUAGE1_EXTENSIONColumn] = Convert.DBNull;
            }
            
            /// <summary>
            /// The LANGUAGE2 getter relies on this to turn DBNull into null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLANGUAGE2Null() {
                return this.IsNull(this.tableENTRY.LANGUAGE2Column);
            }
            
            /// <summary>
            /// Afterwards LANGUAGE2 reads as null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLANGUAGE2Null() {
                this[this.tableENTRY.LANGUAGE2Column] = Convert.DBNull;
            }
            
            /// <summary>
            /// True when LANGUAGE2_EXTENSION holds DBNull.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLANGUAGE2_EXTENSIONNull() {
                return this.IsNull(this.tableENTRY.LANGUAGE2_EXTENSIONColumn);
            }
            
            /// <summary>
            /// Afterwards LANGUAGE2_EXTENSION reads as null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLANGUAGE2_EXTENSIONNull() {
                this[this.tableENTRY.LANGUAGE2_EXTENSIONColumn] = Convert.DBNull;
            }
            
            /// <summary>
            /// Separate from HEADRow.IsCOMMENTNull; this one checks the entry's COMMENT column.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOMMENTNull() {
                return this.IsNull(this.tableENTRY.COMMENTColumn);
            }
            
            /// <summary>
            /// Afterwards the entry's COMMENT reads as null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOMMENTNull() {
                this[this.tableENTRY.COMMENTColumn] = Convert.DBNull;
            }
            
            /// <summary>
            /// True when LANGUAGE1_EXTENSION_COMMENT holds DBNull.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLANGUAGE1_EXTENSION_COMMENTNull() {
                return this.IsNull(this.tableENTRY.LANGUAGE1_EXTENSION_COMMENTColumn);
            }
            
            /// <summary>
            /// Afterwards LANGUAGE1_EXTENSION_COMMENT reads as null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLANGUAGE1_EXTENSION_COMMENTNull() {
                this[this.tableENTRY.LANGUAGE1_EXTENSION_COMMENTColumn] = Convert.DBNull;
            }
            
            /// <summary>
            /// True when LANGUAGE2_EXTENSION_COMMENT holds DBNull.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLANGUAGE2_EXTENSION_COMMENTNull() {
                return this.IsNull(this.tableENTRY.LANGUAGE2_EXTENSION_COMMENTColumn);
            }
            
            /// <summary>
            /// Afterwards LANGUAGE2_EXTENSION_COMMENT reads as null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLANGUAGE2_EXTENSION_COMMENTNull() {
                this[this.tableENTRY.LANGUAGE2_EXTENSION_COMMENTColumn] = Convert.DBNull;
            }
        }
    }
}
