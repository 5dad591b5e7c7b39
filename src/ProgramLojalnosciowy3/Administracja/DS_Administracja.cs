/*
 * Holds the results of three stored procedures (groups, group point rules and users) in one
 * DataSet and gives each result a typed table and an adapter that fills it. The DataSet
 * constructor creates each table once and exposes it through a read-only property. Each table
 * declares its columns through DS_Wspolne.Kolumny and, through NewRowFromBuilder, makes each row
 * it creates an instance of its own typed row class. Typed row properties read values through
 * DS_Wspolne.Pole and write them straight to the column. An adapter's Fill passes the table, its
 * ClearBeforeFill flag and the procedure name to DS_Wspolne.Wypelnij.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

// Typowany DataSet DS_Administracja, w kształcie generowanym przez projektanta: tylko tabele, kolumny,
// pola wierszy i adaptery, których używa program. Adaptery wołają procedury przez DS_Wspolne.

namespace ProgramLojalnosciowy3.Administracja
{
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class DS_Administracja : DataSet
    {
        /// <summary>
        /// These fields are assigned only in the constructor, and the properties below return them
        /// as they are, so code that binds to a table keeps the same instance for the life of the
        /// DataSet.
        /// </summary>
        private zzs_loj_GrupaPobierzDataTable tablezzs_loj_GrupaPobierz;
        private zzs_loj_GrupaWyjatekPobierzDataTable tablezzs_loj_GrupaWyjatekPobierz;
        private zzs_loj_UzytkownikPobierzDataTable tablezzs_loj_UzytkownikPobierz;

        public DS_Administracja()
        {
            // BeginInit and EndInit bracket the three Tables.Add calls, so the DataSet stays in
            // its initializing state until all tables are registered.
            BeginInit();
            DataSetName = "DS_Administracja";
            // The assignment inside Add stores the table in its field and registers it in Tables
            // in a single step, so the field and the collection always hold the same instance.
            Tables.Add(tablezzs_loj_GrupaPobierz = new zzs_loj_GrupaPobierzDataTable());
            Tables.Add(tablezzs_loj_GrupaWyjatekPobierz = new zzs_loj_GrupaWyjatekPobierzDataTable());
            Tables.Add(tablezzs_loj_UzytkownikPobierz = new zzs_loj_UzytkownikPobierzDataTable());
            EndInit();
        }

        /// <summary>
        /// Browsable(false) hides the table from the property grid. Content tells the designer
        /// serializer to write out the table's contents rather than the property reference.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public zzs_loj_GrupaPobierzDataTable zzs_loj_GrupaPobierz { get { return tablezzs_loj_GrupaPobierz; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public zzs_loj_GrupaWyjatekPobierzDataTable zzs_loj_GrupaWyjatekPobierz { get { return tablezzs_loj_GrupaWyjatekPobierz; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public zzs_loj_UzytkownikPobierzDataTable zzs_loj_UzytkownikPobierz { get { return tablezzs_loj_UzytkownikPobierz; } }

        #region zzs_loj_GrupaPobierz

        public partial class zzs_loj_GrupaPobierzDataTable : DataTable, IEnumerable
        {
            public zzs_loj_GrupaPobierzDataTable()
            {
                TableName = "zzs_loj_GrupaPobierz";
                // Columns are given as alternating name and type pairs, here two columns: grt_Id
                // as int and grt_Nazwa as string. The accessor properties below look up these
                // exact names, and Columns[name] returns null for an unknown name, so the two
                // places must change together.
                DS_Wspolne.Kolumny(this,
                    "grt_Id", typeof(int), "grt_Nazwa", typeof(string));
            }

            public DataColumn grt_IdColumn { get { return Columns["grt_Id"]; } }
            public DataColumn grt_NazwaColumn { get { return Columns["grt_Nazwa"]; } }

            /// <summary>
            /// Rows.Count counts every row in Rows, including rows marked Deleted that have not yet
            /// been accepted.
            /// </summary>
            [Browsable(false)]
            public int Count { get { return Rows.Count; } }
            /// <summary>
            /// The cast succeeds because NewRowFromBuilder makes every row of this table a
            /// zzs_loj_GrupaPobierzRow. An index outside 0..Count-1 throws from Rows.
            /// </summary>
            public zzs_loj_GrupaPobierzRow this[int index] { get { return (zzs_loj_GrupaPobierzRow)Rows[index]; } }
            /// <summary>
            /// The enumerator yields object, so a foreach over the table that names the typed row
            /// class casts each row.
            /// </summary>
            public virtual IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
            protected override Type GetRowType() { return typeof(zzs_loj_GrupaPobierzRow); }
            /// <summary>
            /// DataTable calls this when NewRow or a load creates a row, which is what makes every
            /// row in Rows the typed class.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new zzs_loj_GrupaPobierzRow(builder); }
        }

        public partial class zzs_loj_GrupaPobierzRow : DataRow
        {
            /// <summary>
            /// This row class adds no field properties, so grt_Id and grt_Nazwa are read through
            /// the indexer, using the column name or grt_IdColumn and grt_NazwaColumn.
            /// </summary>
            internal zzs_loj_GrupaPobierzRow(DataRowBuilder rb) : base(rb) { }
        }

        #endregion

        #region zzs_loj_GrupaWyjatekPobierz

        public partial class zzs_loj_GrupaWyjatekPobierzDataTable : DataTable, IEnumerable
        {
            public zzs_loj_GrupaWyjatekPobierzDataTable()
            {
                TableName = "zzs_loj_GrupaWyjatekPobierz";
                // grt_Nazwa has a column here but no row property. The groups grid reads it by
                // field name "grt_Nazwa".
                DS_Wspolne.Kolumny(this,
                    "gr_id", typeof(int), "gr_grt_Id", typeof(int), "gr_wartosc", typeof(decimal),
                    "gr_iloscPkt", typeof(decimal), "grt_Nazwa", typeof(string));
            }

            public DataColumn gr_idColumn { get { return Columns["gr_id"]; } }
            public DataColumn gr_grt_IdColumn { get { return Columns["gr_grt_Id"]; } }
            public DataColumn gr_wartoscColumn { get { return Columns["gr_wartosc"]; } }
            public DataColumn gr_iloscPktColumn { get { return Columns["gr_iloscPkt"]; } }
            public DataColumn grt_NazwaColumn { get { return Columns["grt_Nazwa"]; } }

            [Browsable(false)]
            public int Count { get { return Rows.Count; } }
            public zzs_loj_GrupaWyjatekPobierzRow this[int index] { get { return (zzs_loj_GrupaWyjatekPobierzRow)Rows[index]; } }
            public virtual IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
            protected override Type GetRowType() { return typeof(zzs_loj_GrupaWyjatekPobierzRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new zzs_loj_GrupaWyjatekPobierzRow(builder); }
        }

        public partial class zzs_loj_GrupaWyjatekPobierzRow : DataRow
        {
            /// <summary>
            /// The owning table is cached as its typed class, so each property resolves its column
            /// through the table's accessors without casting Table again.
            /// </summary>
            private readonly zzs_loj_GrupaWyjatekPobierzDataTable vrcTabela;

            /// <summary>
            /// Table is the table whose NewRowFromBuilder created this row, so the cast holds for
            /// any row made by zzs_loj_GrupaWyjatekPobierzDataTable.
            /// </summary>
            internal zzs_loj_GrupaWyjatekPobierzRow(DataRowBuilder rb) : base(rb) { vrcTabela = (zzs_loj_GrupaWyjatekPobierzDataTable)Table; }

            /// <summary>
            /// Getters delegate to DS_Wspolne.Pole with the expected CLR type. Setters assign
            /// through the DataRow indexer, which marks an Unchanged row as Modified.
            /// </summary>
            public int gr_id { get { return DS_Wspolne.Pole<int>(this, vrcTabela.gr_idColumn); } set { this[vrcTabela.gr_idColumn] = value; } }
            public int gr_grt_Id { get { return DS_Wspolne.Pole<int>(this, vrcTabela.gr_grt_IdColumn); } set { this[vrcTabela.gr_grt_IdColumn] = value; } }
            /// <summary>
            /// Both amounts are decimal. The grid shows gr_wartosc with two decimals ("n2") and
            /// gr_iloscPkt with none ("n0"), but the stored values keep their full precision.
            /// </summary>
            public decimal gr_wartosc { get { return DS_Wspolne.Pole<decimal>(this, vrcTabela.gr_wartoscColumn); } set { this[vrcTabela.gr_wartoscColumn] = value; } }
            public decimal gr_iloscPkt { get { return DS_Wspolne.Pole<decimal>(this, vrcTabela.gr_iloscPktColumn); } set { this[vrcTabela.gr_iloscPktColumn] = value; } }
        }

        #endregion

        #region zzs_loj_UzytkownikPobierz

        public partial class zzs_loj_UzytkownikPobierzDataTable : DataTable, IEnumerable
        {
            public zzs_loj_UzytkownikPobierzDataTable()
            {
                TableName = "zzs_loj_UzytkownikPobierz";
                // Five columns: uz_id as int, and four string columns for first name, surname,
                // identifier and uz_haslo.
                DS_Wspolne.Kolumny(this,
                    "uz_id", typeof(int), "uz_imie", typeof(string), "uz_nazwisko", typeof(string),
                    "uz_identyfikator", typeof(string), "uz_haslo", typeof(string));
            }

            public DataColumn uz_idColumn { get { return Columns["uz_id"]; } }
            public DataColumn uz_imieColumn { get { return Columns["uz_imie"]; } }
            public DataColumn uz_nazwiskoColumn { get { return Columns["uz_nazwisko"]; } }
            public DataColumn uz_identyfikatorColumn { get { return Columns["uz_identyfikator"]; } }
            public DataColumn uz_hasloColumn { get { return Columns["uz_haslo"]; } }

            [Browsable(false)]
            public int Count { get { return Rows.Count; } }
            public zzs_loj_UzytkownikPobierzRow this[int index] { get { return (zzs_loj_UzytkownikPobierzRow)Rows[index]; } }
            public virtual IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
            protected override Type GetRowType() { return typeof(zzs_loj_UzytkownikPobierzRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new zzs_loj_UzytkownikPobierzRow(builder); }
        }

        public partial class zzs_loj_UzytkownikPobierzRow : DataRow
        {
            private readonly zzs_loj_UzytkownikPobierzDataTable vrcTabela;

            /// <summary>
            /// This follows the same typed-table caching as zzs_loj_GrupaWyjatekPobierzRow, and the
            /// cast holds for the same reason.
            /// </summary>
            internal zzs_loj_UzytkownikPobierzRow(DataRowBuilder rb) : base(rb) { vrcTabela = (zzs_loj_UzytkownikPobierzDataTable)Table; }

            public int uz_id { get { return DS_Wspolne.Pole<int>(this, vrcTabela.uz_idColumn); } set { this[vrcTabela.uz_idColumn] = value; } }
            public string uz_imie { get { return DS_Wspolne.Pole<string>(this, vrcTabela.uz_imieColumn); } set { this[vrcTabela.uz_imieColumn] = value; } }
            public string uz_nazwisko { get { return DS_Wspolne.Pole<string>(this, vrcTabela.uz_nazwiskoColumn); } set { this[vrcTabela.uz_nazwiskoColumn] = value; } }
            public string uz_identyfikator { get { return DS_Wspolne.Pole<string>(this, vrcTabela.uz_identyfikatorColumn); } set { this[vrcTabela.uz_identyfikatorColumn] = value; } }
            /// <summary>
            /// uz_haslo is a plain string column. The users grid binds only to the identifier,
            /// first name and surname.
            /// </summary>
            public string uz_haslo { get { return DS_Wspolne.Pole<string>(this, vrcTabela.uz_hasloColumn); } set { this[vrcTabela.uz_hasloColumn] = value; } }
        }

        #endregion
    }
}

namespace ProgramLojalnosciowy3.Administracja.DS_AdministracjaTableAdapters
{
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class zzs_loj_GrupaPobierzTableAdapter : Component
    {
        /// <summary>
        /// ClearBeforeFill starts as true. The adapter does nothing with the flag itself and only
        /// passes it to DS_Wspolne.Wypelnij.
        /// </summary>
        public zzs_loj_GrupaPobierzTableAdapter() { ClearBeforeFill = true; }

        public bool ClearBeforeFill { get; set; }

        public virtual int Fill(DS_Administracja.zzs_loj_GrupaPobierzDataTable dataTable)
        {
            // No procedure parameters are passed. The count returned is whatever
            // DS_Wspolne.Wypelnij returns.
            return DS_Wspolne.Wypelnij(dataTable, ClearBeforeFill, "zzs_loj_GrupaPobierz");
        }
    }

    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class zzs_loj_GrupaWyjatekPobierzTableAdapter : Component
    {
        public zzs_loj_GrupaWyjatekPobierzTableAdapter() { ClearBeforeFill = true; }

        public bool ClearBeforeFill { get; set; }

        public virtual int Fill(DS_Administracja.zzs_loj_GrupaWyjatekPobierzDataTable dataTable)
        {
            // This works the same way as the group adapter, naming the zzs_loj_GrupaWyjatekPobierz
            // procedure and passing no parameters.
            return DS_Wspolne.Wypelnij(dataTable, ClearBeforeFill, "zzs_loj_GrupaWyjatekPobierz");
        }
    }

    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class zzs_loj_UzytkownikPobierzTableAdapter : Component
    {
        public zzs_loj_UzytkownikPobierzTableAdapter() { ClearBeforeFill = true; }

        public bool ClearBeforeFill { get; set; }

        public virtual int Fill(DS_Administracja.zzs_loj_UzytkownikPobierzDataTable dataTable)
        {
            // This works the same way as the group adapter, naming the zzs_loj_UzytkownikPobierz
            // procedure and passing no parameters.
            return DS_Wspolne.Wypelnij(dataTable, ClearBeforeFill, "zzs_loj_UzytkownikPobierz");
        }
    }

    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class AdministracjaQueriesTableAdapter : Component
    {
    }
}
