/*
 * Defines a DataSet with four result tables and one adapter per table. The DataSet constructor
 * creates all four tables and keeps them in fields exposed as read-only properties. Each table
 * declares its columns through DS_Wspolne.Kolumny as name and type pairs and looks them up again
 * by the same names, so a renamed column must change in both places. Typed rows read fields
 * through DS_Wspolne.Pole and write them through the row indexer. Each adapter's Fill hands its
 * table, its ClearBeforeFill flag, a procedure name equal to the table's TableName and any
 * parameters from DS_Wspolne.Parametr to DS_Wspolne.Wypelnij and returns its result.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

// Typowany DataSet DS_Nagroda, w kształcie generowanym przez projektanta: tylko tabele, kolumny,
// pola wierszy i adaptery, których używa program. Adaptery wołają procedury przez DS_Wspolne.

namespace ProgramLojalnosciowy3.Nagrody
{
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class DS_Nagroda : DataSet
    {
        /// <summary>
        /// Assigned only in the constructor and read back by the matching properties, so each
        /// property returns the same instance that sits in Tables.
        /// </summary>
        private zzs_loj_NagrodaPobierzDataTable tablezzs_loj_NagrodaPobierz;
        private zzs_loj_TowarPobierzDataTable tablezzs_loj_TowarPobierz;
        private zzs_loj_GrupaPobierzDataTable tablezzs_loj_GrupaPobierz;
        private zzs_loj_NagrodaHistoriaKhPobierzDataTable tablezzs_loj_NagrodaHistoriaKhPobierz;

        /// <summary>
        /// Each table is created and added inside the BeginInit/EndInit pair and the same reference
        /// is stored in its field, so the zzs_loj_NagrodaPobierz property and
        /// Tables["zzs_loj_NagrodaPobierz"] refer to one object.
        /// </summary>
        public DS_Nagroda()
        {
            BeginInit();
            DataSetName = "DS_Nagroda";
            Tables.Add(tablezzs_loj_NagrodaPobierz = new zzs_loj_NagrodaPobierzDataTable());
            Tables.Add(tablezzs_loj_TowarPobierz = new zzs_loj_TowarPobierzDataTable());
            Tables.Add(tablezzs_loj_GrupaPobierz = new zzs_loj_GrupaPobierzDataTable());
            Tables.Add(tablezzs_loj_NagrodaHistoriaKhPobierz = new zzs_loj_NagrodaHistoriaKhPobierzDataTable());
            EndInit();
        }

        /// <summary>
        /// Read-only: the table can be filled or cleared but not replaced. Browsable(false) hides
        /// it from the property grid, and Content makes the designer serializer write its contents
        /// instead of assigning a new object.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public zzs_loj_NagrodaPobierzDataTable zzs_loj_NagrodaPobierz { get { return tablezzs_loj_NagrodaPobierz; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public zzs_loj_TowarPobierzDataTable zzs_loj_TowarPobierz { get { return tablezzs_loj_TowarPobierz; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public zzs_loj_GrupaPobierzDataTable zzs_loj_GrupaPobierz { get { return tablezzs_loj_GrupaPobierz; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public zzs_loj_NagrodaHistoriaKhPobierzDataTable zzs_loj_NagrodaHistoriaKhPobierz { get { return tablezzs_loj_NagrodaHistoriaKhPobierz; } }

        #region zzs_loj_NagrodaPobierz

        public partial class zzs_loj_NagrodaPobierzDataTable : DataTable, IEnumerable
        {
            /// <summary>
            /// Eight columns are declared; tw_Symbol and tw_Nazwa have column accessors but no
            /// typed row property, so rows expose them only through the indexer.
            /// </summary>
            public zzs_loj_NagrodaPobierzDataTable()
            {
                TableName = "zzs_loj_NagrodaPobierz";
                DS_Wspolne.Kolumny(this,
                    "na_id", typeof(int), "na_nazwa", typeof(string), "na_opis", typeof(string),
                    "na_iloscpkt", typeof(decimal), "na_ilebrakuje", typeof(string),
                    "tw_Id", typeof(int), "tw_Symbol", typeof(string), "tw_Nazwa", typeof(string));
            }

            /// <summary>
            /// Each accessor looks its column up by name on every call; the Columns indexer returns
            /// null for a name that is not present, so a misspelt name here shows up as a null
            /// column wherever a row property uses it.
            /// </summary>
            public DataColumn na_idColumn { get { return Columns["na_id"]; } }
            public DataColumn na_nazwaColumn { get { return Columns["na_nazwa"]; } }
            public DataColumn na_opisColumn { get { return Columns["na_opis"]; } }
            public DataColumn na_iloscpktColumn { get { return Columns["na_iloscpkt"]; } }
            public DataColumn na_ilebrakujeColumn { get { return Columns["na_ilebrakuje"]; } }
            public DataColumn tw_IdColumn { get { return Columns["tw_Id"]; } }
            public DataColumn tw_SymbolColumn { get { return Columns["tw_Symbol"]; } }
            public DataColumn tw_NazwaColumn { get { return Columns["tw_Nazwa"]; } }

            /// <summary>
            /// Same value as Rows.Count, hidden from the property grid.
            /// </summary>
            [Browsable(false)]
            public int Count { get { return Rows.Count; } }
            /// <summary>
            /// Casts the row at that position to the typed row; an index outside 0 to Count-1
            /// throws from Rows. The cast holds for rows this table builds itself through
            /// NewRowFromBuilder.
            /// </summary>
            public zzs_loj_NagrodaPobierzRow this[int index] { get { return (zzs_loj_NagrodaPobierzRow)Rows[index]; } }
            /// <summary>
            /// Enumerates Rows, so foreach over the table yields rows typed as object; a loop
            /// variable of the typed row class casts each one.
            /// </summary>
            public virtual IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
            /// <summary>
            /// GetRowType and NewRowFromBuilder make the DataTable build zzs_loj_NagrodaPobierzRow
            /// instances for NewRow and when loading data; without them rows would be plain DataRow
            /// and the typed indexer and typed loops would fail their casts.
            /// </summary>
            protected override Type GetRowType() { return typeof(zzs_loj_NagrodaPobierzRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new zzs_loj_NagrodaPobierzRow(builder); }
        }

        public partial class zzs_loj_NagrodaPobierzRow : DataRow
        {
            /// <summary>
            /// Owning table cached so property accessors reach the column objects without casting
            /// Table on each call.
            /// </summary>
            private readonly zzs_loj_NagrodaPobierzDataTable vrcTabela;

            /// <summary>
            /// The base constructor has already taken the table from the builder, so Table is set
            /// here and the cast succeeds for rows built by this table.
            /// </summary>
            internal zzs_loj_NagrodaPobierzRow(DataRowBuilder rb) : base(rb) { vrcTabela = (zzs_loj_NagrodaPobierzDataTable)Table; }

            /// <summary>
            /// Getters hand the row and column to DS_Wspolne.Pole&lt;T&gt;, which is left to turn
            /// the stored value into T; setters write through the row indexer, which converts the
            /// value to the column's DataType or throws.
            /// </summary>
            public int na_id { get { return DS_Wspolne.Pole<int>(this, vrcTabela.na_idColumn); } set { this[vrcTabela.na_idColumn] = value; } }
            public string na_nazwa { get { return DS_Wspolne.Pole<string>(this, vrcTabela.na_nazwaColumn); } set { this[vrcTabela.na_nazwaColumn] = value; } }
            public string na_opis { get { return DS_Wspolne.Pole<string>(this, vrcTabela.na_opisColumn); } set { this[vrcTabela.na_opisColumn] = value; } }
            public decimal na_iloscpkt { get { return DS_Wspolne.Pole<decimal>(this, vrcTabela.na_iloscpktColumn); } set { this[vrcTabela.na_iloscpktColumn] = value; } }
            public string na_ilebrakuje { get { return DS_Wspolne.Pole<string>(this, vrcTabela.na_ilebrakujeColumn); } set { this[vrcTabela.na_ilebrakujeColumn] = value; } }
            public int tw_Id { get { return DS_Wspolne.Pole<int>(this, vrcTabela.tw_IdColumn); } set { this[vrcTabela.tw_IdColumn] = value; } }
        }

        #endregion

        #region zzs_loj_TowarPobierz

        public partial class zzs_loj_TowarPobierzDataTable : DataTable, IEnumerable
        {
            /// <summary>
            /// Four columns are declared; tw_Symbol has a column accessor but no typed row
            /// property.
            /// </summary>
            public zzs_loj_TowarPobierzDataTable()
            {
                TableName = "zzs_loj_TowarPobierz";
                DS_Wspolne.Kolumny(this,
                    "tw_Id", typeof(int), "tw_Symbol", typeof(string), "tw_Nazwa", typeof(string),
                    "tw_Opis", typeof(string));
            }

            public DataColumn tw_IdColumn { get { return Columns["tw_Id"]; } }
            public DataColumn tw_SymbolColumn { get { return Columns["tw_Symbol"]; } }
            public DataColumn tw_NazwaColumn { get { return Columns["tw_Nazwa"]; } }
            public DataColumn tw_OpisColumn { get { return Columns["tw_Opis"]; } }

            [Browsable(false)]
            public int Count { get { return Rows.Count; } }
            public zzs_loj_TowarPobierzRow this[int index] { get { return (zzs_loj_TowarPobierzRow)Rows[index]; } }
            public virtual IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
            protected override Type GetRowType() { return typeof(zzs_loj_TowarPobierzRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new zzs_loj_TowarPobierzRow(builder); }
        }

        public partial class zzs_loj_TowarPobierzRow : DataRow
        {
            private readonly zzs_loj_TowarPobierzDataTable vrcTabela;

            internal zzs_loj_TowarPobierzRow(DataRowBuilder rb) : base(rb) { vrcTabela = (zzs_loj_TowarPobierzDataTable)Table; }

            /// <summary>
            /// Typed access covers tw_Id, tw_Nazwa and tw_Opis only; tw_Symbol is read through the
            /// indexer or tw_SymbolColumn.
            /// </summary>
            public int tw_Id { get { return DS_Wspolne.Pole<int>(this, vrcTabela.tw_IdColumn); } set { this[vrcTabela.tw_IdColumn] = value; } }
            public string tw_Nazwa { get { return DS_Wspolne.Pole<string>(this, vrcTabela.tw_NazwaColumn); } set { this[vrcTabela.tw_NazwaColumn] = value; } }
            public string tw_Opis { get { return DS_Wspolne.Pole<string>(this, vrcTabela.tw_OpisColumn); } set { this[vrcTabela.tw_OpisColumn] = value; } }
        }

        #endregion

        #region zzs_loj_GrupaPobierz

        public partial class zzs_loj_GrupaPobierzDataTable : DataTable, IEnumerable
        {
            public zzs_loj_GrupaPobierzDataTable()
            {
                // Two columns, filled by zzs_loj_GrupaPobierzTableAdapter.Fill without any
                // parameters.
                TableName = "zzs_loj_GrupaPobierz";
                DS_Wspolne.Kolumny(this,
                    "grt_Id", typeof(int), "grt_Nazwa", typeof(string));
            }

            public DataColumn grt_IdColumn { get { return Columns["grt_Id"]; } }
            public DataColumn grt_NazwaColumn { get { return Columns["grt_Nazwa"]; } }

            [Browsable(false)]
            public int Count { get { return Rows.Count; } }
            public zzs_loj_GrupaPobierzRow this[int index] { get { return (zzs_loj_GrupaPobierzRow)Rows[index]; } }
            public virtual IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
            protected override Type GetRowType() { return typeof(zzs_loj_GrupaPobierzRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new zzs_loj_GrupaPobierzRow(builder); }
        }

        public partial class zzs_loj_GrupaPobierzRow : DataRow
        {
            /// <summary>
            /// No typed properties: grt_Id and grt_Nazwa are read through the indexer, by name or
            /// through grt_IdColumn and grt_NazwaColumn.
            /// </summary>
            internal zzs_loj_GrupaPobierzRow(DataRowBuilder rb) : base(rb) { }
        }

        #endregion

        #region zzs_loj_NagrodaHistoriaKhPobierz

        public partial class zzs_loj_NagrodaHistoriaKhPobierzDataTable : DataTable, IEnumerable
        {
            public zzs_loj_NagrodaHistoriaKhPobierzDataTable()
            {
                TableName = "zzs_loj_NagrodaHistoriaKhPobierz";
                // Five columns are declared, but nh_dataAnulowania has no accessor property, so it
                // is reachable only by name through Columns or a row's indexer.
                DS_Wspolne.Kolumny(this,
                    "pu_data", typeof(DateTime), "na_nazwa", typeof(string),
                    "adr_Nazwa", typeof(string), "kh_Symbol", typeof(string),
                    "nh_dataAnulowania", typeof(DateTime));
            }

            public DataColumn pu_dataColumn { get { return Columns["pu_data"]; } }
            public DataColumn na_nazwaColumn { get { return Columns["na_nazwa"]; } }
            public DataColumn adr_NazwaColumn { get { return Columns["adr_Nazwa"]; } }
            public DataColumn kh_SymbolColumn { get { return Columns["kh_Symbol"]; } }

            [Browsable(false)]
            public int Count { get { return Rows.Count; } }
            public zzs_loj_NagrodaHistoriaKhPobierzRow this[int index] { get { return (zzs_loj_NagrodaHistoriaKhPobierzRow)Rows[index]; } }
            public virtual IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
            protected override Type GetRowType() { return typeof(zzs_loj_NagrodaHistoriaKhPobierzRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new zzs_loj_NagrodaHistoriaKhPobierzRow(builder); }
        }

        public partial class zzs_loj_NagrodaHistoriaKhPobierzRow : DataRow
        {
            /// <summary>
            /// Has no typed properties; every field of this table is read through the row indexer.
            /// </summary>
            internal zzs_loj_NagrodaHistoriaKhPobierzRow(DataRowBuilder rb) : base(rb) { }
        }

        #endregion
    }
}

namespace ProgramLojalnosciowy3.Nagrody.DS_NagrodaTableAdapters
{
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class zzs_loj_NagrodaPobierzTableAdapter : Component
    {
        /// <summary>
        /// ClearBeforeFill starts as true; it is read on each Fill and passed unchanged to
        /// DS_Wspolne.Wypelnij, so setting it after construction affects later fills.
        /// </summary>
        public zzs_loj_NagrodaPobierzTableAdapter() { ClearBeforeFill = true; }

        public bool ClearBeforeFill { get; set; }

        public virtual int Fill(DS_Nagroda.zzs_loj_NagrodaPobierzDataTable dataTable, int na_id)
        {
            return DS_Wspolne.Wypelnij(dataTable, ClearBeforeFill, "zzs_loj_NagrodaPobierz",
                DS_Wspolne.Parametr("@na_id", SqlDbType.Int, na_id));
        }
    }

    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class zzs_loj_TowarPobierzTableAdapter : Component
    {
        public zzs_loj_TowarPobierzTableAdapter() { ClearBeforeFill = true; }

        public bool ClearBeforeFill { get; set; }

        public virtual int Fill(DS_Nagroda.zzs_loj_TowarPobierzDataTable dataTable, int tw_Id, string tw_Symbol, string tw_Nazwa, int grt_Id, bool tw_Usluga)
        {
            return DS_Wspolne.Wypelnij(dataTable, ClearBeforeFill, "zzs_loj_TowarPobierz",
                DS_Wspolne.Parametr("@tw_Id", SqlDbType.Int, tw_Id),
                DS_Wspolne.Parametr("@tw_Symbol", SqlDbType.VarChar, tw_Symbol),
                DS_Wspolne.Parametr("@tw_Nazwa", SqlDbType.VarChar, tw_Nazwa),
                DS_Wspolne.Parametr("@grt_Id", SqlDbType.Int, grt_Id),
                DS_Wspolne.Parametr("@tw_Usluga", SqlDbType.Bit, tw_Usluga));
        }
    }

    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class zzs_loj_GrupaPobierzTableAdapter : Component
    {
        public zzs_loj_GrupaPobierzTableAdapter() { ClearBeforeFill = true; }

        public bool ClearBeforeFill { get; set; }

        /// <summary>
        /// The only adapter whose Fill sends no parameters.
        /// </summary>
        public virtual int Fill(DS_Nagroda.zzs_loj_GrupaPobierzDataTable dataTable)
        {
            return DS_Wspolne.Wypelnij(dataTable, ClearBeforeFill, "zzs_loj_GrupaPobierz");
        }
    }

    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class zzs_loj_NagrodaHistoriaKhPobierzTableAdapter : Component
    {
        public zzs_loj_NagrodaHistoriaKhPobierzTableAdapter() { ClearBeforeFill = true; }

        public bool ClearBeforeFill { get; set; }

        public virtual int Fill(DS_Nagroda.zzs_loj_NagrodaHistoriaKhPobierzDataTable dataTable, int na_id)
        {
            return DS_Wspolne.Wypelnij(dataTable, ClearBeforeFill, "zzs_loj_NagrodaHistoriaKhPobierz",
                DS_Wspolne.Parametr("@na_id", SqlDbType.Int, na_id));
        }
    }
}
