/*
 * Loads an encrypted license file, decrypts it and checks its lines against the running program
 * and the company's tax number in the database. Weryfikacja runs Kontrola, maps a failing code to
 * a Polish message and offers to pick another file through ZmienPlikLicencji, which calls
 * Weryfikacja again. The two methods therefore repeat until a file passes or the user declines. A
 * file chosen in the dialog is copied to licencja.txt in the startup folder only after every check
 * that its lines reach has passed. The read-only properties expose what the last check stored.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.IO;

namespace elmeTia
{
    class Cl_Licencja3
    {
        private string vrcCiagPolaczenia;
        private string vrcNazwaLicencja;
        private string vrcProgramWersja;
        private string vrcPlikLicencji;
        private string vrcNip;
        private string vrcNazwaFirmy;
        private int vrcIloscStanowisk;
        private string vrcLiniaModulow;
        /// <summary>
        /// Set only when a check fails, so after a success it keeps any earlier failure code.
        /// </summary>
        private int vrcKodBledu;
        /// <summary>
        /// Once set by ZmienPlikLicencji it stays true for the instance, so every later Kontrola
        /// uses the file in vrcPlikLicencji instead of the installed licencja.txt.
        /// </summary>
        private bool vrcZmianaPliku;
        /// <summary>
        /// False unless ZmienPlikLicencji passed true; it decides whether a NIP mismatch (-4)
        /// offers a new file or a reload of the entity data.
        /// </summary>
        private bool vrcPodlaczenie;
        private bool vrcLicencjaDemo;

        public Cl_Licencja3(string vrpNazwaLicencja)
        {
            // The connection string is captured once here, so later changes to
            // Cl_Wspolna.vrsCiagPolaczenia do not reach this instance.
            vrcCiagPolaczenia = elmeTia.Cl_Wspolna.vrsCiagPolaczenia;
            vrcNazwaLicencja = vrpNazwaLicencja;
            vrcProgramWersja = "";
            vrcNazwaFirmy = "";
            vrcNip = "";
            vrcZmianaPliku = false;
            vrcPlikLicencji = "";
            vrcLiniaModulow = "";
            vrcIloscStanowisk = 0;
        }

        // --- Weryfikacja licencji ---
        public int Weryfikacja()
        {
            // Kontrola returns 1 on success and a negative code otherwise; this method turns that
            // into 0 for success and 1 for a declined or handled failure.
            int kod = Kontrola();
            if (kod == 1)
            {
                return 0;
            }
            else
            {
                string odp = "";

                if (kod == -1) { odp = "Nie udało się wczytać pliku licencji."; }
                else if (kod == -2) { odp = "Nie udało się odczytać zawartości licencji."; }
                else if (kod == -3) { odp = "Plik licencji został wystawiony dla innego programu."; }
                else if (kod == -4) { odp = "Nieprawidłowy numer NIP."; }
                else if (kod == -5) { odp = "Minął okres testowy programu."; }
                else if (kod == -6) { odp = "Nie udało się sprawdzić okresu testowego programu."; }
                else if (kod == -8) { odp = "Brak danych na temat stanowisk."; }
                else if (kod == -9) { odp = "Wskazany plik licencji jest bieżącym plikiem licencji programu."; }
                else if (kod == -10) { odp = "Nie udało się odczytać wersji programu dla którego jest wystawiona licencja."; }
                else if (kod == -11) { odp = "Licencja nie jest wystawiona dla bieżącej wersji programu " + Cl_Wspolna.vrsProgramNazwa + "."; }
                else { odp = "Nieprawidłowy plik licencji lub jego brak."; }

                vrcKodBledu = kod;

                // A NIP mismatch outside the ZmienPlikLicencji path asks to reload the entity data
                // instead, since the database, not the file, may be the wrong one.
                if (kod != -4 || vrcPodlaczenie)
                {
                    if (Cl_Wspolna.Pytanie(odp + Environment.NewLine + "Wczytać nowy plik licencji?", MessageBoxIcon.Error))
                    {
                        // Recursion: ZmienPlikLicencji calls Weryfikacja again, so the user can
                        // keep choosing files; cancelling the dialog makes this return -100.
                        return ZmienPlikLicencji(false, false);
                    }
                }
                else
                {
                    if (Cl_Wspolna.Pytanie("NIP w pliku licencji jest inny niż NIP w danych podmiotu.\nNależy wybrać ponownie bazę danych lub wczytać nowy plik licencji.\nZrobić to teraz?", MessageBoxIcon.Error))
                    {
                        Cl_Wspolna.WczytajPodmiotLicencje();
                    }
                }

                // Also reached after WczytajPodmiotLicencje, so that reload is not followed by a
                // new check here.
                return 1;
            }

        }

        // --- Kontrola poprawności pliku licencji ---
        private int Kontrola()
        {
            // vrcZmianaPliku - true jeżeli jest prośba o wybranie nowego niż zainstalowany pliku licencji
            string txt;
            bool wczytajDoKatalogu = false;

            // On a first run with no licencja.txt the user picks a file; cancelling gives -1.
            if (!vrcZmianaPliku)
            {
                // plik licencji w bieżącym katalogu
                if (System.IO.File.Exists(Application.StartupPath + "\\licencja.txt")) { vrcPlikLicencji = Application.StartupPath + "\\licencja.txt"; }
                else
                {
                    // zwraca nazwę wskazanego pliku albo pustą nazwę
                    vrcPlikLicencji = PobierzPlikLicencji();
                    if (vrcPlikLicencji.Length > 0) { wczytajDoKatalogu = true; }
                    else { return -1; }
                }
            }
            else
            {
                // dla wyboru nowego pliku
                wczytajDoKatalogu = true;
            }

            // DecryptFile reports its own errors and returns an empty string, which becomes -2.
            txt = DecryptFile(vrcPlikLicencji);
            if (String.IsNullOrEmpty(txt)) { return -2; }

            // Splits the text on CRLF; each match's "linia" group is one line without its line
            // break, and lines after the eighth are ignored.
            String strWzorzec = @"(?s:(?<linia>.*?)((\r\n)|$))";
            MatchCollection mc = Regex.Matches(txt, strWzorzec);

            int i = 1; // numer wiersza
            string linia;

            // A check runs only for a line that is present, so a shorter file skips the checks of
            // the lines it lacks.
            foreach (Match match in mc)
            {
                linia = match.Groups["linia"].Value;

                switch (i)
                {
                    case 1: // nazwa licencji
                        if (vrcNazwaLicencja != linia) { return -3; }
                        break;

                    case 2: // NIP
                        vrcNip = PobierzNIP();
                        if (vrcNip != linia) { return -4; }
                        // The all-ones NIP marks a demo license, read through DEMO.
                        if (linia == "1111111111") { vrcLicencjaDemo = true; } else { vrcLicencjaDemo = false; }
                        break;

                    case 3: // linia modułów
                        vrcLiniaModulow = linia;
                        break;

                    case 4: // nazwa firmy w pliku licencji
                        vrcNazwaFirmy = linia;
                        break;

                    case 5: // nazwa firmy w pliku licencji
                        vrcNazwaFirmy = vrcNazwaFirmy + Environment.NewLine + linia;
                        break;

                    case 6: // termin obowiązywania licencji
                        if (linia != string.Empty)
                        {
                            try
                            {
                                DateTime termin = DateTime.ParseExact(linia, "yyyy-MM-dd", null);
                                // Only a date before today fails, so a license ending today still
                                // passes; a date not in yyyy-MM-dd form gives -6.
                                if (termin < DateTime.Today) { return -5; }
                            }
                            catch { return -6; }
                        }
                        break;

                    case 7: // dopuszczalna ilość stanowisk
                        if (linia != string.Empty)
                        {
                            try
                            {
                                // A non-numeric value such as "5a" throws and gives -8; an empty
                                // line leaves the count at 0.
                                vrcIloscStanowisk = Convert.ToInt32(linia);
                            }
                            catch { return -8; }
                        }
                        break;

                    case 8: // wersja programu
                        if (linia != string.Empty)
                        {
                            try
                            {
                                vrcProgramWersja = linia;
                                // The version must equal Cl_Wspolna.vrsWersja exactly as text.
                                if (vrcProgramWersja != Cl_Wspolna.vrsWersja) { return -11; }
                            }
                            catch { return -10; }
                        }
                        break;
                }
                i++;
            }

            // plik licencji jest prawidłowy -> zapisz do katalogu
            if (wczytajDoKatalogu)
            {
                try
                {
                    // Copying a file onto itself throws, which is why -9 means the chosen file is
                    // already the installed one.
                    System.IO.File.Copy(vrcPlikLicencji, Application.StartupPath + "\\licencja.txt", true);
                }
                catch
                {
                    return -9;
                }
            }

            return 1;
        }

        // --- Prośba o zmianę pliku licencyjnego ---
        public int ZmienPlikLicencji(bool vrpRestart, bool vrpPodlaczenie)
        {
            // Makes Kontrola skip the installed file and use the path chosen below.
            vrcZmianaPliku = true;
            vrcPodlaczenie = vrpPodlaczenie;
            vrcPlikLicencji = PobierzPlikLicencji();
            // An empty path means the dialog was cancelled and nothing is checked.
            if (vrcPlikLicencji.Trim().Length > 0)
            {
                int kod = Weryfikacja();
                // A restart follows only when asked for and the new file passed;
                // Application.Restart relaunches the process.
                if (vrpRestart && kod == 0)
                {
                    Cl_Wspolna.Komunikat("Licencja została wczytana. Program zostanie uruchomiony jeszcze raz.");
                    Application.Restart();
                    return 0;
                }
                return kod;
            }
            return -100;
        }

        private string PobierzPlikLicencji()
        {
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.Filter = "Pliki TXT (*.txt)|*.txt|Wszystkie pliki (*.*)|*.*";
            ofd.FilterIndex = 1;
            ofd.Title = "Wskaż plik licencji";
            ofd.InitialDirectory = Application.StartupPath;
            ofd.RestoreDirectory = true;
            ofd.Multiselect = false;

            // Returns an empty string on cancel, which both callers treat as "no file chosen".
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                return ofd.FileName;
            }
            else
            {
                return "";
            }

        }

        private string PobierzNIP()
        {
            System.Data.SqlClient.SqlException wyjEx = null;
            string ret = "";

            System.Data.SqlClient.SqlConnection sqlConn = new System.Data.SqlClient.SqlConnection(vrcCiagPolaczenia);
            System.Data.SqlClient.SqlCommand sqlCmd = sqlConn.CreateCommand();

            sqlCmd.CommandType = CommandType.Text;
            // ExecuteScalar reads the first column of the first row, so only one matching record
            // is used.
            sqlCmd.CommandText = "select adr_NIP from adr__Ewid where adr_TypAdresu = 8";

            try
            {
                sqlConn.Open();
                // Convert.ToString gives an empty string for a missing row or a DBNull value.
                ret = Convert.ToString(sqlCmd.ExecuteScalar());
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                wyjEx = ex;
            }
            catch (Exception ex)
            {
                Cl_Wspolna.Blad(ex.Message);
            }
            finally
            {
                if (sqlConn.State == System.Data.ConnectionState.Open) { sqlConn.Close(); }
                // SQL errors are rethrown after the connection is closed; other errors are only
                // reported, and an empty NIP is returned.
                if (wyjEx != null) { throw wyjEx; }
            }

            if (!string.IsNullOrEmpty(ret))
            {
                // Separators are removed so a stored "123-456-78-90" compares as "1234567890" with
                // the file's line.
                ret = ret.Replace("-", "").Replace(" ", "");
            }
            else
            {
                ret = string.Empty;
            }
            return ret;
        }

        // --- Odszyfrowywanie pliku licencji ---
        private String DecryptFile(String vrpInputFile)
        {
            try
            {
                TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
                // The provider's default cipher mode and padding apply, since only the key size,
                // key and IV are set.
                des.KeySize = 192;
                // placeholder - właściwy klucz 24 bajty
                byte[] key = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };
                des.Key = key;
                // placeholder - właściwy wektor 8 bajtów
                byte[] iv = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
                des.IV = iv;

                FileStream fs_input = new FileStream(vrpInputFile, FileMode.Open, FileAccess.Read);
                CryptoStream cs_input = new CryptoStream(fs_input, des.CreateDecryptor(des.Key, des.IV), CryptoStreamMode.Read);
                // The decrypted bytes are read as Windows-1250 text.
                StreamReader sr_input = new StreamReader(cs_input, System.Text.Encoding.GetEncoding(1250));
                String s = sr_input.ReadToEnd();
                cs_input.Close();
                sr_input.Close();
                fs_input.Close();
                return s;
            }
            catch (Exception ex)
            {
                Cl_Wspolna.Blad(ex.Message);
            }
            // Any failure (missing file, wrong key, bad padding) ends here with an empty string
            // after the message is shown.
            return string.Empty;
        }

        public string NIP
        {
            get { return vrcNip; }
        }

        public string NazwaFirmy
        {
            get { return vrcNazwaFirmy; }
        }

        public int IloscStanowisk
        {
            get { return vrcIloscStanowisk; }
        }

        public string LiniaModulow
        {
            get { return vrcLiniaModulow; }
        }

        public int KodBledu
        {
            get { return vrcKodBledu; }
        }

        public string ProgramWersja
        {
            get { return vrcProgramWersja; }
        }

        public bool DEMO
        {
            get { return vrcLicencjaDemo; }
        }
    }
}
