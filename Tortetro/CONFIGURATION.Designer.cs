namespace Tortetro {
    
    
    public partial class CONFIGURATION : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SEARCHRow : global::System.Data.DataRow {
            private SEARCHDataTable tableSEARCH;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SEARCHRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSEARCH = ((SEARCHDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WINPOSX {
                set {
                    this[this.tableSEARCH.WINPOSXColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WINPOSY {
                set {
                    this[this.tableSEARCH.WINPOSYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WINWIDTH {
                set {
                    this[this.tableSEARCH.WINWIDTHColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool PIN {
                set {
                    this[this.tableSEARCH.PINColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HOTKEY_ACTIVE {
                get {
                    return ((bool)(this[this.tableSEARCH.HOTKEY_ACTIVEColumn]));
                }
                set {
                    this[this.tableSEARCH.HOTKEY_ACTIVEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HOTKEY_LETTER {
                get {
                    return ((string)(this[this.tableSEARCH.HOTKEY_LETTERColumn]));
                }
                set {
                    this[this.tableSEARCH.HOTKEY_LETTERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HOTKEY_CONTROL {
                get {
                    return ((bool)(this[this.tableSEARCH.HOTKEY_CONTROLColumn]));
                }
                set {
                    this[this.tableSEARCH.HOTKEY_CONTROLColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HOTKEY_SHIFT {
                get {
                    return ((bool)(this[this.tableSEARCH.HOTKEY_SHIFTColumn]));
                }
                set {
                    this[this.tableSEARCH.HOTKEY_SHIFTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HOTKEY_ALT {
                get {
                    return ((bool)(this[this.tableSEARCH.HOTKEY_ALTColumn]));
                }
                set {
                    this[this.tableSEARCH.HOTKEY_ALTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CASESENSITIV {
                set {
                    this[this.tableSEARCH.CASESENSITIVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PICWINPOSX {
                set {
                    this[this.tableSEARCH.PICWINPOSXColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PICWINPOSY {
                set {
                    this[this.tableSEARCH.PICWINPOSYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PICWINWIDTH {
                set {
                    this[this.tableSEARCH.PICWINWIDTHColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PICWINHEIGHT {
                set {
                    this[this.tableSEARCH.PICWINHEIGHTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool PICWINMAXIMIZE {
                set {
                    this[this.tableSEARCH.PICWINMAXIMIZEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SIMILARSIGNS {
                set {
                    this[this.tableSEARCH.SIMILARSIGNSColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TRAINERRow : global::System.Data.DataRow {
            private TRAINERDataTable tableTRAINER;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TRAINERRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTRAINER = ((TRAINERDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string USER {
                get {
                    return ((string)(this[this.tableTRAINER.USERColumn]));
                }
                set {
                    this[this.tableTRAINER.USERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool QUERRY_CASESENSITIV {
                get {
                    return ((bool)(this[this.tableTRAINER.QUERRY_CASESENSITIVColumn]));
                }
                set {
                    this[this.tableTRAINER.QUERRY_CASESENSITIVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool QUERRY_MISTAKES {
                get {
                    return ((bool)(this[this.tableTRAINER.QUERRY_MISTAKESColumn]));
                }
                set {
                    this[this.tableTRAINER.QUERRY_MISTAKESColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short QUERRY_PASSES {
                get {
                    return ((short)(this[this.tableTRAINER.QUERRY_PASSESColumn]));
                }
                set {
                    this[this.tableTRAINER.QUERRY_PASSESColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short QUERRY_DIRECTION {
                get {
                    return ((short)(this[this.tableTRAINER.QUERRY_DIRECTIONColumn]));
                }
                set {
                    this[this.tableTRAINER.QUERRY_DIRECTIONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GLOSSAR_IN_QUERRY_TITLE {
                get {
                    try {
                        return ((string)(this[this.tableTRAINER.GLOSSAR_IN_QUERRY_TITLEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte GLOSSAR_IN_QUERRY_TITLE in Tabelle TRAINER ist DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tableTRAINER.GLOSSAR_IN_QUERRY_TITLEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGLOSSAR_IN_QUERRY_TITLENull() {
                return this.IsNull(this.tableTRAINER.GLOSSAR_IN_QUERRY_TITLEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGLOSSAR_IN_QUERRY_TITLENull() {
                this[this.tableTRAINER.GLOSSAR_IN_QUERRY_TITLEColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class VIEWERRow : global::System.Data.DataRow {
            private VIEWERDataTable tableVIEWER;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VIEWERRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableVIEWER = ((VIEWERDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CHAPTERSORT {
                get {
                    return ((bool)(this[this.tableVIEWER.CHAPTERSORTColumn]));
                }
                set {
                    this[this.tableVIEWER.CHAPTERSORTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short SORTORDER {
                get {
                    return ((short)(this[this.tableVIEWER.SORTORDERColumn]));
                }
                set {
                    this[this.tableVIEWER.SORTORDERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SHOWSYNONYMS {
                get {
                    return ((bool)(this[this.tableVIEWER.SHOWSYNONYMSColumn]));
                }
                set {
                    this[this.tableVIEWER.SHOWSYNONYMSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SHOWCOMMENTS {
                get {
                    return ((bool)(this[this.tableVIEWER.SHOWCOMMENTSColumn]));
                }
                set {
                    this[this.tableVIEWER.SHOWCOMMENTSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool EXCHANGELANGUAGES {
                get {
                    return ((bool)(this[this.tableVIEWER.EXCHANGELANGUAGESColumn]));
                }
                set {
                    this[this.tableVIEWER.EXCHANGELANGUAGESColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SHOWPICS {
                get {
                    return ((bool)(this[this.tableVIEWER.SHOWPICSColumn]));
                }
                set {
                    this[this.tableVIEWER.SHOWPICSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short FONTSIZE {
                get {
                    try {
                        return ((short)(this[this.tableVIEWER.FONTSIZEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte FONTSIZE in Tabelle VIEWER ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableVIEWER.FONTSIZEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFONTSIZENull() {
                return this.IsNull(this.tableVIEWER.FONTSIZEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFONTSIZENull() {
                this[this.tableVIEWER.FONTSIZEColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LANGUAGESRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NUMBER {
                get {
                    try {
                        return ((string)(this[this.tableLANGUAGES.NUMBERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte NUMBER in Tabelle LANGUAGES ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableLANGUAGES.NUMBERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IMAGE {
                get {
                    return ((string)(this[this.tableLANGUAGES.IMAGEColumn]));
                }
                set {
                    this[this.tableLANGUAGES.IMAGEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AUTOCHANGE_INPUTLANGUAGE {
                get {
                    return ((bool)(this[this.tableLANGUAGES.AUTOCHANGE_INPUTLANGUAGEColumn]));
                }
                set {
                    this[this.tableLANGUAGES.AUTOCHANGE_INPUTLANGUAGEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DISABLED {
                get {
                    try {
                        return ((bool)(this[this.tableLANGUAGES.DISABLEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte DISABLED in Tabelle LANGUAGES ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableLANGUAGES.DISABLEDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableLANGUAGES.IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableLANGUAGES.IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNUMBERNull() {
                return this.IsNull(this.tableLANGUAGES.NUMBERColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNUMBERNull() {
                this[this.tableLANGUAGES.NUMBERColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDISABLEDNull() {
                return this.IsNull(this.tableLANGUAGES.DISABLEDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDISABLEDNull() {
                this[this.tableLANGUAGES.DISABLEDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EDITORRow : global::System.Data.DataRow {
            private EDITORDataTable tableEDITOR;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EDITORRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEDITOR = ((EDITORDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AUTHOR {
                get {
                    return ((string)(this[this.tableEDITOR.AUTHORColumn]));
                }
                set {
                    this[this.tableEDITOR.AUTHORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GLOSSARPATH {
                get {
                    return ((string)(this[this.tableEDITOR.GLOSSARPATHColumn]));
                }
                set {
                    this[this.tableEDITOR.GLOSSARPATHColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EXTWINPOSX {
                get {
                    return ((int)(this[this.tableEDITOR.EXTWINPOSXColumn]));
                }
                set {
                    this[this.tableEDITOR.EXTWINPOSXColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EXTWINPOSY {
                get {
                    return ((int)(this[this.tableEDITOR.EXTWINPOSYColumn]));
                }
                set {
                    this[this.tableEDITOR.EXTWINPOSYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EXTWINWIDTH {
                get {
                    return ((int)(this[this.tableEDITOR.EXTWINWIDTHColumn]));
                }
                set {
                    this[this.tableEDITOR.EXTWINWIDTHColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EXTWINHEIGHT {
                get {
                    return ((int)(this[this.tableEDITOR.EXTWINHEIGHTColumn]));
                }
                set {
                    this[this.tableEDITOR.EXTWINHEIGHTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AUTOSAVE {
                get {
                    return ((bool)(this[this.tableEDITOR.AUTOSAVEColumn]));
                }
                set {
                    this[this.tableEDITOR.AUTOSAVEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AUTOSAVE_TIME {
                get {
                    return ((int)(this[this.tableEDITOR.AUTOSAVE_TIMEColumn]));
                }
                set {
                    this[this.tableEDITOR.AUTOSAVE_TIMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DISABLEWARNINGS {
                get {
                    try {
                        return ((bool)(this[this.tableEDITOR.DISABLEWARNINGSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte DISABLEWARNINGS in Tabelle EDITOR ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableEDITOR.DISABLEWARNINGSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDISABLEWARNINGSNull() {
                return this.IsNull(this.tableEDITOR.DISABLEWARNINGSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDISABLEWARNINGSNull() {
                this[this.tableEDITOR.DISABLEWARNINGSColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class UPDATERow : global::System.Data.DataRow {
            private UPDATEDataTable tableUPDATE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UPDATERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUPDATE = ((UPDATEDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AUTOUPDATE {
                get {
                    return ((bool)(this[this.tableUPDATE.AUTOUPDATEColumn]));
                }
                set {
                    this[this.tableUPDATE.AUTOUPDATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LASTUPDATEDATETIME {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableUPDATE.LASTUPDATEDATETIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte LASTUPDATEDATETIME in Tabelle UPDATE ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableUPDATE.LASTUPDATEDATETIMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLASTUPDATEDATETIMENull() {
                return this.IsNull(this.tableUPDATE.LASTUPDATEDATETIMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLASTUPDATEDATETIMENull() {
                this[this.tableUPDATE.LASTUPDATEDATETIMEColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SYMBOLSRow : global::System.Data.DataRow {
            private SYMBOLSDataTable tableSYMBOLS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SYMBOLSRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSYMBOLS = ((SYMBOLSDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SYMBOL {
                get {
                    try {
                        return ((string)(this[this.tableSYMBOLS.SYMBOLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte SYMBOL in Tabelle SYMBOLS ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableSYMBOLS.SYMBOLColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SHORTCUT_LETTER {
                get {
                    return ((string)(this[this.tableSYMBOLS.SHORTCUT_LETTERColumn]));
                }
                set {
                    this[this.tableSYMBOLS.SHORTCUT_LETTERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SHORTCUT_SHIFT {
                get {
                    return ((bool)(this[this.tableSYMBOLS.SHORTCUT_SHIFTColumn]));
                }
                set {
                    this[this.tableSYMBOLS.SHORTCUT_SHIFTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SHORTCUT_ALT {
                get {
                    return ((bool)(this[this.tableSYMBOLS.SHORTCUT_ALTColumn]));
                }
                set {
                    this[this.tableSYMBOLS.SHORTCUT_ALTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LANGUAGE {
                get {
                    return ((string)(this[this.tableSYMBOLS.LANGUAGEColumn]));
                }
                set {
                    this[this.tableSYMBOLS.LANGUAGEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DISABLED {
                get {
                    try {
                        return ((bool)(this[this.tableSYMBOLS.DISABLEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte DISABLED in Tabelle SYMBOLS ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableSYMBOLS.DISABLEDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSYMBOLNull() {
                return this.IsNull(this.tableSYMBOLS.SYMBOLColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSYMBOLNull() {
                this[this.tableSYMBOLS.SYMBOLColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDISABLEDNull() {
                return this.IsNull(this.tableSYMBOLS.DISABLEDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDISABLEDNull() {
                this[this.tableSYMBOLS.DISABLEDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class AUTOCORRECTIONLISTRow : global::System.Data.DataRow {
            private AUTOCORRECTIONLISTDataTable tableAUTOCORRECTIONLIST;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AUTOCORRECTIONLISTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAUTOCORRECTIONLIST = ((AUTOCORRECTIONLISTDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ORIGINAL {
                get {
                    try {
                        return ((string)(this[this.tableAUTOCORRECTIONLIST.ORIGINALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte ORIGINAL in Tabelle AUTOCORRECTIONLIST ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableAUTOCORRECTIONLIST.ORIGINALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CORRECTED {
                get {
                    try {
                        return ((string)(this[this.tableAUTOCORRECTIONLIST.CORRECTEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte CORRECTED in Tabelle AUTOCORRECTIONLIST ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableAUTOCORRECTIONLIST.CORRECTEDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LANGUAGE {
                get {
                    return ((string)(this[this.tableAUTOCORRECTIONLIST.LANGUAGEColumn]));
                }
                set {
                    this[this.tableAUTOCORRECTIONLIST.LANGUAGEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DISABLED {
                get {
                    try {
                        return ((bool)(this[this.tableAUTOCORRECTIONLIST.DISABLEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Der Wert für Spalte DISABLED in Tabelle AUTOCORRECTIONLIST ist DBNull.", e);
                    }
                }
                set {
                    this[this.tableAUTOCORRECTIONLIST.DISABLEDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsORIGINALNull() {
                return this.IsNull(this.tableAUTOCORRECTIONLIST.ORIGINALColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetORIGINALNull() {
                this[this.tableAUTOCORRECTIONLIST.ORIGINALColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCORRECTEDNull() {
                return this.IsNull(this.tableAUTOCORRECTIONLIST.CORRECTEDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCORRECTEDNull() {
                this[this.tableAUTOCORRECTIONLIST.CORRECTEDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDISABLEDNull() {
                return this.IsNull(this.tableAUTOCORRECTIONLIST.DISABLEDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDISABLEDNull() {
                this[this.tableAUTOCORRECTIONLIST.DISABLEDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class AUTOCORRECTIONRow : global::System.Data.DataRow {
            private AUTOCORRECTIONDataTable tableAUTOCORRECTION;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AUTOCORRECTIONRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAUTOCORRECTION = ((AUTOCORRECTIONDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ENABLED {
                get {
                    return ((bool)(this[this.tableAUTOCORRECTION.ENABLEDColumn]));
                }
                set {
                    this[this.tableAUTOCORRECTION.ENABLEDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DELETESTUPIDSPACES {
                get {
                    return ((bool)(this[this.tableAUTOCORRECTION.DELETESTUPIDSPACESColumn]));
                }
                set {
                    this[this.tableAUTOCORRECTION.DELETESTUPIDSPACESColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EXPORTOPTIONSRow : global::System.Data.DataRow {
            private EXPORTOPTIONSDataTable tableEXPORTOPTIONS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EXPORTOPTIONSRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEXPORTOPTIONS = ((EXPORTOPTIONSDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CHAPTERSORT {
                get {
                    return ((bool)(this[this.tableEXPORTOPTIONS.CHAPTERSORTColumn]));
                }
                set {
                    this[this.tableEXPORTOPTIONS.CHAPTERSORTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short SORTORDER {
                get {
                    return ((short)(this[this.tableEXPORTOPTIONS.SORTORDERColumn]));
                }
                set {
                    this[this.tableEXPORTOPTIONS.SORTORDERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SHOWSYNONYMS {
                get {
                    return ((bool)(this[this.tableEXPORTOPTIONS.SHOWSYNONYMSColumn]));
                }
                set {
                    this[this.tableEXPORTOPTIONS.SHOWSYNONYMSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SHOWCOMMENTS {
                get {
                    return ((bool)(this[this.tableEXPORTOPTIONS.SHOWCOMMENTSColumn]));
                }
                set {
                    this[this.tableEXPORTOPTIONS.SHOWCOMMENTSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool EXCHANGELANGUAGES {
                get {
                    return ((bool)(this[this.tableEXPORTOPTIONS.EXCHANGELANGUAGESColumn]));
                }
                set {
                    this[this.tableEXPORTOPTIONS.EXCHANGELANGUAGESColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SHOWPICS {
                get {
                    return ((bool)(this[this.tableEXPORTOPTIONS.SHOWPICSColumn]));
                }
                set {
                    this[this.tableEXPORTOPTIONS.SHOWPICSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short CSV_CHAPTERFORMAT {
                get {
                    return ((short)(this[this.tableEXPORTOPTIONS.CSV_CHAPTERFORMATColumn]));
                }
                set {
                    this[this.tableEXPORTOPTIONS.CSV_CHAPTERFORMATColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short CSV_COMPATIBILITY {
                get {
                    return ((short)(this[this.tableEXPORTOPTIONS.CSV_COMPATIBILITYColumn]));
                }
                set {
                    this[this.tableEXPORTOPTIONS.CSV_COMPATIBILITYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CSV_FIELDSEPERATOR {
                get {
                    return ((string)(this[this.tableEXPORTOPTIONS.CSV_FIELDSEPERATORColumn]));
                }
                set {
                    this[this.tableEXPORTOPTIONS.CSV_FIELDSEPERATORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CSV_TEXTSEPERATOR {
                get {
                    return ((string)(this[this.tableEXPORTOPTIONS.CSV_TEXTSEPERATORColumn]));
                }
                set {
                    this[this.tableEXPORTOPTIONS.CSV_TEXTSEPERATORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short FONTSIZE {
                get {
                    return ((short)(this[this.tableEXPORTOPTIONS.FONTSIZEColumn]));
                }
                set {
                    this[this.tableEXPORTOPTIONS.FONTSIZEColumn] = value;
                }
            }
        }
    }
}
