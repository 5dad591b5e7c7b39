/*
 * Edits one loyalty-program user in a fixed dialog. The constructor loads all user rows into
 * vrcUzDT once; for a positive id it copies that user's fields into the editors and keeps the
 * original identifier. The Zapisz button runs Kontrola, which marks invalid editors in epvError.
 * Only when no error remains does it call Zapisz(false), which sends the editor texts to a stored
 * procedure and takes the returned id back into vrcUzId.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace ProgramLojalnosciowy3.Administracja {

	public class Frm_Uzytkownik: XtraForm {
		
		// *******************************************
		// *************** KONTROLKI ******************
		// *******************************************
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit frtxtHasloPot;
		private DevExpress.XtraEditors.TextEdit frtxtHaslo;
		private DevExpress.XtraEditors.TextEdit frtxtIdentyfikator;
		private DevExpress.XtraEditors.TextEdit frtxtNazwisko;
		private DevExpress.XtraEditors.TextEdit frtxtImie;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.SimpleButton btnAnuluj;
		private DevExpress.XtraEditors.SimpleButton btnZapisz;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider epvError;
		private ProgramLojalnosciowy3.Administracja.DS_AdministracjaTableAdapters.AdministracjaQueriesTableAdapter administracjaQueriesTableAdapter1;
		private System.ComponentModel.IContainer components = null;

		// *******************************************
		// *************** ZMIENNE ********************
		// *******************************************
		private int vrcUzId;
		/// <summary>
		/// Identifier as loaded, so Kontrola does not report an unchanged identifier as a duplicate
		/// of itself.
		/// </summary>
		private string vrcUzIdentyfikator;
		/// <summary>
		/// All user rows, filled once in the constructor and reused by Kontrola's duplicate check;
		/// a save does not refresh it.
		/// </summary>
		private DS_Administracja.zzs_loj_UzytkownikPobierzDataTable vrcUzDT;
		
		// 	ZMIENNE GLOBALNE
		//
		// *******************************************
		// *************** KONSTRUKTOR ****************
		// *******************************************
		public Frm_Uzytkownik(int vrpUzId) {

			vrcUzDT = new DS_Administracja.zzs_loj_UzytkownikPobierzDataTable();
			vrcUzId = vrpUzId;

			// InitializeComponent must run before the editors are written below, since it creates
			// them.
			InitializeComponent();

			var adapter = new DS_AdministracjaTableAdapters.zzs_loj_UzytkownikPobierzTableAdapter();
			adapter.Fill(vrcUzDT);

			// For id 0 the editors stay empty. If no row matches a positive id they also stay
			// empty, but vrcUzId keeps its value, so a save still goes out with @edycja true.
			if (vrcUzId > 0) {
				foreach (DS_Administracja.zzs_loj_UzytkownikPobierzRow dr in vrcUzDT) {
					if (dr.uz_id == vrcUzId) {

						// The stored password fills both password editors, so the confirmation
						// check passes until one of them is changed.
						frtxtHaslo.Text = dr.uz_haslo;
						frtxtHasloPot.Text = dr.uz_haslo;
						frtxtIdentyfikator.Text = dr.uz_identyfikator;
						vrcUzIdentyfikator = dr.uz_identyfikator;
						frtxtImie.Text = dr.uz_imie;
						frtxtNazwisko.Text = dr.uz_nazwisko;
						break;
					}
				}
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region PROJEKTANT

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.frtxtHasloPot = new DevExpress.XtraEditors.TextEdit();
			this.frtxtHaslo = new DevExpress.XtraEditors.TextEdit();
			this.frtxtIdentyfikator = new DevExpress.XtraEditors.TextEdit();
			this.frtxtNazwisko = new DevExpress.XtraEditors.TextEdit();
			this.frtxtImie = new DevExpress.XtraEditors.TextEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.btnAnuluj = new DevExpress.XtraEditors.SimpleButton();
			this.btnZapisz = new DevExpress.XtraEditors.SimpleButton();
			this.epvError = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			this.administracjaQueriesTableAdapter1 = new ProgramLojalnosciowy3.Administracja.DS_AdministracjaTableAdapters.AdministracjaQueriesTableAdapter();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.frtxtHasloPot.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frtxtHaslo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frtxtIdentyfikator.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frtxtNazwisko.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frtxtImie.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.epvError)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.frtxtHasloPot);
			this.groupControl1.Controls.Add(this.frtxtHaslo);
			this.groupControl1.Controls.Add(this.frtxtIdentyfikator);
			this.groupControl1.Controls.Add(this.frtxtNazwisko);
			this.groupControl1.Controls.Add(this.frtxtImie);
			this.groupControl1.Controls.Add(this.labelControl5);
			this.groupControl1.Controls.Add(this.labelControl4);
			this.groupControl1.Controls.Add(this.labelControl3);
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Location = new System.Drawing.Point(4, 4);
			this.groupControl1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(311, 182);
			this.groupControl1.TabIndex = 0;
			// 
			// frtxtHasloPot
			// 
			this.frtxtHasloPot.Location = new System.Drawing.Point(115, 144);
			this.frtxtHasloPot.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
			this.frtxtHasloPot.Name = "frtxtHasloPot";
			this.frtxtHasloPot.Properties.PasswordChar = '*';
			this.frtxtHasloPot.Size = new System.Drawing.Size(153, 20);
			this.frtxtHasloPot.TabIndex = 4;
			// 
			// frtxtHaslo
			// 
			this.frtxtHaslo.Location = new System.Drawing.Point(115, 115);
			this.frtxtHaslo.Name = "frtxtHaslo";
			this.frtxtHaslo.Properties.PasswordChar = '*';
			this.frtxtHaslo.Size = new System.Drawing.Size(153, 20);
			this.frtxtHaslo.TabIndex = 3;
			// 
			// frtxtIdentyfikator
			// 
			this.frtxtIdentyfikator.Location = new System.Drawing.Point(115, 86);
			this.frtxtIdentyfikator.Name = "frtxtIdentyfikator";
			this.frtxtIdentyfikator.Size = new System.Drawing.Size(153, 20);
			this.frtxtIdentyfikator.TabIndex = 2;
			// 
			// frtxtNazwisko
			// 
			this.frtxtNazwisko.Location = new System.Drawing.Point(115, 57);
			this.frtxtNazwisko.Name = "frtxtNazwisko";
			this.frtxtNazwisko.Size = new System.Drawing.Size(153, 20);
			this.frtxtNazwisko.TabIndex = 1;
			// 
			// frtxtImie
			// 
			this.frtxtImie.Location = new System.Drawing.Point(115, 28);
			this.frtxtImie.Name = "frtxtImie";
			this.frtxtImie.Size = new System.Drawing.Size(153, 20);
			this.frtxtImie.TabIndex = 0;
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(25, 147);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(80, 13);
			this.labelControl5.TabIndex = 4;
			this.labelControl5.Text = "Potwierdź hasło:";
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(25, 118);
			this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 13);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(31, 13);
			this.labelControl4.TabIndex = 3;
			this.labelControl4.Text = "Hasło:";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(25, 89);
			this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 13);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(67, 13);
			this.labelControl3.TabIndex = 2;
			this.labelControl3.Text = "Identyfikator:";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(25, 60);
			this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 13);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(48, 13);
			this.labelControl2.TabIndex = 1;
			this.labelControl2.Text = "Nazwisko:";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(25, 31);
			this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 13);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(24, 13);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Imię:";
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Location = new System.Drawing.Point(237, 195);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.TabIndex = 6;
			this.btnAnuluj.Text = "Anuluj";
			this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
			// 
			// btnZapisz
			// 
			this.btnZapisz.Location = new System.Drawing.Point(156, 195);
			this.btnZapisz.Name = "btnZapisz";
			this.btnZapisz.Size = new System.Drawing.Size(75, 23);
			this.btnZapisz.TabIndex = 5;
			this.btnZapisz.Text = "Zapisz";
			this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
			// 
			// epvError
			// 
			this.epvError.ContainerControl = this;
			// 
			// Frm_Uzytkownik
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(318, 225);
			this.Controls.Add(this.btnZapisz);
			this.Controls.Add(this.btnAnuluj);
			this.Controls.Add(this.groupControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Frm_Uzytkownik";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Użytkownik";
			this.Load += new System.EventHandler(this.Frm_Uzytkownik_Load);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.frtxtHasloPot.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frtxtHaslo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frtxtIdentyfikator.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frtxtNazwisko.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frtxtImie.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.epvError)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
		
		// *******************************************
		// *************** ZDARZENIA ******************
		// *******************************************
		private void Frm_Uzytkownik_Load(object sender, EventArgs e) { }

		// PRZYCISKI FORMULARZA-----
		//
		// *******************************************
		// *************** PRZYOCISKI *****************
		// *******************************************
		#region PRZYCISKI

		private void Kontrola() {
			// btnZapisz_Click reads epvError.HasErrors after this method, so each failed rule must
			// leave an error on its editor.
			epvError.ClearErrors();

			// blad covers only missing passwords and gates the comparison below, so an empty field
			// is not also reported as a mismatch.
			var blad = false;

			// A cleared editor holds an empty string, so the text is checked.
			if (frtxtIdentyfikator.Text.Length == 0) {
				// Blad pustego
				epvError.SetErrorType(frtxtIdentyfikator, ErrorType.Critical);
				epvError.SetError(frtxtIdentyfikator, "Należy wpisać identyfikator");
				epvError.SetIconAlignment(frtxtIdentyfikator, ErrorIconAlignment.MiddleRight);
			}

			// The duplicate search runs for a new user, or for an existing user whose identifier
			// was edited. String == is exact and case-sensitive.
			if ((vrcUzId > 0 && vrcUzIdentyfikator != frtxtIdentyfikator.Text) || vrcUzId == 0) {
				// Sprawdzamy czy identyfikator użytkownika nie powtarza się
				foreach (DS_Administracja.zzs_loj_UzytkownikPobierzRow dr in vrcUzDT) {
					if (dr.uz_identyfikator == frtxtIdentyfikator.Text) {
						epvError.SetErrorType(frtxtIdentyfikator, ErrorType.Critical);
						epvError.SetError(frtxtIdentyfikator, "Istnieje użytkownik o podanym identyfikatorze");
						epvError.SetIconAlignment(frtxtIdentyfikator, ErrorIconAlignment.MiddleRight);
						break;
					}
				}
			}
			if (frtxtHaslo.Text.Length == 0) {
				epvError.SetErrorType(frtxtHaslo, ErrorType.Critical);
				epvError.SetError(frtxtHaslo, "Należy wpisać hasło");
				epvError.SetIconAlignment(frtxtHaslo, ErrorIconAlignment.MiddleRight);
				blad = true;
			}

			if (frtxtHasloPot.Text.Length == 0) {
				epvError.SetErrorType(frtxtHasloPot, ErrorType.Critical);
				epvError.SetError(frtxtHasloPot, "Należy wpisać hasło");
				epvError.SetIconAlignment(frtxtHasloPot, ErrorIconAlignment.MiddleRight);
				blad = true;
			}

			if (!blad) {
				// Reached only when both password fields are filled; the mismatch error goes on
				// the confirmation editor.
				if (frtxtHasloPot.Text != frtxtHaslo.Text) {
					epvError.SetErrorType(frtxtHasloPot, ErrorType.Critical);
					epvError.SetError(frtxtHasloPot, "Hasła się nie pokrywają");
					epvError.SetIconAlignment(frtxtHasloPot, ErrorIconAlignment.MiddleRight);
				}
			}
		}
		
		public void Zapisz(bool vrpUsun) {
			var conn = new SqlConnection(elmeTia.Cl_Wspolna.vrsCiagPolaczenia);

			var cmd = conn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "zzs_loj_UzytkownikZapisz";

			// Dodawanie parametrów
			cmd.Parameters.Add("@uz_id", SqlDbType.Int);
			cmd.Parameters.Add("@uz_imie", SqlDbType.VarChar, 50);
			cmd.Parameters.Add("@uz_nazwisko", SqlDbType.VarChar, 50);
			cmd.Parameters.Add("@uz_identyfikator", SqlDbType.VarChar, 50);
			cmd.Parameters.Add("@uz_haslo", SqlDbType.VarChar, 50);
			cmd.Parameters.Add("@uz_up_id", SqlDbType.TinyInt);

			// Parametry, na kogo zapisujemy
			cmd.Parameters.Add("@uz_idzap", SqlDbType.Int);
			cmd.Parameters.Add("@uznazwazap", SqlDbType.VarChar, 50);
			// Parametry, jak zapisujemy, usuwamy
			cmd.Parameters.Add("@edycja", SqlDbType.Bit);
			cmd.Parameters.Add("@usun", SqlDbType.Bit);

			try {
				// Przypisanie watości do parametrów
				cmd.Parameters["@uz_id"].Direction = ParameterDirection.InputOutput;
				cmd.Parameters["@uz_id"].Value = vrcUzId;
				cmd.Parameters["@uz_imie"].Value = frtxtImie.Text;
				cmd.Parameters["@uz_nazwisko"].Value = frtxtNazwisko.Text;
				cmd.Parameters["@uz_identyfikator"].Value = frtxtIdentyfikator.Text;
				cmd.Parameters["@uz_haslo"].Value = frtxtHaslo.Text;
				cmd.Parameters["@uz_up_id"].Value = 1;

				// Parametry, na kogo zapisujemy
				cmd.Parameters["@uz_idzap"].Value = elmeTia.Cl_Wspolna.vrsUzytkownikId;
				cmd.Parameters["@uznazwazap"].Value = elmeTia.Cl_Wspolna.vrsUzytkownikNazwa;
				// Parametry, jak zapisujemy, usuwamy
				cmd.Parameters["@edycja"].Value = (vrcUzId > 0);
				cmd.Parameters["@usun"].Value = vrpUsun;

				conn.Open();
				cmd.ExecuteNonQuery();
				vrcUzId = Convert.ToInt32(cmd.Parameters["@uz_id"].Value);
			}
			catch (Exception e) {
				elmeTia.Cl_Wspolna.Blad(e.Message);
			}
			finally {
				if (conn.State == ConnectionState.Open) {
					conn.Close();
				}
			}
		}

		private void btnZapisz_Click(object sender, EventArgs e) {

			Kontrola();

			// No DialogResult is set here, so the dialog stays open whether or not the save runs.
			if (!epvError.HasErrors) {
				Zapisz(false);
			}
		}

		private void btnAnuluj_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.Abort;
		}

		#endregion
		// PRZYCISKI-----
	}
}
