/*
 * Drives the program's start-up screens and its licence check as a user would. Each test reaches a
 * form's designer fields by name and clicks its buttons. Answers are queued before every click
 * that opens a modal dialog, because that click blocks until the dialog closes. The test then
 * checks the recorded dialog texts and the state the program keeps in its shared static class.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using elmeTia;
using Xunit;
using static ProgramLojalnosciowy3.Tests.Okna;

namespace ProgramLojalnosciowy3.Tests
{
    // The company-database picker, the licence check and the login.
    public class StartTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one. Clearing
        /// leftover answers and texts keeps Teksty.Last() pointing at this test's own dialog.
        /// </summary>
        public StartTests()
        {
            Wyczysc();
            // Copies the test settings' connection string into the program's shared static field
            // before any screen is built.
            Cl_Wspolna.vrsCiagPolaczenia = CiagPolaczenia;
        }

        [Fact]
        public void Wybor_bazy_listuje_tylko_bazy_Subiekta_i_zapisuje_konfiguracje()
        {
            string zmConfig = Path.Combine(Application.StartupPath, Cl_Wspolna.vrsPlikConfig);
            // Overwrites any earlier copy of the test configuration file under the program's
            // config name, giving the form a file to write its choice into.
            File.Copy(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, zmConfig, true);
            try
            {
                Frm_Start2 zmOkno = new Frm_Start2(Cl_Wspolna.vrsPliki, Cl_Wspolna.vrsPlikConfig, true, "", false, InsertSystem.Subiekt);
                zmOkno.Show();
                // The server box is already filled once the form is shown, with the test server's
                // address and port.
                Assert.Equal("127.0.0.1,14330", Pole<TextBox>(zmOkno, "frtxtSerwer").Text);

                Pole<TextBox>(zmOkno, "frtxtUzytkownik").Text = "sa";
                Pole<TextBox>(zmOkno, "frtxtHaslo").Text = "sa";
                Pole<SimpleButton>(zmOkno, "btnPolacz").PerformClick();
                ListBoxControl zmFirmy = Pole<ListBoxControl>(zmOkno, "lstFirma");
                // Only one database may remain after connecting, even if the server holds others.
                Assert.Equal(new[] { "DEMO" }, zmFirmy.Items.Cast<object>().Select(o => o.ToString()).ToArray());

                // The encrypted install scripts are absent: each error is reported and the choice is kept.
                zmFirmy.SelectedIndex = 0;
                // Four answers are queued because the confirm handler shows one message box per
                // error, one after another. The timer answers them in order.
                Potem(Klik("OK"), Klik("OK"), Klik("OK"), Klik("OK"));
                Pole<SimpleButton>(zmOkno, "btnZatwierdz").PerformClick();
                // The failed script installs do not stop the form from closing with OK.
                Assert.Equal(DialogResult.OK, zmOkno.DialogResult);
                Assert.Contains(Teksty, t => t.Contains("WariantyS.sql"));

                XmlDocument zmXml = new XmlDocument();
                zmXml.Load(zmConfig);
                Assert.Contains("Initial Catalog=DEMO", zmXml.SelectSingleNode("//connectionStrings/add").Attributes["connectionString"].Value);
                // The saved file must name the chosen database and have the Start setting switched
                // off.
                Assert.Equal("False", zmXml.SelectSingleNode("//setting[@name='Start']/value").InnerText);
                zmOkno.Close();
            }
            finally
            {
                // Runs even when an assertion fails, so no copied config is left next to the
                // program.
                File.Delete(zmConfig);
            }
        }

        [Fact]
        public void Bez_licencji_program_odmawia()
        {
            // The file dialog is cancelled and the offer to load another licence refused.
            Potem(Plik(null), Klik("Nie"));
            // Weryfikacja blocks on the dialogs it opens, so their answers are queued first. A
            // non-zero result means the check refused.
            Assert.NotEqual(0, new Cl_Licencja3(Cl_Wspolna.vrsProgramNazwaLicencja).Weryfikacja());
            Assert.Contains("Nie udało się wczytać pliku licencji.", Teksty.Last());
        }

        [Fact]
        public void Logowanie_przyjmuje_dobre_haslo_i_liczy_zle_proby()
        {
            Frm_Logowanie zmOkno = new Frm_Logowanie(true);
            zmOkno.Show();
            LookUpEdit zmUzytkownik = Pole<LookUpEdit>(zmOkno, "frintUzytkownik");
            TextBox zmHaslo = Pole<TextBox>(zmOkno, "frtxtHaslo");
            SimpleButton zmZaloguj = Pole<SimpleButton>(zmOkno, "btnZaloguj");
            DataTable zmLista = (DataTable)((BindingSource)zmUzytkownik.Properties.DataSource).DataSource;
            // The user list is a BindingSource over a DataTable; this user must be left out of it.
            Assert.DoesNotContain(zmLista.Rows.Cast<DataRow>(), r => r["uz_nazwisko"].ToString().StartsWith("Zieliński"));

            // Clicking with no user chosen shows one message box.
            Potem(Klik("OK"));
            zmZaloguj.PerformClick();
            Assert.Contains("Wybierz użytkownika z listy", Teksty.Last());

            DataRowView zmKowalski = ((BindingSource)zmUzytkownik.Properties.DataSource).Cast<DataRowView>().Single(r => r["uz_nazwisko"].ToString() == "Kowalski Jan");
            zmUzytkownik.EditValue = zmKowalski;
            zmHaslo.Text = "zle";
            // Only the wrong password gets a queued answer; the correct one below opens no dialog.
            Potem(Klik("OK"));
            zmZaloguj.PerformClick();
            Assert.Contains("Hasło jest nieprawidłowe", Teksty.Last());
            // The private counter of failed attempts now holds 1.
            Assert.Equal(1, Pole<int>(zmOkno, "vrcProba"));

            zmHaslo.Text = "jan1";
            zmZaloguj.PerformClick();
            Assert.Equal(DialogResult.OK, zmOkno.DialogResult);
            Assert.Equal("Kowalski Jan", Cl_Wspolna.vrsUzytkownikNazwa);
            // A successful login stores the user's name and id in the shared static class.
            Assert.Equal(Convert.ToInt32(zmKowalski["uz_id"]), Cl_Wspolna.vrsUzytkownikId);
            zmOkno.Close();
        }
    }
}
