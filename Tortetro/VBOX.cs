/*
 * Holds per-entry statistics keyed by a string ID in two typed DataSets: VBOX with three counters
 * plus a STATE column read as VocableState, and TRAINERQUERRYINFO with the counters only. Each set
 * builds its WORDINFO table in its constructor and returns that same table from its WORDINFO
 * property. The table turns every new row into a WORDINFORow, which lets its indexer cast the
 * entries of Rows. The row classes only read columns by name. The nested types of the two sets
 * share names but are separate types.
 */
namespace Tortetro {
    using System;
    using System.Data;

    /// <summary>
    ///The state of an entry in the learning box (Vokabelkasten): not in it, being learned, or
    ///kept there permanently. The glossary page writes the number into its "#VBoxChange" links.
    ///</summary>
    public enum VocableState {
        /// <summary>
        /// These numbers are what the STATE column stores, and WORDINFORow.STATE casts the stored
        /// int straight back, so renumbering a member would change the meaning of every saved
        /// value.
        /// </summary>
        NotLearned = 0,
        Learning = 1,
        Permanent = 2,
    }

    /// <summary>
    ///The learning box (Vokabelkasten): per entry ID how often it was asked, answered wrongly and
    ///rightly, and its state. The glossary page shows these in the viewer; an export has none.
    ///</summary>
    [Serializable()]
    public partial class VBOX : DataSet {
        private WORDINFODataTable tableWORDINFO;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public VBOX() {
            this.BeginInit();
            // DataSetName becomes the root element when the set is written as XML, and the table
            // name becomes the element of each row, so renaming either changes the file format.
            this.DataSetName = "VBOX";
            this.tableWORDINFO = new WORDINFODataTable();
            // Adding the table to Tables makes it part of the set for reading, writing and
            // clearing; holding it in the field alone would not.
            base.Tables.Add(this.tableWORDINFO);
            this.EndInit();
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public WORDINFODataTable WORDINFO {
            get {
                return this.tableWORDINFO;
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class WORDINFODataTable : DataTable {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WORDINFODataTable() {
                // The columns are added by name and type, and each row getter looks its value up
                // by the same name, so a renamed column needs its getter renamed too. No column is
                // made a key, so nothing here stops two rows from having the same ID.
                this.TableName = "WORDINFO";
                base.Columns.Add(new DataColumn("ID", typeof(string)));
                base.Columns.Add(new DataColumn("QUERRYCOUNT", typeof(int)));
                base.Columns.Add(new DataColumn("MISTAKECOUNT", typeof(int)));
                base.Columns.Add(new DataColumn("CORRECTCOUNT", typeof(int)));
                base.Columns.Add(new DataColumn("STATE", typeof(int)));
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WORDINFORow this[int index] {
                get {
                    // The cast holds because NewRowFromBuilder creates only WORDINFORow rows; an
                    // index outside 0 to Count - 1 throws from Rows.
                    return ((WORDINFORow)(this.Rows[index]));
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // DataTable calls this for each new row, whether it comes from NewRow or from
                // loading data, so every row of this table is a WORDINFORow.
                return new WORDINFORow(builder);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(WORDINFORow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class WORDINFORow : DataRow {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WORDINFORow(DataRowBuilder rb) :
                    base(rb) {
            }

            public string ID {
                get {
                    // The getters are read-only; values are written through the DataRow indexer
                    // with the column name.
                    return ((string)(this["ID"]));
                }
            }

            public int QUERRYCOUNT {
                get {
                    // A DBNull field fails this cast with InvalidCastException, so a row needs all
                    // its counters set before they are read.
                    return ((int)(this["QUERRYCOUNT"]));
                }
            }

            public int MISTAKECOUNT {
                get {
                    return ((int)(this["MISTAKECOUNT"]));
                }
            }

            public int CORRECTCOUNT {
                get {
                    return ((int)(this["CORRECTCOUNT"]));
                }
            }

            public VocableState STATE {
                get {
                    // Reads the int and casts it to VocableState: a stored 2 gives Permanent, and
                    // a number outside 0 to 2 comes back as an unnamed enum value, not as an
                    // error.
                    return ((VocableState)((int)(this["STATE"])));
                }
            }
        }
    }

    /// <summary>
    ///What a trainer session asked: per entry ID how often it was asked, answered wrongly and
    ///rightly in this session. The glossary page shows it beside the learning box's totals.
    ///</summary>
    [Serializable()]
    public partial class TRAINERQUERRYINFO : DataSet {
        private WORDINFODataTable tableWORDINFO;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TRAINERQUERRYINFO() {
            this.BeginInit();
            // This name differs from VBOX, so XML written from the two sets has different root
            // elements, while both use the row element WORDINFO.
            this.DataSetName = "TRAINERQUERRYINFO";
            this.tableWORDINFO = new WORDINFODataTable();
            base.Tables.Add(this.tableWORDINFO);
            this.EndInit();
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public WORDINFODataTable WORDINFO {
            get {
                return this.tableWORDINFO;
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class WORDINFODataTable : DataTable {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WORDINFODataTable() {
                this.TableName = "WORDINFO";
                base.Columns.Add(new DataColumn("ID", typeof(string)));
                base.Columns.Add(new DataColumn("QUERRYCOUNT", typeof(int)));
                base.Columns.Add(new DataColumn("MISTAKECOUNT", typeof(int)));
                base.Columns.Add(new DataColumn("CORRECTCOUNT", typeof(int)));
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WORDINFORow this[int index] {
                get {
                    return ((WORDINFORow)(this.Rows[index]));
                }
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new WORDINFORow(builder);
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(WORDINFORow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class WORDINFORow : DataRow {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WORDINFORow(DataRowBuilder rb) :
                    base(rb) {
            }

            public string ID {
                get {
                    return ((string)(this["ID"]));
                }
            }

            public int QUERRYCOUNT {
                get {
                    return ((int)(this["QUERRYCOUNT"]));
                }
            }

            public int MISTAKECOUNT {
                get {
                    return ((int)(this["MISTAKECOUNT"]));
                }
            }

            public int CORRECTCOUNT {
                get {
                    return ((int)(this["CORRECTCOUNT"]));
                }
            }
        }
    }
}
