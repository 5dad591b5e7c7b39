/*
 * Holds process-wide settings, the connection string and a shared parameter set, together with
 * helpers used across the program: DevExpress message boxes, grid export, and dialogs for picking
 * the database. ZwrocNagrode is the main flow. It writes a negative history row inside a SQL
 * transaction, may update a customer column, records points, and may call GenerujPW, which uses
 * PobierzCene to price a one-unit document line. vrsCiagPolaczenia and the user name and password
 * are read directly by the database methods, so they must be set before those methods run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using InsERT;
using elmeTia.Sfera;
using elmeTia.Administracja;
using ProgramLojalnosciowy3.Administracja;

namespace elmeTia
{
    /// <summary>
    /// The class is static, so every field is shared by the whole process; a change made from one
    /// form is seen by all others.
    /// </summary>
    static class Cl_Wspolna
    {
        public static string vrsProgramNazwa = "valvaNo - Program lojalnościowy";
        public static string vrsProgramNazwaLicencja = "ProgramLojalnosciowy3";
        public static int vrsProgramId = 13;
        public static int vrsUzytkownikId = 1;
        public static string vrsUzytkownikNazwa = "";
        public static string vrsUzytkownikHaslo = "";
        public static string vrsUzytkownikNazwaSub = "";
        public static string vrsUzytkownikHasloSub = "";
        public static Byte? vrsUzytkownikTyp = 1;
        public static string vrsWersja = "3.0.9";
        /// <summary>
        /// WybierzPodmiot passes these script names and the config file name unchanged to
        /// Frm_Start2.
        /// </summary>
        public static List<string> vrsPliki = new List<string>(new string[] { "WariantyS.sql", "ParametrS.sql", "ProgramLojalnosciowy3S.sql" });
        public static string vrsPlikConfig = "ProgramLojalnosciowy3.exe.config";
        /// <summary>
        /// Empty until assigned elsewhere. PobierzCene and ZwrocNagrode build their SqlConnection
        /// from it, and GenerujPW passes it to Cl_SferaGT1.Polacz.
        /// </summary>
        public static string vrsCiagPolaczenia = "";
        public static bool vrsSfera = false;
        /// <summary>
        /// ZwrocNagrode calls Zaladuj on this instance before it reads values by name through
        /// Pobierz.
        /// </summary>
        public static Cl_Parametr vrsParametr = new Cl_Parametr();
        
        public static string SciezkaPobierz()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// These three boxes differ only in icon; each has vrsProgramNazwa as caption and a single
        /// OK button.
        /// </summary>
        public static void Komunikat(string vrpKomunikat)
        {
            XtraMessageBox.Show(vrpKomunikat, vrsProgramNazwa, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static void Blad(string vrpKomunikat)
        {
            XtraMessageBox.Show(vrpKomunikat, vrsProgramNazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Ostrzezenie(string vrpKomunikat)
        {
            XtraMessageBox.Show(vrpKomunikat, vrsProgramNazwa, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static bool Pytanie(string vrpKomunikat)
        {
            return Pytanie(vrpKomunikat, MessageBoxIcon.Question);
        }

        public static bool Pytanie(string vrpKomunikat, MessageBoxIcon vrpIkona)
        {
            DialogResult zmDialog = XtraMessageBox.Show(vrpKomunikat, vrsProgramNazwa, MessageBoxButtons.YesNo, vrpIkona);

            // Only Yes yields true; every other dialog result yields false.
            if (zmDialog == DialogResult.Yes)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// When vrpWydruk is true the grid only goes to print preview and no file is written.
        /// Otherwise the user picks a file, and the grid is exported as text with ';' between
        /// values.
        /// </summary>
        public static void Eksport(GridControl vrpGrid, Boolean vrpWydruk)
        {
            if (vrpWydruk)
            {
                vrpGrid.ShowPrintPreview();
            }
            else
            {
                SaveFileDialog zmDialog = new SaveFileDialog();
                zmDialog.Filter = "Pliki CSV(*.csv)|*.csv|Wszystkie pliki(*.*)|*.*";
                zmDialog.ShowDialog();
                zmDialog.OverwritePrompt = false;

                string zmSciezka = zmDialog.FileName;

                // FileName is empty when the dialog is cancelled, so nothing is exported in that
                // case.
                if (zmSciezka.Length > 0)
                {
                    // Any exception from the export is caught and reported only as a generic
                    // failure message, without its details.
                    try
                    {
                        TextExportOptions zmFormat = new TextExportOptions(";");
                        vrpGrid.ExportToText(zmSciezka, zmFormat);
                        Komunikat("Eksport do pliku " + zmSciezka + " zakończył się powodzeniem.");
                    }
                    catch
                    {
                        Komunikat("Eksport nie powiódł się.");
                    }
                }
            }
        }

        public static void WybierzPodmiot(Boolean vrpStart, Boolean vrpRestartProgramu)
        {
            WybierzPodmiot(vrpStart, vrpRestartProgramu, InsertSystem.Subiekt);
        }

        public static void WybierzPodmiot(Boolean vrpStart, Boolean vrpRestartProgramu, InsertSystem vrpSystem)
        {
            // The dialog is modal, so this returns only after Frm_Start2 closes; no result is
            // passed back to the caller.
            Frm_Start2 zmOkno = new Frm_Start2(vrsPliki, vrsPlikConfig, vrpStart, vrsCiagPolaczenia, vrpRestartProgramu, vrpSystem);
            zmOkno.ShowDialog();
        }

        public static void WczytajPodmiotLicencje()
        {
            Frm_Podlaczenie zmOkno = new Frm_Podlaczenie();
            zmOkno.ShowDialog();
        }

        /// <summary>
        /// Runs fn_twr_CenaNettoPobierz as a stored procedure with the item id and price level, and
        /// reads its money return value. The connection is opened before the try block, so a
        /// failure to open reaches the caller without the error box.
        /// </summary>
        public static Decimal PobierzCene(Int32 vrpTowarId, Int32 vrpPoziomCen)
        {
            Decimal zmCena = new Decimal();

            SqlConnection zmSqlCnn = new SqlConnection(vrsCiagPolaczenia);
            zmSqlCnn.Open();

            SqlCommand zmSqlCmd = zmSqlCnn.CreateCommand();

            try
            {
                zmSqlCmd.CommandType = CommandType.StoredProcedure;
                zmSqlCmd.Parameters.Add("@tw_id", SqlDbType.Int);
                zmSqlCmd.Parameters.Add("@poziom", SqlDbType.Int);
                zmSqlCmd.Parameters.Add("@RETURN_VALUE", SqlDbType.Money);

                // Marking the parameter as ReturnValue makes it receive the routine's RETURN
                // result instead of being sent as an input.
                zmSqlCmd.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;

                zmSqlCmd.CommandText = "fn_twr_CenaNettoPobierz";

                zmSqlCmd.Parameters["@tw_id"].Value = vrpTowarId;
                zmSqlCmd.Parameters["@poziom"].Value = vrpPoziomCen;

                zmSqlCmd.ExecuteNonQuery();

                // The money return value is converted through its string form. If the call fails,
                // an error box is shown and the error goes on to the caller, so no document is
                // saved with a zero value.
                zmCena = Convert.ToDecimal(zmSqlCmd.Parameters["@RETURN_VALUE"].Value.ToString());
            }
            catch (Exception zmBlad)
            {
                Blad(zmBlad.Message);
                throw;
            }
            finally
            {
                // Closing here in finally releases the connection both after success and after the
                // rethrown error.
                if (zmSqlCnn.State != ConnectionState.Closed)
                {
                    zmSqlCnn.Close();
                }
            }

            return zmCena;
        }

        /// <summary>
        /// Connects through Cl_SferaGT1 with the stored credentials and warehouse vrpMagazyn, adds
        /// a new document, and gives it one line of vrpTwId. For example, if PobierzCene returns
        /// 25.00, the line holds quantity 1 with net value after discount 25.00.
        /// </summary>
        public static void GenerujPW(Int32 vrpTwId, Int32 vrpPoziomCen, Int32 vrpMagazyn)
        {
            SuDokument zmDokument = null;
            SuPozycja zmPozycja = null;
            SuDokumentyManager zmDokumenty = null;

            try
            {
                Cl_SferaGT1 zmBaza = new Cl_SferaGT1();
                zmBaza.Polacz(vrsCiagPolaczenia, vrsUzytkownikNazwa, vrsUzytkownikHaslo, vrpMagazyn);
                zmDokumenty = zmBaza.Subiekt.SuDokumentyManager;

                zmDokument = zmDokumenty.DodajPW();

                zmPozycja = (SuPozycja)zmDokument.Pozycje.Dodaj(vrpTwId);
                zmPozycja.IloscJm = 1;
                // If PobierzCene throws, Zapisz is never reached and nothing is saved; the finally
                // block still runs.
                zmPozycja.WartoscNettoPoRabacie = PobierzCene(vrpTwId, vrpPoziomCen);

                zmDokument.Uwagi = "Zwrot nagrody z programu lojalnościowego";

                // Zapisz comes before Zamknij so the document is stored before it is closed.
                zmDokument.Zapisz();
                zmDokument.Zamknij();
            }
            finally
            {
                // Each reference is released only if it was obtained. The null checks cover the
                // case where an earlier step threw before the later objects were created.
                if (zmDokument != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(zmDokument);
                    zmDokument = null;
                }

                if (zmDokumenty != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(zmDokumenty);
                    zmDokumenty = null;
                }

                if (zmPozycja != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(zmPozycja);
                    zmPozycja = null;
                }
            }

        }

        /// <summary>
        /// Unlike PobierzCene, this method shows errors in a box and does not rethrow them, so
        /// callers never see a failure. vrpIloscPunktowKh plus vrpIlosc is the text written to the
        /// customer column.
        /// </summary>
        public static void ZwrocNagrode(Int32 vrpNagrodaId, Int32 vrpTowarId, String vrpNagrodaNazwa, Decimal vrpIlosc, Int32 vrpKhId, Decimal vrpIloscPunktowKh, Int32 vrpPunktyId)
        {
            Cl_Punkty zmPunkty = new Cl_Punkty(0);

            SqlConnection zmSqlCnn = new SqlConnection(vrsCiagPolaczenia);
            SqlTransaction zmSqlTran = null;

            SqlCommand zmSqlCmd = zmSqlCnn.CreateCommand();

            zmSqlCmd.CommandType = CommandType.StoredProcedure;
            zmSqlCmd.CommandText = "zzs_loj_NagrodaHistoriaZapisz";
            zmSqlCmd.Parameters.Add("@nh_id", SqlDbType.Int);
            zmSqlCmd.Parameters.Add("@nh_kh_id", SqlDbType.Int);
            zmSqlCmd.Parameters.Add("@nh_na_id", SqlDbType.Int);
            zmSqlCmd.Parameters.Add("@nh_iloscpkt", SqlDbType.Money);
            zmSqlCmd.Parameters.Add("@nh_data", SqlDbType.DateTime);
            zmSqlCmd.Parameters.Add("@nh_uz_id", SqlDbType.Int);
            zmSqlCmd.Parameters.Add("@uz_id", SqlDbType.Int);
            zmSqlCmd.Parameters.Add("@uznazwa", SqlDbType.VarChar, 50);
            zmSqlCmd.Parameters.Add("@edycja", SqlDbType.Bit);
            zmSqlCmd.Parameters.Add("@usun", SqlDbType.Bit);

            try
            {
                // Open is inside the try block. A failure to open therefore lands in the catch
                // with zmSqlTran still null, and only zmPunkty is rolled back.
                zmSqlCnn.Open();

                zmSqlCmd.Parameters["@nh_id"].Direction = ParameterDirection.InputOutput;
                zmSqlCmd.Parameters["@nh_id"].Value = 0;
                zmSqlCmd.Parameters["@nh_kh_id"].Value = vrpKhId;
                zmSqlCmd.Parameters["@nh_na_id"].Value = vrpNagrodaId;
                // The history amount is negated, so returning 10 points stores -10.
                zmSqlCmd.Parameters["@nh_iloscpkt"].Value = -vrpIlosc;
                zmSqlCmd.Parameters["@nh_data"].Value = DateTime.Now;
                zmSqlCmd.Parameters["@nh_uz_id"].Value = vrsUzytkownikId;
                zmSqlCmd.Parameters["@uz_id"].Value = vrsUzytkownikId;
                zmSqlCmd.Parameters["@uznazwa"].Value = vrsUzytkownikNazwa;
                zmSqlCmd.Parameters["@edycja"].Value = false;
                zmSqlCmd.Parameters["@usun"].Value = false;

                // Once a transaction is pending on this connection, every command run on it must
                // be given zmSqlTran, as zmSqlKh is below; otherwise SqlClient rejects the
                // command.
                zmSqlTran = zmSqlCnn.BeginTransaction();
                zmSqlCmd.Transaction = zmSqlTran;

                zmSqlCmd.ExecuteNonQuery();

                // If the 'Pole wlasne' parameter is missing or its value is 0, the customer update
                // below is skipped.
                vrsParametr.Zaladuj();

                Cl_Parametr zmParametr = vrsParametr.Pobierz("Pole wlasne");

                if (zmParametr != null)
                {
                    if (Convert.ToInt32(zmParametr.Wartosc) != 0)
                    {
                        // The parameter value picks the column suffix; for example, 3 targets
                        // kh_Pole3.
                        int zmPole = Convert.ToInt32(zmParametr.Wartosc);

                        SqlCommand zmSqlKh = new SqlCommand("UPDATE kh__Kontrahent SET kh_Pole" + zmPole + " = @wartosc WHERE (kh_id = @kh_id)");
                        zmSqlKh.Transaction = zmSqlTran;
                        zmSqlKh.CommandType = CommandType.Text;
                        zmSqlKh.Connection = zmSqlCnn;

                        SqlParameter zmSqlParam = new SqlParameter();
                        zmSqlParam.ParameterName = "@kh_id";
                        zmSqlParam.SqlDbType = SqlDbType.Int;
                        zmSqlParam.Value = vrpKhId;

                        zmSqlKh.Parameters.Add(zmSqlParam);

                        SqlParameter zmSqlWartosc = new SqlParameter();
                        zmSqlWartosc.ParameterName = "@wartosc";
                        zmSqlWartosc.SqlDbType = SqlDbType.VarChar;
                        // Stored as text, so a balance of 40 and a returned 10 give the string 50.
                        zmSqlWartosc.Value = (vrpIloscPunktowKh + vrpIlosc).ToString();

                        zmSqlKh.Parameters.Add(zmSqlWartosc);

                        zmSqlKh.ExecuteNonQuery();
                    }
                }

                // The points entry gets the positive vrpIlosc, while the history row got the
                // negative amount. zmPunkty's Commit and Rollback are called next to zmSqlTran's,
                // so both are finished on the same path.
                zmPunkty.KhId = vrpKhId;
                zmPunkty.Ilosc = vrpIlosc;
                zmPunkty.ObiektId = vrpPunktyId;
                zmPunkty.OddzialId = 0;
                zmPunkty.Opis = "Zwrot nagrody: " + vrpNagrodaNazwa;
                zmPunkty.Typ = 6;

                zmPunkty.Zapisz(false, true);

                // Four conditions must all hold before a document is generated: 'Generuj RW'
                // exists, its value equals 1, vrpTowarId is nonzero, and the user answers Yes.
                if (vrsParametr.Pobierz("Generuj RW") != null && Convert.ToInt32(vrsParametr.Pobierz("Generuj RW").Wartosc) == 1)
                {
                    if (vrpTowarId != 0)
                    {
                        if(Pytanie("Czy chcesz wygenerować dokument PW?"))
                        {
                            Int32 zmPoziomCen = Convert.ToInt32(vrsParametr.Pobierz("Poziom Cen").Wartosc);
                            Int32 zmMagazyn = Convert.ToInt32(vrsParametr.Pobierz("Magazyn").Wartosc);

                            // GenerujPW is not given zmSqlTran. An exception from it goes to the
                            // catch below, which rolls back the transaction and the points.
                            GenerujPW(vrpTowarId, zmPoziomCen, zmMagazyn);
                        }
                    }
                }

                // The points object is committed before the SQL transaction.
                zmPunkty.Commit();

                zmSqlTran.Commit();

                Komunikat("Nagroda została zwrócona/anulowana");
            }
            catch (Exception zmBlad)
            {
                // zmSqlTran is still null when the failure happened before BeginTransaction, for
                // example in Open.
                if (zmSqlTran != null)
                {
                    zmSqlTran.Rollback();
                }
                zmPunkty.Rollback();
                Blad(zmBlad.Message);
            }
            finally
            {
                // Close and Dispose run only when the connection is not already closed.
                if (zmSqlCnn.State != ConnectionState.Closed)
                {
                    zmSqlCnn.Close();
                    zmSqlCnn.Dispose();
                }
            }
        }
    }
}
