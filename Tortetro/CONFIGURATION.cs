namespace Tortetro {
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Collections;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class CONFIGURATION : DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class SEARCHDataTable : DataTable, System.Collections.IEnumerable 
        {
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SEARCHRow AddSEARCHRow(int WINPOSX, int WINPOSY, int WINWIDTH, bool PIN, bool HOTKEY_ACTIVE, string HOTKEY_LETTER, bool HOTKEY_CONTROL, bool HOTKEY_SHIFT, bool HOTKEY_ALT, bool CASESENSITIV, int PICWINPOSX, int PICWINPOSY, int PICWINWIDTH, int PICWINHEIGHT, bool PICWINMAXIMIZE, bool SIMILARSIGNS) {
                SEARCHRow rowSEARCHRow = ((SEARCHRow)(this.NewRow()));
                rowSEARCHRow.ItemArray = new object[] {
                        WINPOSX,
                        WINPOSY,
                        WINWIDTH,
                        PIN,
                        HOTKEY_ACTIVE,
                        HOTKEY_LETTER,
                        HOTKEY_CONTROL,
                        HOTKEY_SHIFT,
                        HOTKEY_ALT,
                        CASESENSITIV,
                        PICWINPOSX,
                        PICWINPOSY,
                        PICWINWIDTH,
                        PICWINHEIGHT,
                        PICWINMAXIMIZE,
                        SIMILARSIGNS};
                this.Rows.Add(rowSEARCHRow);
                return rowSEARCHRow;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSEARCHRow(SEARCHRow row) {
                this.Rows.Add(row);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                SEARCHDataTable cln = ((SEARCHDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new SEARCHDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnWINPOSX = base.Columns["WINPOSX"];
                this.columnWINPOSY = base.Columns["WINPOSY"];
                this.columnWINWIDTH = base.Columns["WINWIDTH"];
                this.columnPIN = base.Columns["PIN"];
                this.columnHOTKEY_ACTIVE = base.Columns["HOTKEY_ACTIVE"];
                this.columnHOTKEY_LETTER = base.Columns["HOTKEY_LETTER"];
                this.columnHOTKEY_CONTROL = base.Columns["HOTKEY_CONTROL"];
                this.columnHOTKEY_SHIFT = base.Columns["HOTKEY_SHIFT"];
                this.columnHOTKEY_ALT = base.Columns["HOTKEY_ALT"];
                this.columnCASESENSITIV = base.Columns["CASESENSITIV"];
                this.columnPICWINPOSX = base.Columns["PICWINPOSX"];
                this.columnPICWINPOSY = base.Columns["PICWINPOSY"];
                this.columnPICWINWIDTH = base.Columns["PICWINWIDTH"];
                this.columnPICWINHEIGHT = base.Columns["PICWINHEIGHT"];
                this.columnPICWINMAXIMIZE = base.Columns["PICWINMAXIMIZE"];
                this.columnSIMILARSIGNS = base.Columns["SIMILARSIGNS"];
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnWINPOSX = new DataColumn("WINPOSX", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnWINPOSX);
                this.columnWINPOSY = new DataColumn("WINPOSY", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnWINPOSY);
                this.columnWINWIDTH = new DataColumn("WINWIDTH", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnWINWIDTH);
                this.columnPIN = new DataColumn("PIN", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPIN);
                this.columnHOTKEY_ACTIVE = new DataColumn("HOTKEY_ACTIVE", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOTKEY_ACTIVE);
                this.columnHOTKEY_LETTER = new DataColumn("HOTKEY_LETTER", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOTKEY_LETTER);
                this.columnHOTKEY_CONTROL = new DataColumn("HOTKEY_CONTROL", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOTKEY_CONTROL);
                this.columnHOTKEY_SHIFT = new DataColumn("HOTKEY_SHIFT", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOTKEY_SHIFT);
                this.columnHOTKEY_ALT = new DataColumn("HOTKEY_ALT", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOTKEY_ALT);
                this.columnCASESENSITIV = new DataColumn("CASESENSITIV", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCASESENSITIV);
                this.columnPICWINPOSX = new DataColumn("PICWINPOSX", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPICWINPOSX);
                this.columnPICWINPOSY = new DataColumn("PICWINPOSY", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPICWINPOSY);
                this.columnPICWINWIDTH = new DataColumn("PICWINWIDTH", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPICWINWIDTH);
                this.columnPICWINHEIGHT = new DataColumn("PICWINHEIGHT", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPICWINHEIGHT);
                this.columnPICWINMAXIMIZE = new DataColumn("PICWINMAXIMIZE", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPICWINMAXIMIZE);
                this.columnSIMILARSIGNS = new DataColumn("SIMILARSIGNS", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIMILARSIGNS);
                this.columnWINPOSX.AllowDBNull = false;
                this.columnWINPOSX.DefaultValue = 24;
                this.columnWINPOSY.AllowDBNull = false;
                this.columnWINPOSY.DefaultValue = 0;
                this.columnWINWIDTH.AllowDBNull = false;
                this.columnWINWIDTH.DefaultValue = 360;
                this.columnPIN.AllowDBNull = false;
                this.columnPIN.DefaultValue = true;
                this.columnHOTKEY_ACTIVE.AllowDBNull = false;
                this.columnHOTKEY_ACTIVE.DefaultValue = true;
                this.columnHOTKEY_LETTER.AllowDBNull = false;
                this.columnHOTKEY_LETTER.DefaultValue = "F12";
                this.columnHOTKEY_CONTROL.AllowDBNull = false;
                this.columnHOTKEY_CONTROL.DefaultValue = true;
                this.columnHOTKEY_SHIFT.AllowDBNull = false;
                this.columnHOTKEY_SHIFT.DefaultValue = false;
                this.columnHOTKEY_ALT.AllowDBNull = false;
                this.columnHOTKEY_ALT.DefaultValue = false;
                this.columnCASESENSITIV.AllowDBNull = false;
                this.columnCASESENSITIV.DefaultValue = false;
                this.columnPICWINPOSX.AllowDBNull = false;
                this.columnPICWINPOSX.DefaultValue = -2;
                this.columnPICWINPOSY.AllowDBNull = false;
                this.columnPICWINPOSY.DefaultValue = -1;
                this.columnPICWINWIDTH.AllowDBNull = false;
                this.columnPICWINWIDTH.DefaultValue = 320;
                this.columnPICWINHEIGHT.AllowDBNull = false;
                this.columnPICWINHEIGHT.DefaultValue = 240;
                this.columnPICWINMAXIMIZE.AllowDBNull = false;
                this.columnPICWINMAXIMIZE.DefaultValue = false;
                this.columnSIMILARSIGNS.AllowDBNull = false;
                this.columnSIMILARSIGNS.DefaultValue = true;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SEARCHRow NewSEARCHRow() {
                return ((SEARCHRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new SEARCHRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(SEARCHRow);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SEARCHRowChanged != null)) {
                    this.SEARCHRowChanged(this, new SEARCHRowChangeEvent(((SEARCHRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SEARCHRowChanging != null)) {
                    this.SEARCHRowChanging(this, new SEARCHRowChangeEvent(((SEARCHRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SEARCHRowDeleted != null)) {
                    this.SEARCHRowDeleted(this, new SEARCHRowChangeEvent(((SEARCHRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SEARCHRowDeleting != null)) {
                    this.SEARCHRowDeleting(this, new SEARCHRowChangeEvent(((SEARCHRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveSEARCHRow(SEARCHRow row) {
                this.Rows.Remove(row);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
                System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
                System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
                CONFIGURATION ds = new CONFIGURATION();
                System.Xml.Schema.XmlSchemaAny any1 = new System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                System.Xml.Schema.XmlSchemaAny any2 = new System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                System.Xml.Schema.XmlSchemaAttribute attribute1 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                System.Xml.Schema.XmlSchemaAttribute attribute2 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "SEARCHDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    System.IO.MemoryStream s1 = new System.IO.MemoryStream();
                    System.IO.MemoryStream s2 = new System.IO.MemoryStream();
                    try {
                        System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class EDITORDataTable : DataTable, System.Collections.IEnumerable 
        {
            private DataColumn columnAUTHOR;
            
            private DataColumn columnEXTWINPOSX;
            
            private DataColumn columnEXTWINPOSY;
            
            private DataColumn columnEXTWINWIDTH;
            
            private DataColumn columnEXTWINHEIGHT;
            
            private DataColumn columnAUTOSAVE;
            
            private DataColumn columnAUTOSAVE_TIME;
            
            private DataColumn columnDISABLEWARNINGS;
            
            private DataColumn columnGLOSSARPATH;
            
            public event EDITORRowChangeEventHandler EDITORRowChanging;
            
            public event EDITORRowChangeEventHandler EDITORRowChanged;
            
            public event EDITORRowChangeEventHandler EDITORRowDeleting;
            
            public event EDITORRowChangeEventHandler EDITORRowDeleted;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected EDITORDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EDITORDataTable(DataTable table) {
                this.TableName = table.TableName;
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
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EDITORDataTable() {
                this.TableName = "EDITOR";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn AUTHORColumn {
                get {
                    return this.columnAUTHOR;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn EXTWINPOSXColumn {
                get {
                    return this.columnEXTWINPOSX;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn EXTWINPOSYColumn {
                get {
                    return this.columnEXTWINPOSY;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn EXTWINWIDTHColumn {
                get {
                    return this.columnEXTWINWIDTH;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn EXTWINHEIGHTColumn {
                get {
                    return this.columnEXTWINHEIGHT;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn AUTOSAVEColumn {
                get {
                    return this.columnAUTOSAVE;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn AUTOSAVE_TIMEColumn {
                get {
                    return this.columnAUTOSAVE_TIME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DISABLEWARNINGSColumn {
                get {
                    return this.columnDISABLEWARNINGS;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn GLOSSARPATHColumn {
                get {
                    return this.columnGLOSSARPATH;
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
            public EDITORRow this[int index] {
                get {
                    return ((EDITORRow)(this.Rows[index]));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EDITORRow AddEDITORRow(string AUTHOR, int EXTWINPOSX, int EXTWINPOSY, int EXTWINWIDTH, int EXTWINHEIGHT, bool AUTOSAVE, int AUTOSAVE_TIME, bool DISABLEWARNINGS) {
                EDITORRow rowEDITORRow = ((EDITORRow)(this.NewRow()));
                rowEDITORRow.ItemArray = new object[] {
                        AUTHOR,
                        EXTWINPOSX,
                        EXTWINPOSY,
                        EXTWINWIDTH,
                        EXTWINHEIGHT,
                        AUTOSAVE,
                        AUTOSAVE_TIME,
                        DISABLEWARNINGS};
                this.Rows.Add(rowEDITORRow);
                return rowEDITORRow;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEDITORRow(EDITORRow row) {
                this.Rows.Add(row);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                EDITORDataTable cln = ((EDITORDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new EDITORDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAUTHOR = base.Columns["AUTHOR"];
                this.columnEXTWINPOSX = base.Columns["EXTWINPOSX"];
                this.columnEXTWINPOSY = base.Columns["EXTWINPOSY"];
                this.columnEXTWINWIDTH = base.Columns["EXTWINWIDTH"];
                this.columnEXTWINHEIGHT = base.Columns["EXTWINHEIGHT"];
                this.columnAUTOSAVE = base.Columns["AUTOSAVE"];
                this.columnAUTOSAVE_TIME = base.Columns["AUTOSAVE_TIME"];
                this.columnDISABLEWARNINGS = base.Columns["DISABLEWARNINGS"];
                this.columnGLOSSARPATH = base.Columns["GLOSSARPATH"];
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnAUTHOR = new DataColumn("AUTHOR", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAUTHOR);
                this.columnEXTWINPOSX = new DataColumn("EXTWINPOSX", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXTWINPOSX);
                this.columnEXTWINPOSY = new DataColumn("EXTWINPOSY", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXTWINPOSY);
                this.columnEXTWINWIDTH = new DataColumn("EXTWINWIDTH", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXTWINWIDTH);
                this.columnEXTWINHEIGHT = new DataColumn("EXTWINHEIGHT", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXTWINHEIGHT);
                this.columnAUTOSAVE = new DataColumn("AUTOSAVE", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAUTOSAVE);
                this.columnAUTOSAVE_TIME = new DataColumn("AUTOSAVE_TIME", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAUTOSAVE_TIME);
                this.columnDISABLEWARNINGS = new DataColumn("DISABLEWARNINGS", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISABLEWARNINGS);
                this.columnGLOSSARPATH = new DataColumn("GLOSSARPATH", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnGLOSSARPATH);
                this.columnGLOSSARPATH.AllowDBNull = false;
                this.columnGLOSSARPATH.DefaultValue = "";
                this.columnAUTHOR.AllowDBNull = false;
                this.columnAUTHOR.DefaultValue = "\"\"";
                this.columnEXTWINPOSX.AllowDBNull = false;
                this.columnEXTWINPOSX.DefaultValue = -1;
                this.columnEXTWINPOSY.AllowDBNull = false;
                this.columnEXTWINPOSY.DefaultValue = -1;
                this.columnEXTWINWIDTH.AllowDBNull = false;
                this.columnEXTWINWIDTH.DefaultValue = -1;
                this.columnEXTWINHEIGHT.AllowDBNull = false;
                this.columnEXTWINHEIGHT.DefaultValue = -1;
                this.columnAUTOSAVE.AllowDBNull = false;
                this.columnAUTOSAVE.DefaultValue = false;
                this.columnAUTOSAVE_TIME.AllowDBNull = false;
                this.columnAUTOSAVE_TIME.DefaultValue = 10;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EDITORRow NewEDITORRow() {
                return ((EDITORRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new EDITORRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(EDITORRow);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.EDITORRowChanged != null)) {
                    this.EDITORRowChanged(this, new EDITORRowChangeEvent(((EDITORRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.EDITORRowChanging != null)) {
                    this.EDITORRowChanging(this, new EDITORRowChangeEvent(((EDITORRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.EDITORRowDeleted != null)) {
                    this.EDITORRowDeleted(this, new EDITORRowChangeEvent(((EDITORRow)(e.Row)), e.Action));
                }
            }
        }
    }
}
