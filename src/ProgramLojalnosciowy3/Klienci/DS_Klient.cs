/*
 * Holds the results of nine stored procedures in typed tables, each paired with a typed row class,
 * and provides one Fill adapter per table plus an adapter for two scalar queries. Each table
 * builds its columns through DS_Wspolne.Kolumny and exposes some of them as DataColumn properties
 * that look the column up by name. The row properties read through DS_Wspolne.Pole and write
 * through the DataRow indexer, using those same properties. Every Fill hands its table, its
 * ClearBeforeFill flag, a procedure name equal to the table name and typed parameters to
 * DS_Wspolne.Wypelnij. The DataSet creates all nine tables once, in its constructor, and keeps
 * them for its lifetime.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

// Typowany DataSet DS_Klient, w kształcie generowanym przez projektanta: tylko tabele, kolumny,
// pola wierszy i adaptery, których używa program. Adaptery wołają procedury przez DS_Wspolne.

namespace ProgramLojalnosciowy3.Klienci
{
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class DS_Klient : DataSet
    {
        /// <summary>
        /// One field per table, each assigned once in the constructor; the get-only properties
        /// below return these same objects, so code going through a property and code going through
        /// Tables reach one instance.
        /// </summary>
        private zzs_loj_KlientPobierzDataTable tablezzs_loj_KlientPobierz;
        private zzs_loj_PunktPobierzDataTable tablezzs_loj_PunktPobierz;
        private zzs_loj_NagrodaPobierzDataTable tablezzs_loj_NagrodaPobierz;
        private zzs_loj_UrodzinyPobierzDataTable tablezzs_loj_UrodzinyPobierz;
        private zzs_loj_WniosekPobierzDataTable tablezzs_loj_WniosekPobierz;
        private zzs_loj_KontrahentPobierzDataTable tablezzs_loj_KontrahentPobierz;
        private zzs_loj_PanstwoPobierzDataTable tablezzs_loj_PanstwoPobierz;
        private zzs_loj_WojewodztwoPobierzDataTable tablezzs_loj_WojewodztwoPobierz;
        private zzs_loj_GrupaKhPobierzDataTable tablezzs_loj_GrupaKhPobierz;

        public DS_Klient()
        {
            // BeginInit and EndInit bracket the naming and the table additions, so the DataSet
            // handles them as a single initialization step.
            BeginInit();
            // DataSetName is the name the DataSet uses as the root element when it is written to
            // or read from XML.
            DataSetName = "DS_Klient";
            // Each assignment stores the new table in its field and hands the same object to
            // Tables.Add. Tables.Add refuses a table whose name is already in the collection and a
            // table that already belongs to it, so the nine distinct TableName values set by the
            // table constructors are what let all nine be added.
            Tables.Add(tablezzs_loj_KlientPobierz = new zzs_loj_KlientPobierzDataTable());
            Tables.Add(tablezzs_loj_PunktPobierz = new zzs_loj_PunktPobierzDataTable());
            Tables.Add(tablezzs_loj_NagrodaPobierz = new zzs_loj_NagrodaPobierzDataTable());
            Tables.Add(tablezzs_loj_UrodzinyPobierz = new zzs_loj_UrodzinyPobierzDataTable());
            Tables.Add(tablezzs_loj_WniosekPobierz = new zzs_loj_WniosekPobierzDataTable());
            Tables.Add(tablezzs_loj_KontrahentPobierz = new zzs_loj_KontrahentPobierzDataTable());
            Tables.Add(tablezzs_loj_PanstwoPobierz = new zzs_loj_PanstwoPobierzDataTable());
            Tables.Add(tablezzs_loj_WojewodztwoPobierz = new zzs_loj_WojewodztwoPobierzDataTable());
            Tables.Add(tablezzs_loj_GrupaKhPobierz = new zzs_loj_GrupaKhPobierzDataTable());
            EndInit();
        }

        /// <summary>
        /// Browsable(false) keeps the table out of the property grid, and Content tells the
        /// designer to serialize the table's contents rather than the property itself; with no
        /// setter, the table can be emptied or refilled but never swapped for another object.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public zzs_loj_KlientPobierzDataTable zzs_loj_KlientPobierz { get { return tablezzs_loj_KlientPobierz; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public zzs_loj_PunktPobierzDataTable zzs_loj_PunktPobierz { get { return tablezzs_loj_PunktPobierz; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public zzs_loj_NagrodaPobierzDataTable zzs_loj_NagrodaPobierz { get { return tablezzs_loj_NagrodaPobierz; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public zzs_loj_UrodzinyPobierzDataTable zzs_loj_UrodzinyPobierz { get { return tablezzs_loj_UrodzinyPobierz; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public zzs_loj_WniosekPobierzDataTable zzs_loj_WniosekPobierz { get { return tablezzs_loj_WniosekPobierz; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public zzs_loj_KontrahentPobierzDataTable zzs_loj_KontrahentPobierz { get { return tablezzs_loj_KontrahentPobierz; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public zzs_loj_PanstwoPobierzDataTable zzs_loj_PanstwoPobierz { get { return tablezzs_loj_PanstwoPobierz; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public zzs_loj_WojewodztwoPobierzDataTable zzs_loj_WojewodztwoPobierz { get { return tablezzs_loj_WojewodztwoPobierz; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public zzs_loj_GrupaKhPobierzDataTable zzs_loj_GrupaKhPobierz { get { return tablezzs_loj_GrupaKhPobierz; } }

        #region zzs_loj_KlientPobierz

        public partial class zzs_loj_KlientPobierzDataTable : DataTable, IEnumerable
        {
            public zzs_loj_KlientPobierzDataTable()
            {
                TableName = "zzs_loj_KlientPobierz";
                // Kolumny receives alternating name and type arguments, nine pairs here, from
                // kh_Id as int to grk_Nazwa as string. The column accessors below find columns by
                // these exact strings, so a name changed here must be changed there too.
                DS_Wspolne.Kolumny(this,
                    "kh_Id", typeof(int), "kh_Symbol", typeof(string), "adr_Nazwa", typeof(string),
                    "adr_Adres", typeof(string), "adr_Miejscowosc", typeof(string),
                    "Wartosc", typeof(decimal), "Ilosc", typeof(decimal), "rt_Nazwa", typeof(string),
                    "grk_Nazwa", typeof(string));
            }

            /// <summary>
            /// Six of the nine columns have accessors; adr_Adres, Wartosc and rt_Nazwa are
            /// reachable only through Columns or the row indexer by name. Each accessor searches
            /// Columns on every call, and DataColumnCollection returns null for a name it does not
            /// hold.
            /// </summary>
            public DataColumn kh_IdColumn { get { return Columns["kh_Id"]; } }
            public DataColumn kh_SymbolColumn { get { return Columns["kh_Symbol"]; } }
            public DataColumn adr_NazwaColumn { get { return Columns["adr_Nazwa"]; } }
            public DataColumn adr_MiejscowoscColumn { get { return Columns["adr_Miejscowosc"]; } }
            public DataColumn IloscColumn { get { return Columns["Ilosc"]; } }
            public DataColumn grk_NazwaColumn { get { return Columns["grk_Nazwa"]; } }

            /// <summary>
            /// Rows.Count includes rows marked Deleted until AcceptChanges removes them, so Count
            /// can exceed the number of rows a bound grid shows.
            /// </summary>
            [Browsable(false)]
            public int Count { get { return Rows.Count; } }
            /// <summary>
            /// The cast holds because NewRowFromBuilder below builds every row of this table as the
            /// typed class; an index outside 0 to Count - 1 makes Rows throw
            /// IndexOutOfRangeException.
            /// </summary>
            public zzs_loj_KlientPobierzRow this[int index] { get { return (zzs_loj_KlientPobierzRow)Rows[index]; } }
            /// <summary>
            /// Lets foreach run directly on the table; the enumerator yields rows as object, so a
            /// loop that declares the row type casts each item.
            /// </summary>
            public virtual IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
            /// <summary>
            /// GetRowType and NewRowFromBuilder must name the same class: DataTable calls
            /// NewRowFromBuilder for each row it creates, including rows a fill adds, and that is
            /// what keeps every row typed.
            /// </summary>
            protected override Type GetRowType() { return typeof(zzs_loj_KlientPobierzRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new zzs_loj_KlientPobierzRow(builder); }
        }

        public partial class zzs_loj_KlientPobierzRow : DataRow
        {
            /// <summary>
            /// The owning table, cast once so each property reaches its column accessors without
            /// casting Table on every access.
            /// </summary>
            private readonly zzs_loj_KlientPobierzDataTable vrcTabela;

            /// <summary>
            /// Internal because only the table creates rows, through NewRowFromBuilder; base(rb)
            /// has already attached the row to its table, so Table is set when the cast runs.
            /// </summary>
            internal zzs_loj_KlientPobierzRow(DataRowBuilder rb) : base(rb) { vrcTabela = (zzs_loj_KlientPobierzDataTable)Table; }

            /// <summary>
            /// Getters go through DS_Wspolne.Pole with the property's type. Setters write through
            /// the DataRow indexer, which converts the value to the column type, throws if it
            /// cannot, and turns an Unchanged row into Modified. Only kh_Id and Ilosc have
            /// properties; the other seven columns are read by name.
            /// </summary>
            public int kh_Id { get { return DS_Wspolne.Pole<int>(this, vrcTabela.kh_IdColumn); } set { this[vrcTabela.kh_IdColumn] = value; } }
            public decimal Ilosc { get { return DS_Wspolne.Pole<decimal>(this, vrcTabela.IloscColumn); } set { this[vrcTabela.IloscColumn] = value; } }
        }

        #endregion

        #region zzs_loj_PunktPobierz

        public partial class zzs_loj_PunktPobierzDataTable : DataTable, IEnumerable
        {
            public zzs_loj_PunktPobierzDataTable()
            {
                TableName = "zzs_loj_PunktPobierz";
                // Seven pairs: pu_id, pu_obiekt_Id and typ as int, pu_data as DateTime, pu_dok_Id
                // and opis as string, and ilosc as decimal.
                DS_Wspolne.Kolumny(this,
                    "pu_id", typeof(int), "pu_obiekt_Id", typeof(int), "typ", typeof(int),
                    "pu_data", typeof(DateTime), "pu_dok_Id", typeof(string), "opis", typeof(string),
                    "ilosc", typeof(decimal));
            }

            /// <summary>
            /// Accessors cover the first four columns only; pu_dok_Id, opis and ilosc are read by
            /// name.
            /// </summary>
            public DataColumn pu_idColumn { get { return Columns["pu_id"]; } }
            public DataColumn pu_obiekt_IdColumn { get { return Columns["pu_obiekt_Id"]; } }
            public DataColumn typColumn { get { return Columns["typ"]; } }
            /// <summary>
            /// pu_data has an accessor but no row property below, so the date is read as
            /// row[pu_dataColumn] and comes back as object.
            /// </summary>
            public DataColumn pu_dataColumn { get { return Columns["pu_data"]; } }

            [Browsable(false)]
            public int Count { get { return Rows.Count; } }
            /// <summary>
            /// The same cast rule as in the client table: it holds for every row, because this
            /// table's NewRowFromBuilder creates only zzs_loj_PunktPobierzRow.
            /// </summary>
            public zzs_loj_PunktPobierzRow this[int index] { get { return (zzs_loj_PunktPobierzRow)Rows[index]; } }
            public virtual IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
            protected override Type GetRowType() { return typeof(zzs_loj_PunktPobierzRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new zzs_loj_PunktPobierzRow(builder); }
        }

        public partial class zzs_loj_PunktPobierzRow : DataRow
        {
            private readonly zzs_loj_PunktPobierzDataTable vrcTabela;

            internal zzs_loj_PunktPobierzRow(DataRowBuilder rb) : base(rb) { vrcTabela = (zzs_loj_PunktPobierzDataTable)Table; }

            /// <summary>
            /// The three properties are all int and all read through Pole&lt;int&gt;; typ is
            /// exposed as a plain number, with no mapping to names in this class.
            /// </summary>
            public int pu_id { get { return DS_Wspolne.Pole<int>(this, vrcTabela.pu_idColumn); } set { this[vrcTabela.pu_idColumn] = value; } }
            public int pu_obiekt_Id { get { return DS_Wspolne.Pole<int>(this, vrcTabela.pu_obiekt_IdColumn); } set { this[vrcTabela.pu_obiekt_IdColumn] = value; } }
            public int typ { get { return DS_Wspolne.Pole<int>(this, vrcTabela.typColumn); } set { this[vrcTabela.typColumn] = value; } }
        }

        #endregion

        #region zzs_loj_NagrodaPobierz

        public partial class zzs_loj_NagrodaPobierzDataTable : DataTable, IEnumerable
        {
            public zzs_loj_NagrodaPobierzDataTable()
            {
                TableName = "zzs_loj_NagrodaPobierz";
                // Eight pairs; na_iloscpkt is decimal while na_ilebrakuje is string, so comparing
                // the two needs a conversion first.
                DS_Wspolne.Kolumny(this,
                    "na_id", typeof(int), "na_nazwa", typeof(string), "na_opis", typeof(string),
                    "na_iloscpkt", typeof(decimal), "na_ilebrakuje", typeof(string),
                    "tw_Id", typeof(int), "tw_Symbol", typeof(string), "tw_Nazwa", typeof(string));
            }

            /// <summary>
            /// Every one of the eight columns has an accessor here, although the row class exposes
            /// only three of them as properties.
            /// </summary>
            public DataColumn na_idColumn { get { return Columns["na_id"]; } }
            public DataColumn na_nazwaColumn { get { return Columns["na_nazwa"]; } }
            public DataColumn na_opisColumn { get { return Columns["na_opis"]; } }
            public DataColumn na_iloscpktColumn { get { return Columns["na_iloscpkt"]; } }
            public DataColumn na_ilebrakujeColumn { get { return Columns["na_ilebrakuje"]; } }
            public DataColumn tw_IdColumn { get { return Columns["tw_Id"]; } }
            public DataColumn tw_SymbolColumn { get { return Columns["tw_Symbol"]; } }
            public DataColumn tw_NazwaColumn { get { return Columns["tw_Nazwa"]; } }

            [Browsable(false)]
            public int Count { get { return Rows.Count; } }
            public zzs_loj_NagrodaPobierzRow this[int index] { get { return (zzs_loj_NagrodaPobierzRow)Rows[index]; } }
            /// <summary>
            /// As in the other tables, GetEnumerator is virtual, so a subclass can replace how
            /// foreach walks the rows.
            /// </summary>
            public virtual IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
            protected override Type GetRowType() { return typeof(zzs_loj_NagrodaPobierzRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new zzs_loj_NagrodaPobierzRow(builder); }
        }

        public partial class zzs_loj_NagrodaPobierzRow : DataRow
        {
            private readonly zzs_loj_NagrodaPobierzDataTable vrcTabela;

            internal zzs_loj_NagrodaPobierzRow(DataRowBuilder rb) : base(rb) { vrcTabela = (zzs_loj_NagrodaPobierzDataTable)Table; }

            /// <summary>
            /// na_nazwa, na_iloscpkt and tw_Id are the row's only properties; na_id, na_opis,
            /// na_ilebrakuje, tw_Symbol and tw_Nazwa are read through the column accessors.
            /// </summary>
            public string na_nazwa { get { return DS_Wspolne.Pole<string>(this, vrcTabela.na_nazwaColumn); } set { this[vrcTabela.na_nazwaColumn] = value; } }
            public decimal na_iloscpkt { get { return DS_Wspolne.Pole<decimal>(this, vrcTabela.na_iloscpktColumn); } set { this[vrcTabela.na_iloscpktColumn] = value; } }
            public int tw_Id { get { return DS_Wspolne.Pole<int>(this, vrcTabela.tw_IdColumn); } set { this[vrcTabela.tw_IdColumn] = value; } }
        }

        #endregion

        #region zzs_loj_UrodzinyPobierz

        public partial class zzs_loj_UrodzinyPobierzDataTable : DataTable, IEnumerable
        {
            public zzs_loj_UrodzinyPobierzDataTable()
            {
                TableName = "zzs_loj_UrodzinyPobierz";
                // Four pairs; the names are spelled wn_dataUr and adr_adres here, unlike wn_dataur
                // and adr_Adres in the other tables, and each set of strings is used only within
                // its own table.
                DS_Wspolne.Kolumny(this,
                    "wn_nazwa", typeof(string), "wn_dataUr", typeof(DateTime),
                    "adr_adres", typeof(string), "adr_Telefon", typeof(string));
            }

            /// <summary>
            /// adr_Telefon is the only column of this table with an accessor.
            /// </summary>
            public DataColumn adr_TelefonColumn { get { return Columns["adr_Telefon"]; } }

            [Browsable(false)]
            public int Count { get { return Rows.Count; } }
            /// <summary>
            /// The indexer and enumerator are this table's only typed access; because the row class
            /// is empty, fields are read as row["wn_nazwa"] and so on.
            /// </summary>
            public zzs_loj_UrodzinyPobierzRow this[int index] { get { return (zzs_loj_UrodzinyPobierzRow)Rows[index]; } }
            public virtual IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
            protected override Type GetRowType() { return typeof(zzs_loj_UrodzinyPobierzRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new zzs_loj_UrodzinyPobierzRow(builder); }
        }

        public partial class zzs_loj_UrodzinyPobierzRow : DataRow
        {
            /// <summary>
            /// No properties and no cached table reference; the base constructor alone attaches the
            /// row to its table.
            /// </summary>
            internal zzs_loj_UrodzinyPobierzRow(DataRowBuilder rb) : base(rb) { }
        }

        #endregion

        #region zzs_loj_WniosekPobierz

        public partial class zzs_loj_WniosekPobierzDataTable : DataTable, IEnumerable
        {
            public zzs_loj_WniosekPobierzDataTable()
            {
                TableName = "zzs_loj_WniosekPobierz";
                // Fourteen pairs; apart from adr_IdWojewodztwo and adr_IdPanstwo as int, pu_ilosc
                // as decimal and wn_dataur as DateTime, every column is string.
                DS_Wspolne.Kolumny(this,
                    "kh_Symbol", typeof(string), "adr_Nazwa", typeof(string),
                    "adr_Ulica", typeof(string), "adr_NrDomu", typeof(string),
                    "adr_NrLokalu", typeof(string), "adr_Miejscowosc", typeof(string),
                    "adr_Kod", typeof(string), "adr_NIP", typeof(string),
                    "adr_IdWojewodztwo", typeof(int), "adr_IdPanstwo", typeof(int),
                    "tel_Numer", typeof(string), "kh_EMail", typeof(string),
                    "pu_ilosc", typeof(decimal), "wn_dataur", typeof(DateTime));
            }

            /// <summary>
            /// Every column has an accessor here and a property in the row class below, which makes
            /// this the only table in the DataSet typed for all of its columns.
            /// </summary>
            public DataColumn kh_SymbolColumn { get { return Columns["kh_Symbol"]; } }
            public DataColumn adr_NazwaColumn { get { return Columns["adr_Nazwa"]; } }
            public DataColumn adr_UlicaColumn { get { return Columns["adr_Ulica"]; } }
            public DataColumn adr_NrDomuColumn { get { return Columns["adr_NrDomu"]; } }
            public DataColumn adr_NrLokaluColumn { get { return Columns["adr_NrLokalu"]; } }
            public DataColumn adr_MiejscowoscColumn { get { return Columns["adr_Miejscowosc"]; } }
            public DataColumn adr_KodColumn { get { return Columns["adr_Kod"]; } }
            public DataColumn adr_NIPColumn { get { return Columns["adr_NIP"]; } }
            public DataColumn adr_IdWojewodztwoColumn { get { return Columns["adr_IdWojewodztwo"]; } }
            public DataColumn adr_IdPanstwoColumn { get { return Columns["adr_IdPanstwo"]; } }
            public DataColumn tel_NumerColumn { get { return Columns["tel_Numer"]; } }
            public DataColumn kh_EMailColumn { get { return Columns["kh_EMail"]; } }
            public DataColumn pu_iloscColumn { get { return Columns["pu_ilosc"]; } }
            public DataColumn wn_dataurColumn { get { return Columns["wn_dataur"]; } }

            [Browsable(false)]
            public int Count { get { return Rows.Count; } }
            public zzs_loj_WniosekPobierzRow this[int index] { get { return (zzs_loj_WniosekPobierzRow)Rows[index]; } }
            public virtual IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
            protected override Type GetRowType() { return typeof(zzs_loj_WniosekPobierzRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new zzs_loj_WniosekPobierzRow(builder); }
        }

        public partial class zzs_loj_WniosekPobierzRow : DataRow
        {
            private readonly zzs_loj_WniosekPobierzDataTable vrcTabela;

            /// <summary>
            /// The cached table lets the fourteen properties below reach their columns directly.
            /// </summary>
            internal zzs_loj_WniosekPobierzRow(DataRowBuilder rb) : base(rb) { vrcTabela = (zzs_loj_WniosekPobierzDataTable)Table; }

            public string kh_Symbol { get { return DS_Wspolne.Pole<string>(this, vrcTabela.kh_SymbolColumn); } set { this[vrcTabela.kh_SymbolColumn] = value; } }
            public string adr_Nazwa { get { return DS_Wspolne.Pole<string>(this, vrcTabela.adr_NazwaColumn); } set { this[vrcTabela.adr_NazwaColumn] = value; } }
            public string adr_Ulica { get { return DS_Wspolne.Pole<string>(this, vrcTabela.adr_UlicaColumn); } set { this[vrcTabela.adr_UlicaColumn] = value; } }
            public string adr_NrDomu { get { return DS_Wspolne.Pole<string>(this, vrcTabela.adr_NrDomuColumn); } set { this[vrcTabela.adr_NrDomuColumn] = value; } }
            public string adr_NrLokalu { get { return DS_Wspolne.Pole<string>(this, vrcTabela.adr_NrLokaluColumn); } set { this[vrcTabela.adr_NrLokaluColumn] = value; } }
            public string adr_Miejscowosc { get { return DS_Wspolne.Pole<string>(this, vrcTabela.adr_MiejscowoscColumn); } set { this[vrcTabela.adr_MiejscowoscColumn] = value; } }
            public string adr_Kod { get { return DS_Wspolne.Pole<string>(this, vrcTabela.adr_KodColumn); } set { this[vrcTabela.adr_KodColumn] = value; } }
            public string adr_NIP { get { return DS_Wspolne.Pole<string>(this, vrcTabela.adr_NIPColumn); } set { this[vrcTabela.adr_NIPColumn] = value; } }
            /// <summary>
            /// The int and DateTime properties return value types; Isadr_IdWojewodztwoNull and
            /// Iswn_dataurNull below let a caller test two of them for DBNull before reading.
            /// </summary>
            public int adr_IdWojewodztwo { get { return DS_Wspolne.Pole<int>(this, vrcTabela.adr_IdWojewodztwoColumn); } set { this[vrcTabela.adr_IdWojewodztwoColumn] = value; } }
            public int adr_IdPanstwo { get { return DS_Wspolne.Pole<int>(this, vrcTabela.adr_IdPanstwoColumn); } set { this[vrcTabela.adr_IdPanstwoColumn] = value; } }
            public string tel_Numer { get { return DS_Wspolne.Pole<string>(this, vrcTabela.tel_NumerColumn); } set { this[vrcTabela.tel_NumerColumn] = value; } }
            public string kh_EMail { get { return DS_Wspolne.Pole<string>(this, vrcTabela.kh_EMailColumn); } set { this[vrcTabela.kh_EMailColumn] = value; } }
            public decimal pu_ilosc { get { return DS_Wspolne.Pole<decimal>(this, vrcTabela.pu_iloscColumn); } set { this[vrcTabela.pu_iloscColumn] = value; } }
            /// <summary>
            /// The setters always store a value and nothing in this class writes DBNull, so
            /// clearing the date is done through the indexer with DBNull.Value.
            /// </summary>
            public DateTime wn_dataur { get { return DS_Wspolne.Pole<DateTime>(this, vrcTabela.wn_dataurColumn); } set { this[vrcTabela.wn_dataurColumn] = value; } }
            /// <summary>
            /// IsNull compares the column's current value with DBNull, so this answers true for a
            /// missing value and false for any stored number.
            /// </summary>
            public bool Isadr_IdWojewodztwoNull() { return IsNull(vrcTabela.adr_IdWojewodztwoColumn); }
            public bool Iswn_dataurNull() { return IsNull(vrcTabela.wn_dataurColumn); }
        }

        #endregion

        #region zzs_loj_KontrahentPobierz

        public partial class zzs_loj_KontrahentPobierzDataTable : DataTable, IEnumerable
        {
            public zzs_loj_KontrahentPobierzDataTable()
            {
                TableName = "zzs_loj_KontrahentPobierz";
                // Sixteen pairs: kh_Id, adr_IdWojewodztwo and adr_IdPanstwo as int, kh_zaznaczony
                // as bool, and string for the other twelve.
                DS_Wspolne.Kolumny(this,
                    "kh_Id", typeof(int), "kh_zaznaczony", typeof(bool), "kh_Symbol", typeof(string),
                    "adr_Nazwa", typeof(string), "adr_NazwaPelna", typeof(string),
                    "adr_Ulica", typeof(string), "adr_NrDomu", typeof(string),
                    "adr_NrLokalu", typeof(string), "adr_Miejscowosc", typeof(string),
                    "adr_Kod", typeof(string), "adr_NIP", typeof(string),
                    "adr_Telefon", typeof(string), "kh_EMail", typeof(string),
                    "adr_IdWojewodztwo", typeof(int), "adr_IdPanstwo", typeof(int),
                    "grk_Nazwa", typeof(string));
            }

            public DataColumn kh_IdColumn { get { return Columns["kh_Id"]; } }
            /// <summary>
            /// kh_zaznaczony is the only bool column in the DataSet; its row setter below changes
            /// only the local row, marking it Modified like any other write.
            /// </summary>
            public DataColumn kh_zaznaczonyColumn { get { return Columns["kh_zaznaczony"]; } }
            public DataColumn kh_SymbolColumn { get { return Columns["kh_Symbol"]; } }
            public DataColumn adr_NazwaColumn { get { return Columns["adr_Nazwa"]; } }
            public DataColumn adr_NazwaPelnaColumn { get { return Columns["adr_NazwaPelna"]; } }
            public DataColumn adr_UlicaColumn { get { return Columns["adr_Ulica"]; } }
            public DataColumn adr_NrDomuColumn { get { return Columns["adr_NrDomu"]; } }
            public DataColumn adr_NrLokaluColumn { get { return Columns["adr_NrLokalu"]; } }
            public DataColumn adr_MiejscowoscColumn { get { return Columns["adr_Miejscowosc"]; } }
            public DataColumn adr_KodColumn { get { return Columns["adr_Kod"]; } }
            public DataColumn adr_NIPColumn { get { return Columns["adr_NIP"]; } }
            public DataColumn adr_TelefonColumn { get { return Columns["adr_Telefon"]; } }
            public DataColumn kh_EMailColumn { get { return Columns["kh_EMail"]; } }
            public DataColumn adr_IdWojewodztwoColumn { get { return Columns["adr_IdWojewodztwo"]; } }
            public DataColumn adr_IdPanstwoColumn { get { return Columns["adr_IdPanstwo"]; } }
            public DataColumn grk_NazwaColumn { get { return Columns["grk_Nazwa"]; } }

            [Browsable(false)]
            public int Count { get { return Rows.Count; } }
            public zzs_loj_KontrahentPobierzRow this[int index] { get { return (zzs_loj_KontrahentPobierzRow)Rows[index]; } }
            public virtual IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
            protected override Type GetRowType() { return typeof(zzs_loj_KontrahentPobierzRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new zzs_loj_KontrahentPobierzRow(builder); }
        }

        public partial class zzs_loj_KontrahentPobierzRow : DataRow
        {
            private readonly zzs_loj_KontrahentPobierzDataTable vrcTabela;

            /// <summary>
            /// Caching the typed table here serves all fifteen properties below.
            /// </summary>
            internal zzs_loj_KontrahentPobierzRow(DataRowBuilder rb) : base(rb) { vrcTabela = (zzs_loj_KontrahentPobierzDataTable)Table; }

            /// <summary>
            /// Fifteen properties cover every column except grk_Nazwa, which has an accessor but is
            /// read by name.
            /// </summary>
            public int kh_Id { get { return DS_Wspolne.Pole<int>(this, vrcTabela.kh_IdColumn); } set { this[vrcTabela.kh_IdColumn] = value; } }
            public bool kh_zaznaczony { get { return DS_Wspolne.Pole<bool>(this, vrcTabela.kh_zaznaczonyColumn); } set { this[vrcTabela.kh_zaznaczonyColumn] = value; } }
            public string kh_Symbol { get { return DS_Wspolne.Pole<string>(this, vrcTabela.kh_SymbolColumn); } set { this[vrcTabela.kh_SymbolColumn] = value; } }
            public string adr_Nazwa { get { return DS_Wspolne.Pole<string>(this, vrcTabela.adr_NazwaColumn); } set { this[vrcTabela.adr_NazwaColumn] = value; } }
            public string adr_NazwaPelna { get { return DS_Wspolne.Pole<string>(this, vrcTabela.adr_NazwaPelnaColumn); } set { this[vrcTabela.adr_NazwaPelnaColumn] = value; } }
            public string adr_Ulica { get { return DS_Wspolne.Pole<string>(this, vrcTabela.adr_UlicaColumn); } set { this[vrcTabela.adr_UlicaColumn] = value; } }
            public string adr_NrDomu { get { return DS_Wspolne.Pole<string>(this, vrcTabela.adr_NrDomuColumn); } set { this[vrcTabela.adr_NrDomuColumn] = value; } }
            public string adr_NrLokalu { get { return DS_Wspolne.Pole<string>(this, vrcTabela.adr_NrLokaluColumn); } set { this[vrcTabela.adr_NrLokaluColumn] = value; } }
            public string adr_Miejscowosc { get { return DS_Wspolne.Pole<string>(this, vrcTabela.adr_MiejscowoscColumn); } set { this[vrcTabela.adr_MiejscowoscColumn] = value; } }
            public string adr_Kod { get { return DS_Wspolne.Pole<string>(this, vrcTabela.adr_KodColumn); } set { this[vrcTabela.adr_KodColumn] = value; } }
            public string adr_NIP { get { return DS_Wspolne.Pole<string>(this, vrcTabela.adr_NIPColumn); } set { this[vrcTabela.adr_NIPColumn] = value; } }
            public string adr_Telefon { get { return DS_Wspolne.Pole<string>(this, vrcTabela.adr_TelefonColumn); } set { this[vrcTabela.adr_TelefonColumn] = value; } }
            public string kh_EMail { get { return DS_Wspolne.Pole<string>(this, vrcTabela.kh_EMailColumn); } set { this[vrcTabela.kh_EMailColumn] = value; } }
            public int adr_IdWojewodztwo { get { return DS_Wspolne.Pole<int>(this, vrcTabela.adr_IdWojewodztwoColumn); } set { this[vrcTabela.adr_IdWojewodztwoColumn] = value; } }
            public int adr_IdPanstwo { get { return DS_Wspolne.Pole<int>(this, vrcTabela.adr_IdPanstwoColumn); } set { this[vrcTabela.adr_IdPanstwoColumn] = value; } }
            /// <summary>
            /// Only the two int address ids have null checks; kh_Id and kh_zaznaczony are read
            /// without one.
            /// </summary>
            public bool Isadr_IdWojewodztwoNull() { return IsNull(vrcTabela.adr_IdWojewodztwoColumn); }
            public bool Isadr_IdPanstwoNull() { return IsNull(vrcTabela.adr_IdPanstwoColumn); }
        }

        #endregion

        #region zzs_loj_PanstwoPobierz

        public partial class zzs_loj_PanstwoPobierzDataTable : DataTable, IEnumerable
        {
            public zzs_loj_PanstwoPobierzDataTable()
            {
                TableName = "zzs_loj_PanstwoPobierz";
                // Two pairs, pa_Id and pa_Nazwa; the table has no column accessors and its row
                // class has no properties, so both values are read by name.
                DS_Wspolne.Kolumny(this,
                    "pa_Id", typeof(int), "pa_Nazwa", typeof(string));
            }


            [Browsable(false)]
            public int Count { get { return Rows.Count; } }
            public zzs_loj_PanstwoPobierzRow this[int index] { get { return (zzs_loj_PanstwoPobierzRow)Rows[index]; } }
            public virtual IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
            protected override Type GetRowType() { return typeof(zzs_loj_PanstwoPobierzRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new zzs_loj_PanstwoPobierzRow(builder); }
        }

        public partial class zzs_loj_PanstwoPobierzRow : DataRow
        {
            internal zzs_loj_PanstwoPobierzRow(DataRowBuilder rb) : base(rb) { }
        }

        #endregion

        #region zzs_loj_WojewodztwoPobierz

        public partial class zzs_loj_WojewodztwoPobierzDataTable : DataTable, IEnumerable
        {
            public zzs_loj_WojewodztwoPobierzDataTable()
            {
                TableName = "zzs_loj_WojewodztwoPobierz";
                // The same two-column shape as the pa_ table, with woj_Id and woj_Nazwa, and
                // likewise no accessors.
                DS_Wspolne.Kolumny(this,
                    "woj_Id", typeof(int), "woj_Nazwa", typeof(string));
            }


            [Browsable(false)]
            public int Count { get { return Rows.Count; } }
            public zzs_loj_WojewodztwoPobierzRow this[int index] { get { return (zzs_loj_WojewodztwoPobierzRow)Rows[index]; } }
            public virtual IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
            protected override Type GetRowType() { return typeof(zzs_loj_WojewodztwoPobierzRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new zzs_loj_WojewodztwoPobierzRow(builder); }
        }

        public partial class zzs_loj_WojewodztwoPobierzRow : DataRow
        {
            internal zzs_loj_WojewodztwoPobierzRow(DataRowBuilder rb) : base(rb) { }
        }

        #endregion

        #region zzs_loj_GrupaKhPobierz

        public partial class zzs_loj_GrupaKhPobierzDataTable : DataTable, IEnumerable
        {
            public zzs_loj_GrupaKhPobierzDataTable()
            {
                TableName = "zzs_loj_GrupaKhPobierz";
                // grk_Id and grk_Nazwa; only the name gets an accessor, and the row class is
                // empty.
                DS_Wspolne.Kolumny(this,
                    "grk_Id", typeof(int), "grk_Nazwa", typeof(string));
            }

            public DataColumn grk_NazwaColumn { get { return Columns["grk_Nazwa"]; } }

            [Browsable(false)]
            public int Count { get { return Rows.Count; } }
            /// <summary>
            /// Like the other indexers, this one casts the DataRow; the cast holds because this
            /// table's NewRowFromBuilder makes every row a zzs_loj_GrupaKhPobierzRow.
            /// </summary>
            public zzs_loj_GrupaKhPobierzRow this[int index] { get { return (zzs_loj_GrupaKhPobierzRow)Rows[index]; } }
            public virtual IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
            protected override Type GetRowType() { return typeof(zzs_loj_GrupaKhPobierzRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new zzs_loj_GrupaKhPobierzRow(builder); }
        }

        public partial class zzs_loj_GrupaKhPobierzRow : DataRow
        {
            internal zzs_loj_GrupaKhPobierzRow(DataRowBuilder rb) : base(rb) { }
        }

        #endregion
    }
}

namespace ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters
{
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class zzs_loj_KlientPobierzTableAdapter : Component
    {
        /// <summary>
        /// An auto-property starts false, so the constructor switches ClearBeforeFill on. A caller
        /// may set it to false before Fill; whatever it holds at that point is passed to
        /// DS_Wspolne.Wypelnij on that call.
        /// </summary>
        public zzs_loj_KlientPobierzTableAdapter() { ClearBeforeFill = true; }

        public bool ClearBeforeFill { get; set; }

        /// <summary>
        /// Returns Wypelnij's int result. The seven arguments become parameters named with @ plus
        /// the argument name, Int for kh_Id, grk_Id and rt_Id and VarChar for the four texts; they
        /// reach DS_Wspolne.Parametr unchanged, with 0 and null passed as given.
        /// </summary>
        public virtual int Fill(DS_Klient.zzs_loj_KlientPobierzDataTable dataTable, int kh_Id, string kh_Symbol, string adr_Nazwa, string adr_NIP, string adr_Miejscowosc, int grk_Id, int rt_Id)
        {
            return DS_Wspolne.Wypelnij(dataTable, ClearBeforeFill, "zzs_loj_KlientPobierz",
                DS_Wspolne.Parametr("@kh_Id", SqlDbType.Int, kh_Id),
                DS_Wspolne.Parametr("@kh_Symbol", SqlDbType.VarChar, kh_Symbol),
                DS_Wspolne.Parametr("@adr_Nazwa", SqlDbType.VarChar, adr_Nazwa),
                DS_Wspolne.Parametr("@adr_NIP", SqlDbType.VarChar, adr_NIP),
                DS_Wspolne.Parametr("@adr_Miejscowosc", SqlDbType.VarChar, adr_Miejscowosc),
                DS_Wspolne.Parametr("@grk_Id", SqlDbType.Int, grk_Id),
                DS_Wspolne.Parametr("@rt_Id", SqlDbType.Int, rt_Id));
        }
    }

    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class zzs_loj_PunktPobierzTableAdapter : Component
    {
        /// <summary>
        /// Each adapter sets ClearBeforeFill to true the same way; the flag belongs to the adapter
        /// instance, not to the table it fills.
        /// </summary>
        public zzs_loj_PunktPobierzTableAdapter() { ClearBeforeFill = true; }

        public bool ClearBeforeFill { get; set; }

        /// <summary>
        /// DataOd and DataDo keep their time of day; a DataDo of midnight, for example, is passed
        /// as 00:00 of that date, not as its end.
        /// </summary>
        public virtual int Fill(DS_Klient.zzs_loj_PunktPobierzDataTable dataTable, int kh_Id, DateTime DataOd, DateTime DataDo)
        {
            return DS_Wspolne.Wypelnij(dataTable, ClearBeforeFill, "zzs_loj_PunktPobierz",
                DS_Wspolne.Parametr("@kh_Id", SqlDbType.Int, kh_Id),
                DS_Wspolne.Parametr("@DataOd", SqlDbType.DateTime, DataOd),
                DS_Wspolne.Parametr("@DataDo", SqlDbType.DateTime, DataDo));
        }
    }

    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class zzs_loj_NagrodaPobierzTableAdapter : Component
    {
        public zzs_loj_NagrodaPobierzTableAdapter() { ClearBeforeFill = true; }

        public bool ClearBeforeFill { get; set; }

        public virtual int Fill(DS_Klient.zzs_loj_NagrodaPobierzDataTable dataTable, int na_id)
        {
            return DS_Wspolne.Wypelnij(dataTable, ClearBeforeFill, "zzs_loj_NagrodaPobierz",
                DS_Wspolne.Parametr("@na_id", SqlDbType.Int, na_id));
        }
    }

    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class zzs_loj_UrodzinyPobierzTableAdapter : Component
    {
        public zzs_loj_UrodzinyPobierzTableAdapter() { ClearBeforeFill = true; }

        public bool ClearBeforeFill { get; set; }

        /// <summary>
        /// No parameters: Wypelnij gets just the table, the flag and the procedure name, so the
        /// procedure alone decides which rows come back.
        /// </summary>
        public virtual int Fill(DS_Klient.zzs_loj_UrodzinyPobierzDataTable dataTable)
        {
            return DS_Wspolne.Wypelnij(dataTable, ClearBeforeFill, "zzs_loj_UrodzinyPobierz");
        }
    }

    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class zzs_loj_WniosekPobierzTableAdapter : Component
    {
        public zzs_loj_WniosekPobierzTableAdapter() { ClearBeforeFill = true; }

        public bool ClearBeforeFill { get; set; }

        /// <summary>
        /// Filters by kh_Id alone, passed as Int; the fourteen typed properties of
        /// zzs_loj_WniosekPobierzRow read what it returns.
        /// </summary>
        public virtual int Fill(DS_Klient.zzs_loj_WniosekPobierzDataTable dataTable, int kh_Id)
        {
            return DS_Wspolne.Wypelnij(dataTable, ClearBeforeFill, "zzs_loj_WniosekPobierz",
                DS_Wspolne.Parametr("@kh_Id", SqlDbType.Int, kh_Id));
        }
    }

    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class zzs_loj_KontrahentPobierzTableAdapter : Component
    {
        public zzs_loj_KontrahentPobierzTableAdapter() { ClearBeforeFill = true; }

        public bool ClearBeforeFill { get; set; }

        /// <summary>
        /// Five parameters: kh_Id and grk_Id as Int, and kh_Symbol, adr_Nazwa and adr_NIP as
        /// VarChar. The C# order differs from the KlientPobierz Fill, where grk_Id follows the text
        /// filters, so positional calls must follow each signature.
        /// </summary>
        public virtual int Fill(DS_Klient.zzs_loj_KontrahentPobierzDataTable dataTable, int kh_Id, int grk_Id, string kh_Symbol, string adr_Nazwa, string adr_NIP)
        {
            return DS_Wspolne.Wypelnij(dataTable, ClearBeforeFill, "zzs_loj_KontrahentPobierz",
                DS_Wspolne.Parametr("@kh_Id", SqlDbType.Int, kh_Id),
                DS_Wspolne.Parametr("@grk_Id", SqlDbType.Int, grk_Id),
                DS_Wspolne.Parametr("@kh_Symbol", SqlDbType.VarChar, kh_Symbol),
                DS_Wspolne.Parametr("@adr_Nazwa", SqlDbType.VarChar, adr_Nazwa),
                DS_Wspolne.Parametr("@adr_NIP", SqlDbType.VarChar, adr_NIP));
        }
    }

    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class zzs_loj_PanstwoPobierzTableAdapter : Component
    {
        public zzs_loj_PanstwoPobierzTableAdapter() { ClearBeforeFill = true; }

        public bool ClearBeforeFill { get; set; }

        /// <summary>
        /// This adapter, the Wojewodztwo and GrupaKh ones below and the Urodziny one above are the
        /// four whose Fill sends no parameters.
        /// </summary>
        public virtual int Fill(DS_Klient.zzs_loj_PanstwoPobierzDataTable dataTable)
        {
            return DS_Wspolne.Wypelnij(dataTable, ClearBeforeFill, "zzs_loj_PanstwoPobierz");
        }
    }

    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class zzs_loj_WojewodztwoPobierzTableAdapter : Component
    {
        public zzs_loj_WojewodztwoPobierzTableAdapter() { ClearBeforeFill = true; }

        public bool ClearBeforeFill { get; set; }

        public virtual int Fill(DS_Klient.zzs_loj_WojewodztwoPobierzDataTable dataTable)
        {
            // Like its neighbours, this returns whatever Wypelnij reports for the fill.
            return DS_Wspolne.Wypelnij(dataTable, ClearBeforeFill, "zzs_loj_WojewodztwoPobierz");
        }
    }

    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class zzs_loj_GrupaKhPobierzTableAdapter : Component
    {
        public zzs_loj_GrupaKhPobierzTableAdapter() { ClearBeforeFill = true; }

        public bool ClearBeforeFill { get; set; }

        public virtual int Fill(DS_Klient.zzs_loj_GrupaKhPobierzDataTable dataTable)
        {
            // The last Fill follows the same pattern, with the procedure named after the table and
            // the adapter's own ClearBeforeFill passed along.
            return DS_Wspolne.Wypelnij(dataTable, ClearBeforeFill, "zzs_loj_GrupaKhPobierz");
        }
    }

    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class KlientQueriesTableAdapter : Component
    {
        public virtual object zzs_loj_KontrahentSprawdz(string wn_symbol)
        {
            return DS_Wspolne.Skalar("zzs_loj_KontrahentSprawdz",
                DS_Wspolne.Parametr("@wn_symbol", SqlDbType.VarChar, wn_symbol));
        }

        public virtual object zzs_loj_KontrahentWniosekSprawdz(int kh_Id)
        {
            return DS_Wspolne.Skalar("zzs_loj_KontrahentWniosekSprawdz",
                DS_Wspolne.Parametr("@kh_Id", SqlDbType.Int, kh_Id));
        }
    }
}
