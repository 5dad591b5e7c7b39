/*
 * Presents a login dialog that lists users from SQL Server and checks a typed password against the
 * stored one, in one of two modes fixed by the constructor flag. The constructor fills an
 * in-memory DataTable once, binds it to the lookup editor through a BindingSource, and closes the
 * connection. No further database access happens in this form. The button and the Enter key both
 * route to the mode's check method, which reads the chosen row from that table, compares the
 * encoded password, and on a match copies the user's data into static fields of Cl_Wspolna and
 * sets DialogResult to OK. Three failed tries end the application.
 */
namespace elmeTia
{
    // skladowe komponentu
    using DevExpress.XtraEditors.Controls;    
    using DevExpress.XtraEditors;
    using System;
    using System.Windows.Forms;
    using InsERT;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class Frm_Logowanie : DevExpress.XtraEditors.XtraForm
    {
        // deklaracja zmiennych roboczych
        private Label label2;
        private Label label1;
        private TextBox frtxtHaslo;
        private GroupControl groupControl1;
        private LookUpEdit frintUzytkownik;
        private SimpleButton btnZaloguj;
        /// <summary>
        /// Count of wrong passwords for the lifetime of the form, shared by both login methods and
        /// never reset; only a mismatch increments it.
        /// </summary>
        private int vrcProba;
        /// <summary>
        /// Opened only inside the constructor and closed in its finally block, so it is not open
        /// while the dialog waits for input.
        /// </summary>
        private System.Data.SqlClient.SqlConnection vrcPolaczenieSQL;
        /// <summary>
        /// Holds every listed user, including the stored password text. Its columns differ by mode:
        /// seven in the stored-procedure mode and three in the other, and the login methods read
        /// them by name.
        /// </summary>
        private DataTable vrcUzytkownicy;
        /// <summary>
        /// Sits between the table and the lookup editor; its Count later sets the number of
        /// drop-down rows.
        /// </summary>
        private BindingSource vrcBinding;
        /// <summary>
        /// Chosen once in the constructor; selects the query, table shape and password check used
        /// from then on.
        /// </summary>
        private bool vrcSfera;
        // koniec deklaracji

        public Frm_Logowanie(bool vrpSfera)
        {
            // Exceptions from loading are held here and rethrown only after the finally block has
            // closed the connection, so the connection is closed first and the caller of the
            // constructor still sees the error.
            System.Exception vrlBlad = null;
            System.Data.SqlClient.SqlException vrlBladSql = null;
            
            InitializeComponent();
            vrcProba = 0;
            vrcSfera = vrpSfera;
            vrcBinding = new BindingSource();
            // Overrides the '*' set in InitializeComponent, which must run first because it
            // creates the text box.
            frtxtHaslo.PasswordChar = '●';

            if (!vrcSfera)
            {
                // ogolne
                vrcPolaczenieSQL = new System.Data.SqlClient.SqlConnection(Cl_Wspolna.vrsCiagPolaczenia);
                // Column order must match the reader's column order, since rows are added
                // positionally from an object array.
                vrcUzytkownicy = new DataTable("Uzytkownicy");
                vrcUzytkownicy.Columns.Add(new DataColumn("uz_id", Type.GetType("System.Int32")));
                vrcUzytkownicy.Columns.Add(new DataColumn("uz_imie", Type.GetType("System.String")));
                vrcUzytkownicy.Columns.Add(new DataColumn("uz_nazwisko", Type.GetType("System.String")));
                vrcUzytkownicy.Columns.Add(new DataColumn("uz_login", Type.GetType("System.String")));
                vrcUzytkownicy.Columns.Add(new DataColumn("uz_haslo", Type.GetType("System.String")));
                vrcUzytkownicy.Columns.Add(new DataColumn("uz_up_id", Type.GetType("System.Byte")));
                // The reader copies only six values per row, so this seventh column is not filled
                // from the query and stays null in every row.
                vrcUzytkownicy.Columns.Add(new DataColumn("uz_lo_id", Type.GetType("System.Int16")));

                SqlCommand vrlKomenda = vrcPolaczenieSQL.CreateCommand();
                vrlKomenda.CommandTimeout = 30;
                vrlKomenda.CommandType = CommandType.StoredProcedure;
                // The procedure's result set must return uz_id, first name, surname, login,
                // password and type in that order, as indexed below.
                vrlKomenda.CommandText = "sp_LoginLista";

                try
                {
                    vrcPolaczenieSQL.Open();
                    SqlDataReader vrlCzytnik = vrlKomenda.ExecuteReader();

                    // With no rows the table stays empty but is still bound, so the drop-down
                    // lists nothing and DropDownRows becomes 0.
                    if (vrlCzytnik.HasRows == true)
                    {
                        while (vrlCzytnik.Read() == true)
                        {
                            object[] vrlWiersz = {
                                                vrlCzytnik[0], // uz_id                                    
                                                vrlCzytnik[1], // uz_imie
                                                vrlCzytnik[2], // uz_nazwisko
                                                vrlCzytnik[3], // uz_login
                                                vrlCzytnik[4], // uz_haslo
                                                vrlCzytnik[5] // uz_up_id
                                            };

                            vrcUzytkownicy.Rows.Add(vrlWiersz);
                        }
                    }
                    vrlCzytnik.Close();

                    // The drop-down list shows the login, while the closed editor shows the
                    // surname through DisplayMember.
                    frintUzytkownik.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                                                    new DevExpress.XtraEditors.Controls.LookUpColumnInfo("uz_login", "Użytkownik", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});

                    vrcBinding.DataSource = vrcUzytkownicy;
                    frintUzytkownik.Properties.DataSource = vrcBinding;
                    frintUzytkownik.Properties.DisplayMember = "uz_nazwisko";
                }
                catch (System.Data.SqlClient.SqlException vrlSql)
                {
                    vrlBladSql = vrlSql;
                }
                catch (System.Exception vrlEx)
                {
                    vrlBlad = vrlEx;
                }
                finally
                {
                    // Runs on success and failure alike; at most one of the two stored exceptions
                    // is set, because each catch handles a distinct exception type.
                    if (vrcPolaczenieSQL.State == ConnectionState.Open) vrcPolaczenieSQL.Close();
                    if (vrlBlad != null) throw vrlBlad;
                    if (vrlBladSql != null) throw vrlBladSql;
                }
            }
            else
            {
                // sfera
                vrcPolaczenieSQL = new System.Data.SqlClient.SqlConnection(Cl_Wspolna.vrsCiagPolaczenia);

                // ustal strukture danych
                vrcUzytkownicy = new DataTable("Uzytkownicy");
                vrcUzytkownicy.Columns.Add(new DataColumn("uz_id", Type.GetType("System.Int32")));
                vrcUzytkownicy.Columns.Add(new DataColumn("uz_nazwisko", Type.GetType("System.String")));
                vrcUzytkownicy.Columns.Add(new DataColumn("uz_haslo", Type.GetType("System.String")));

                SqlCommand vrlKomenda = vrcPolaczenieSQL.CreateCommand();
                vrlKomenda.CommandTimeout = 30;
                vrlKomenda.CommandType = CommandType.Text;
                // The name is built as surname, a space, then first name, with each part and the
                // whole result trimmed; for example "X " and " Y" give "X Y". The password is
                // trimmed as well. Only users with uz_Status 1 are listed, sorted by that combined
                // name.
                vrlKomenda.CommandText = @"select uz_Id,ltrim(rtrim(ltrim(rtrim(uz_Nazwisko)) + ' ' + ltrim(rtrim(uz_Imie)))) as uz_Nazwisko, ltrim(rtrim(uz_Haslo)) as uz_Haslo from pd_Uzytkownik where uz_Status=1 order by uz_Nazwisko";

                try
                {
                    vrcPolaczenieSQL.Open();

                    SqlDataReader vrlCzytnik = vrlKomenda.ExecuteReader();

                    if (vrlCzytnik.HasRows == true)
                    {
                        while (vrlCzytnik.Read() == true)
                        {
                            object[] vrlWiersz =  {
                                                        vrlCzytnik[0],  //uz_id
                                                        vrlCzytnik[1],  //Nazwisko + Imie
                                                        vrlCzytnik[2]   //Haslo
                                                    };

                            vrcUzytkownicy.Rows.Add(vrlWiersz);
                        }
                    }
                    vrlCzytnik.Close();

                    // In this mode the single visible column and the display member are both the
                    // combined name.
                    frintUzytkownik.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                                                                    new DevExpress.XtraEditors.Controls.LookUpColumnInfo("uz_nazwisko", "Użytkownik", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});

                    vrcBinding.DataSource = vrcUzytkownicy;
                    frintUzytkownik.Properties.DataSource = vrcBinding;
                    frintUzytkownik.Properties.DisplayMember = "uz_nazwisko";
                }
                catch (System.Data.SqlClient.SqlException vrlSql)
                {
                    vrlBladSql = vrlSql;
                }
                catch (System.Exception vrlEx)
                {
                    // wystapil blad podczas działania aplikacji
                    vrlBlad = vrlEx;
                }
                finally
                {
                    if (vrcPolaczenieSQL.State == ConnectionState.Open) vrcPolaczenieSQL.Close();
                    if (vrlBlad != null) throw vrlBlad;
                    if (vrlBladSql != null) throw vrlBladSql;
                }
            }

            // Reached only when loading succeeded, since a stored exception is rethrown in
            // finally; makes the drop-down as tall as the user list.
            frintUzytkownik.Properties.DropDownRows = vrcBinding.Count;
        }

        /// <summary>
        /// Both entry points do the same dispatch on the mode flag chosen at construction.
        /// </summary>
        private void btnZaloguj_Click(System.Object sender, System.EventArgs e)
        {
            if (!vrcSfera)
            {
                ZalogujBezSfery();
            }
            else
            {
                ZalogujPrzezSfere();
            }       
        }

        // Enter na textboxie hasla

        private void txtHaslo_KeyUp(object sender, KeyEventArgs e)
        {
            // Handled on KeyUp of the password box, so releasing Enter submits the same way the
            // button does.
            if (e.KeyCode == Keys.Return)
            {
                if (!vrcSfera)
                {
                    ZalogujBezSfery();
                }
                else
                {
                    ZalogujPrzezSfere();
                }
            }
        }

        /// <summary>
        /// Checks the password in the stored-procedure mode by encoding the typed text locally and
        /// comparing it as a plain string with uz_haslo of the chosen row.
        /// </summary>
        private void ZalogujBezSfery()     
        {
            // sprawdz czy jest wybrany operator  
            if (frintUzytkownik.EditValue != null)
            {
                try
                {
                    // szyfrowanie hasla
                    StringBuilder vrlMsg = new StringBuilder();
                    // Each character code is XORed with this key and turned back into a char. For
                    // example, 'a' is 97, and 97 ^ 123 is 26, so the encoded text holds the
                    // character with code 26. Because XOR is its own inverse, encoding twice gives
                    // back the input.
                    short vrlKluczSzyfrowania = 123;

                    foreach (char vrlZnak in frtxtHaslo.Text.ToCharArray())
                    {
                        vrlMsg.Append(System.Convert.ToChar(System.Convert.ToInt16(vrlZnak) ^ vrlKluczSzyfrowania));
                    }
                    // koniec szyfrowania

                    DataRow vrlWiersz = ((DataRowView)frintUzytkownik.Properties.GetDataSourceRowByKeyValue(frintUzytkownik.EditValue)).Row;
                    // The comparison is an exact, case-sensitive string match against the stored
                    // text.
                    if (vrlWiersz["uz_haslo"].ToString() == vrlMsg.ToString())
                    {
                        // The stored user name is first name plus surname, and the typed password
                        // itself, not its encoded form, is kept in Cl_Wspolna.
                        Cl_Wspolna.vrsUzytkownikId = System.Convert.ToInt32(vrlWiersz["uz_id"]);
                        Cl_Wspolna.vrsUzytkownikNazwa = vrlWiersz["uz_imie"].ToString() + " " + vrlWiersz["uz_nazwisko"].ToString();
                        Cl_Wspolna.vrsUzytkownikHaslo = frtxtHaslo.Text;
                        Cl_Wspolna.vrsUzytkownikTyp = System.Convert.ToByte(vrlWiersz["uz_up_id"]);
                        // Setting DialogResult on a form shown modally closes it and returns OK to
                        // the caller.
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        Cl_Wspolna.Komunikat("Hasło jest nieprawidłowe");
                        vrcProba++;
                    }
                    // sprawdz ilosc prob
                    if (vrcProba == 3)
                    {
                        // Checked after every attempt, so the third mismatch ends the whole
                        // application rather than just closing the dialog.
                        Application.Exit();
                    }
                }
                catch (Exception vrlBlad)
                {
                    // Errors thrown while reading or converting row values are shown as a message
                    // and do not count as a failed attempt.
                    Cl_Wspolna.Blad(vrlBlad.Message);
                }

            }
            else
            {
                // nie wybrano operatora
                Cl_Wspolna.Ostrzezenie("Wybierz użytkownika z listy");

            }        
        }

        /// <summary>
        /// Checks the password in the other mode through the Dodatki object: the typed text is
        /// passed to Szyfruj, and the result is compared by SzyfrySaRowne with the trimmed stored
        /// value.
        /// </summary>
        private void ZalogujPrzezSfere()
        {
            // sprawdz czy jest wybrany operator
            if (frintUzytkownik.EditValue != null)
            {
                try
                {
                    // szyfrowanie hasla
                    Dodatki vrlSzyfracja = new DodatkiClass();
                    string vrlHaslo = string.Empty;
                    // A blank or whitespace-only entry is not passed to Szyfruj; the initial empty
                    // string goes to the comparison instead.
                    if (frtxtHaslo.Text.Trim().Length > 0)
                    {
                        vrlHaslo = vrlSzyfracja.Szyfruj(frtxtHaslo.Text);
                    }
                    // koniec szyfrowania

                    DataRow vrlWiersz = ((DataRowView)frintUzytkownik.Properties.GetDataSourceRowByKeyValue(frintUzytkownik.EditValue)).Row;
                    if (vrlSzyfracja.SzyfrySaRowne(vrlHaslo, vrlWiersz["uz_haslo"].ToString().Trim()))
                    {
                        // In this mode the id goes through ToInt16, and the name stored is the
                        // combined surname and first name. The result of Szyfruj, not the typed
                        // text, is saved, both in the main user fields and in the Sub pair.
                        Cl_Wspolna.vrsUzytkownikId = System.Convert.ToInt16(vrlWiersz["uz_Id"]);
                        Cl_Wspolna.vrsUzytkownikNazwa = vrlWiersz["uz_nazwisko"].ToString();
                        Cl_Wspolna.vrsUzytkownikHaslo = vrlHaslo;
                        Cl_Wspolna.vrsUzytkownikNazwaSub = vrlWiersz["uz_nazwisko"].ToString();
                        Cl_Wspolna.vrsUzytkownikHasloSub = vrlHaslo;

                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // Unlike the other mode, a wrong password is reported through Blad rather
                        // than Komunikat.
                        Cl_Wspolna.Blad("Hasło jest nieprawidłowe");
                        vrcProba++;
                    }
                    // sprawdz ilosc prob
                    if (vrcProba == 3)
                    {
                        Application.Exit();
                    }
                }
                catch (Exception vrlBlad)
                {
                    Cl_Wspolna.Blad(vrlBlad.Message);
                }

            }
            else
            {
                // nie wybrano operatora
                Cl_Wspolna.Ostrzezenie("Wybierz użytkownika z listy");

            }
        }
        #region Windows Designer Generated Code
        /// <summary>
        /// Disposes the designer component container when disposing managed resources, then lets
        /// the base form release itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        private void InitializeComponent()

        {
            this.frtxtHaslo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.frintUzytkownik = new DevExpress.XtraEditors.LookUpEdit();
            this.btnZaloguj = new DevExpress.XtraEditors.SimpleButton();

            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frintUzytkownik.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // frtxtHaslo
            // 
            this.frtxtHaslo.Location = new System.Drawing.Point(87, 57);
            this.frtxtHaslo.Name = "frtxtHaslo";
            this.frtxtHaslo.PasswordChar = '*';
            this.frtxtHaslo.Size = new System.Drawing.Size(140, 21);
            this.frtxtHaslo.TabIndex = 3;
            this.frtxtHaslo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtHaslo_KeyUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Hasło:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Użytkownik:";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.frintUzytkownik);
            this.groupControl1.Controls.Add(this.frtxtHaslo);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Location = new System.Drawing.Point(4, 4);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(247, 90);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Dane użytkownika";
            // 
            // frintUzytkownik
            // 
            this.frintUzytkownik.Location = new System.Drawing.Point(87, 27);
            this.frintUzytkownik.Name = "frintUzytkownik";
            this.frintUzytkownik.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frintUzytkownik.Properties.NullText = "Wybierz użytkownika";
            this.frintUzytkownik.Properties.PopupWidth = 100;
            this.frintUzytkownik.Size = new System.Drawing.Size(140, 20);
            this.frintUzytkownik.TabIndex = 1;
            // 
            // btnZaloguj
            // 
            this.btnZaloguj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZaloguj.Location = new System.Drawing.Point(173, 96);
            this.btnZaloguj.Name = "btnZaloguj";
            this.btnZaloguj.Size = new System.Drawing.Size(75, 23);
            this.btnZaloguj.TabIndex = 2;
            this.btnZaloguj.Text = "Zaloguj";
            this.btnZaloguj.Click += new System.EventHandler(this.btnZaloguj_Click);
            // 
            // Frm_Logowanie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(255, 126);
            this.Controls.Add(this.btnZaloguj);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Logowanie";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Logowanie";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frintUzytkownik.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
