/*
 * Holds the rows returned by the sp_prm_ParametrPobierz procedure in one typed table of four
 * columns (id, name, value and description), with an adapter that fills it using three arguments.
 * The table declares its columns through DS_Wspolne.Kolumny and creates its own typed rows. Row
 * properties read values through DS_Wspolne.Pole. The adapter builds its SQL parameters with
 * DS_Wspolne.Parametr and passes them, together with the table and ClearBeforeFill, to
 * DS_Wspolne.Wypelnij.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

// Typowany DataSet DS_Parametr, w kształcie generowanym przez projektanta: tylko tabele, kolumny,
// pola wierszy i adaptery, których używa program. Adaptery wołają procedury przez DS_Wspolne.

namespace ProgramLojalnosciowy3.Administracja
{
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class DS_Parametr : DataSet
    {
        /// <summary>
        /// The field is assigned once in the constructor and returned unchanged by the
        /// sp_prm_ParametrPobierz property.
        /// </summary>
        private sp_prm_ParametrPobierzDataTable tablesp_prm_ParametrPobierz;

        public DS_Parametr()
        {
            // BeginInit and EndInit bracket the single Tables.Add, so the DataSet is initialized
            // with its table already registered.
            BeginInit();
            DataSetName = "DS_Parametr";
            Tables.Add(tablesp_prm_ParametrPobierz = new sp_prm_ParametrPobierzDataTable());
            EndInit();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public sp_prm_ParametrPobierzDataTable sp_prm_ParametrPobierz { get { return tablesp_prm_ParametrPobierz; } }

        #region sp_prm_ParametrPobierz

        public partial class sp_prm_ParametrPobierzDataTable : DataTable, IEnumerable
        {
            public sp_prm_ParametrPobierzDataTable()
            {
                TableName = "sp_prm_ParametrPobierz";
                // Four columns: pa_id as int and three string columns. pa_wartosc is a string, so
                // callers convert it to any numeric or boolean type themselves.
                DS_Wspolne.Kolumny(this,
                    "pa_id", typeof(int), "pa_nazwa", typeof(string), "pa_wartosc", typeof(string),
                    "pa_opis", typeof(string));
            }

            public DataColumn pa_idColumn { get { return Columns["pa_id"]; } }
            public DataColumn pa_nazwaColumn { get { return Columns["pa_nazwa"]; } }
            public DataColumn pa_wartoscColumn { get { return Columns["pa_wartosc"]; } }
            public DataColumn pa_opisColumn { get { return Columns["pa_opis"]; } }

            [Browsable(false)]
            public int Count { get { return Rows.Count; } }
            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row of this table an
            /// sp_prm_ParametrPobierzRow.
            /// </summary>
            public sp_prm_ParametrPobierzRow this[int index] { get { return (sp_prm_ParametrPobierzRow)Rows[index]; } }
            public virtual IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
            protected override Type GetRowType() { return typeof(sp_prm_ParametrPobierzRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new sp_prm_ParametrPobierzRow(builder); }
        }

        public partial class sp_prm_ParametrPobierzRow : DataRow
        {
            private readonly sp_prm_ParametrPobierzDataTable vrcTabela;

            /// <summary>
            /// Table is the table that created the row, so the cached typed reference matches the
            /// column accessors used below.
            /// </summary>
            internal sp_prm_ParametrPobierzRow(DataRowBuilder rb) : base(rb) { vrcTabela = (sp_prm_ParametrPobierzDataTable)Table; }

            public int pa_id { get { return DS_Wspolne.Pole<int>(this, vrcTabela.pa_idColumn); } set { this[vrcTabela.pa_idColumn] = value; } }
            public string pa_nazwa { get { return DS_Wspolne.Pole<string>(this, vrcTabela.pa_nazwaColumn); } set { this[vrcTabela.pa_nazwaColumn] = value; } }
            /// <summary>
            /// The value is returned as text. Callers parse it into whatever type the parameter
            /// holds.
            /// </summary>
            public string pa_wartosc { get { return DS_Wspolne.Pole<string>(this, vrcTabela.pa_wartoscColumn); } set { this[vrcTabela.pa_wartoscColumn] = value; } }
            public string pa_opis { get { return DS_Wspolne.Pole<string>(this, vrcTabela.pa_opisColumn); } set { this[vrcTabela.pa_opisColumn] = value; } }
            /// <summary>
            /// pa_opis is the only column with a null test, which lets callers check for DBNull
            /// through IsNull before reading pa_opis through Pole.
            /// </summary>
            public bool Ispa_opisNull() { return IsNull(vrcTabela.pa_opisColumn); }
        }

        #endregion
    }
}

namespace ProgramLojalnosciowy3.Administracja.DS_ParametrTableAdapters
{
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class sp_prm_ParametrPobierzTableAdapter : Component
    {
        /// <summary>
        /// ClearBeforeFill starts as true and is passed on to DS_Wspolne.Wypelnij on each Fill.
        /// </summary>
        public sp_prm_ParametrPobierzTableAdapter() { ClearBeforeFill = true; }

        public bool ClearBeforeFill { get; set; }

        public virtual int Fill(DS_Parametr.sp_prm_ParametrPobierzDataTable dataTable, int pa_id, int pa_prid, string pa_nazwa)
        {
            // Three parameters are built in a fixed order: @pa_id and @pa_prid as Int and
            // @pa_nazwa as VarChar. Each C# argument goes straight to its named parameter without
            // any change.
            return DS_Wspolne.Wypelnij(dataTable, ClearBeforeFill, "sp_prm_ParametrPobierz",
                DS_Wspolne.Parametr("@pa_id", SqlDbType.Int, pa_id),
                DS_Wspolne.Parametr("@pa_prid", SqlDbType.Int, pa_prid),
                DS_Wspolne.Parametr("@pa_nazwa", SqlDbType.VarChar, pa_nazwa));
        }
    }
}
