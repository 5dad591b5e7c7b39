/*
 * Lets the user pick a SQL Server and a database on it, then writes a connection string for that
 * database into an XML config file and runs a set of encrypted SQL script files against it. On
 * load the server fields are filled either from an XML file (when the start flag is set) or by
 * parsing an existing connection string. The connect button puts a master-database connection
 * string into sqlConnection1 and runs the background worker, which fills vrcFirmy with the
 * matching database names; the button waits for it and copies them into lstFirma. The confirm
 * button needs the second group enabled (by a connect or by Load finding an Initial Catalog) and a
 * selected item. It rewrites the config file, decrypts and executes each file in vrcPliki, and
 * then either restarts the application or closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using DevExpress.XtraEditors;

namespace elmeTia
{
    public partial class Frm_Start2 : XtraForm
    {
        /// <summary>
        /// Database names collected by the background worker, in the name order of the server
        /// query; cleared at the start of each connect.
        /// </summary>
        List<String> vrcFirmy;

        /// <summary>
        /// Names of encrypted SQL script files, relative to the application startup folder,
        /// executed in list order on confirm.
        /// </summary>
        List<String> vrcPliki;
        /// <summary>
        /// Config file name, relative to the startup folder, whose connection string and Start
        /// setting are rewritten on confirm.
        /// </summary>
        String vrcPlikConfig;
        /// <summary>
        /// Chooses the Load path: true reads server settings from an XML file, false parses
        /// vrcCiagPolaczenia.
        /// </summary>
        bool vrcStart = false;

        String vrcCiagPolaczenia;
        /// <summary>
        /// Picks the extended property names the database filter checks for, and whether Load reads
        /// the XML file.
        /// </summary>
        InsertSystem vrcSystem;

        /// <summary>
        /// When true, confirm restarts the application instead of setting DialogResult.
        /// </summary>
        Boolean vrcRestartProgramu;

        /// <summary>
        /// Single-script overload: wraps the one file name in a new list.
        /// </summary>
        public Frm_Start2( String vrpPlikSQL, String vrpPlikConfig, Boolean vrpStart, String vrpCiagPolaczenia, Boolean vrpRestartProgramu, InsertSystem vrpSystem )
        {
            InitializeComponent();
            this.vrcFirmy = new List<String>();
            this.vrcPliki = new List<String>();
            this.vrcPliki.Add( vrpPlikSQL );
            this.vrcPlikConfig = vrpPlikConfig;
            this.vrcStart = vrpStart;
            this.vrcCiagPolaczenia = vrpCiagPolaczenia;
            this.vrcSystem = vrpSystem;
            this.vrcRestartProgramu = vrpRestartProgramu;
        }

        /// <summary>
        /// Array overload: copies each file name into a new list, so later changes to the array
        /// don't affect the form.
        /// </summary>
        public Frm_Start2( String[] vrpPlikiSQL, String vrpPlikConfig, Boolean vrpStart, String vrpCiagPolaczenia, Boolean vrpRestartProgramu, InsertSystem vrpSystem )
        {
            InitializeComponent();
            this.vrcFirmy = new List<String>();
            this.vrcPliki = new List<String>();
            foreach ( String vrsW in vrpPlikiSQL )
            {
                this.vrcPliki.Add( vrsW );
            }
            this.vrcPlikConfig = vrpPlikConfig;
            this.vrcStart = vrpStart;
            this.vrcCiagPolaczenia = vrpCiagPolaczenia;
            this.vrcSystem = vrpSystem;
            this.vrcRestartProgramu = vrpRestartProgramu;
        }

        /// <summary>
        /// List overload: keeps the caller's list itself, so items the caller adds or removes
        /// before confirm are what gets executed.
        /// </summary>
        public Frm_Start2( List<String> vrpPlikiSQL, String vrpPlikConfig, Boolean vrpStart, String vrpCiagPolaczenia, Boolean vrpRestartProgramu, InsertSystem vrpSystem )
        {
            InitializeComponent();
            this.vrcFirmy = new List<String>();
            this.vrcPliki = vrpPlikiSQL;
            this.vrcPlikConfig = vrpPlikConfig;
            this.vrcStart = vrpStart;
            this.vrcCiagPolaczenia = vrpCiagPolaczenia;
            this.vrcSystem = vrpSystem;
            this.vrcRestartProgramu = vrpRestartProgramu;
        }

        private void Frm_Start2_Load( object sender, EventArgs e )
        {
            // Neither path touches the database; they only prefill the server, authentication and
            // user fields (and, on the second path, the database list).
            if ( this.vrcStart )
            {
                if ( this.vrcSystem == InsertSystem.Subiekt )
                {
                    XmlTextReader vrsReader;
                    // The fixed file under the common application data folder is used if present;
                    // otherwise the user may browse for one or cancel.
                    FileInfo vrsInfo = new FileInfo( Environment.GetFolderPath( Environment.SpecialFolder.CommonApplicationData ) + "\\InsERT\\InsERT GT\\Subiekt.xml" );
                    if ( vrsInfo.Exists )
                    {
                        vrsReader = new XmlTextReader( vrsInfo.FullName );
                        vrsReader.XmlResolver = null;
                        // Advances past the first node before the loop; the browsed-file path
                        // below skips this step.
                        vrsReader.Read();
                    }
                    else
                    {
                        Cl_Wspolna.Komunikat( "Nie znaleziono pliku Subiekt.xml.\nProszę go wskazać\nlub wprowadzić dane serwera ręcznie." );

                        OpenFileDialog vrsOpenFileDialog = new OpenFileDialog();
                        vrsOpenFileDialog.InitialDirectory = Environment.GetFolderPath( Environment.SpecialFolder.CommonApplicationData ) + "\\InsERT\\InsERT GT\\";
                        vrsOpenFileDialog.Filter = "Pliki XML (*.xml)|*.xml";
                        vrsOpenFileDialog.Title = "Wskaż plik Subiekt.xml";
                        vrsOpenFileDialog.RestoreDirectory = true;
                        vrsOpenFileDialog.Multiselect = false;
                        if ( vrsOpenFileDialog.ShowDialog() == DialogResult.OK )
                        {
                            vrsReader = new XmlTextReader( vrsOpenFileDialog.FileName );
                            vrsReader.XmlResolver = null;
                        }
                        else
                        {
                            // Cancelling the dialog leaves every field empty for manual entry.
                            return;
                        }
                    }

                    // Each matched element is read as start element, then text node, then end
                    // element; for <sql_server>SRV</sql_server>, the first Read lands on the text
                    // node whose Value is "SRV" and the second on the end tag.
                    while ( vrsReader.Read() )
                    {
                        if ( vrsReader.Name == "sql_server" )
                        {
                            vrsReader.Read();
                            this.frtxtSerwer.Text = vrsReader.Value;
                            vrsReader.Read();
                        }
                        else if ( vrsReader.Name == "auth_mode" )
                        {
                            vrsReader.Read();
                            // Only the exact value WINDOWS checks the box; any other value leaves
                            // it as it was, so SQL login stays the default.
                            if ( vrsReader.Value == "WINDOWS" )
                            {
                                this.frbitAutoryzacja.Checked = true;
                            }
                            vrsReader.Read();
                        }
                    }
                    vrsReader.Close();
                }
            }
            else
            {
                // Each key=value pair is taken separately; only the text between the first and
                // second '=' is used, so for "Data Source=SRV" the server box gets "SRV".
                String[] vrsUstawienia = this.vrcCiagPolaczenia.Split( ';' );
                Boolean vrsWS = false;

                // Decided before the loop so the User ID pair is ignored for Windows
                // authentication; the text boxes are also disabled here explicitly.
                if ( this.vrcCiagPolaczenia.Contains( @"Integrated Security=True" ) )
                {
                    this.frbitAutoryzacja.Checked = true;
                    vrsWS = true;
                    this.frtxtUzytkownik.Enabled = false;
                    this.frtxtHaslo.Enabled = false;
                }

                foreach ( String vrsW in vrsUstawienia )
                {
                    if ( vrsW.Contains( @"Data Source=" ) )
                    {
                        this.frtxtSerwer.Text = vrsW.Split( '=' )[1];
                    }

                    if ( vrsW.Contains( @"Initial Catalog=" ) )
                    {
                        // A stored catalog makes the database list usable without connecting, so
                        // confirm works straight away with the saved database.
                        this.lstFirma.Items.Add( vrsW.Split( '=' )[1] );
                        this.groupControl2.Enabled = true;
                    }

                    if ( !vrsWS )
                    {
                        if ( vrsW.Contains( @"User ID=" ) )
                        {
                            this.frtxtUzytkownik.Text = vrsW.Split( '=' )[1];
                        }
                    }
                }

                if ( this.lstFirma.Items.Count > 0 )
                {
                    // Preselects the stored database so confirm can proceed without a click.
                    this.lstFirma.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Runs the database scan synchronously from the user's view while keeping the window
        /// responsive.
        /// </summary>
        private void btnPolacz_Click( object sender, EventArgs e )
        {
            this.Cursor = Cursors.WaitCursor;
            // For server SRV with Windows authentication this gives "Data Source=SRV;Initial
            // Catalog=master;Integrated Security=True;Connection Timeout=100".
            StringBuilder vrsPolaczenie = new StringBuilder();
            vrsPolaczenie.Append( @"Data Source=" );
            vrsPolaczenie.Append( this.frtxtSerwer.Text );
            vrsPolaczenie.Append( @";Initial Catalog=master" );
            if ( this.frbitAutoryzacja.Checked )
            {
                vrsPolaczenie.Append( @";Integrated Security=True" );
            }
            else
            {
                vrsPolaczenie.Append( @";Persist Security Info=True" );
                vrsPolaczenie.Append( @";User ID=" );
                vrsPolaczenie.Append( this.frtxtUzytkownik.Text );
                vrsPolaczenie.Append( @";Password=" );
                vrsPolaczenie.Append( this.frtxtHaslo.Text );
            }

            vrsPolaczenie.Append( @";Connection Timeout=100" );

            try
            {
                // Both lists are emptied first, so a failed or empty scan leaves lstFirma empty
                // while the second group keeps whatever enabled state it had.
                this.vrcFirmy.Clear();
                this.lstFirma.Items.Clear();
                this.sqlConnection1.ConnectionString = vrsPolaczenie.ToString();
                this.backgroundWorker1.RunWorkerAsync();
                // Pumps window messages until the worker finishes; vrcFirmy is read only after
                // this loop, when the worker no longer writes to it.
                while ( this.backgroundWorker1.IsBusy != false )
                {
                    Application.DoEvents();
                }
                // The second group is enabled only when at least one database matched.
                if ( this.vrcFirmy.Count > 0 )
                {
                    this.lstFirma.Items.AddRange( this.vrcFirmy.ToArray() );
                    this.groupControl2.Enabled = true;
                }
            }
            catch ( Exception ex )
            {
                Cl_Wspolna.Blad( ex.Message );
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Lists every online database on the server and keeps those the filter script returns a
        /// value for; the names are appended to vrcFirmy.
        /// </summary>
        private void backgroundWorker1_DoWork( object sender, DoWorkEventArgs e )
        {
            // The script returns the 'nazwa' property only when one of the #SYSTEM# property names
            // has the value 'true'; otherwise it returns no row.
            String vrsSkrypt = "if exists(SELECT name, value FROM ::fn_listextendedproperty( NULL, NULL, NULL, NULL, NULL, NULL, NULL ) WHERE name in (#SYSTEM#) and convert(sysname, value) = 'true' ) select value from ::fn_listextendedproperty( NULL, NULL, NULL, NULL, NULL, NULL, NULL ) where name = 'nazwa'";

            if ( this.vrcSystem == InsertSystem.Subiekt )
            {
                vrsSkrypt = vrsSkrypt.Replace( "#SYSTEM#", "'inspdm'" );
            }
            else if ( this.vrcSystem == InsertSystem.Navireo )
            {
                vrsSkrypt = vrsSkrypt.Replace( "#SYSTEM#", "'inspdmQuattro'" );
            }
            else if ( this.vrcSystem == InsertSystem.SubiektNavireo )
            {
                vrsSkrypt = vrsSkrypt.Replace( "#SYSTEM#", "'inspdm', 'inspdmQuattro'" );
            }
            else
            {
                // Any other system value uses the same single property name as the first branch.
                vrsSkrypt = vrsSkrypt.Replace( "#SYSTEM#", "'inspdm'" );
            }

            SqlCommand vrsCommand = this.sqlConnection1.CreateCommand();
            vrsCommand.CommandType = System.Data.CommandType.Text;
            vrsCommand.CommandText = @"SELECT name FROM master.dbo.sysdatabases WHERE databasepropertyex( name, 'status' ) = 'ONLINE' ORDER BY name";
            vrsCommand.CommandTimeout = 15;
            try
            {
                this.sqlConnection1.Open();
                // The outer reader keeps sqlConnection1 busy, so each database is checked on a
                // second connection built from the same string.
                SqlDataReader vrsReader = vrsCommand.ExecuteReader();
                while ( vrsReader.Read() )
                {
                    SqlConnection sqlConnection1 = new SqlConnection( this.sqlConnection1.ConnectionString );
                    SqlCommand vrsCommand2 = sqlConnection1.CreateCommand();
                    vrsCommand2.CommandType = System.Data.CommandType.Text;
                    vrsCommand2.CommandText = vrsSkrypt;

                    sqlConnection1.Open();
                    // Switches the inner connection to the listed database so the script reads
                    // that database's extended properties.
                    sqlConnection1.ChangeDatabase( vrsReader[0].ToString() );

                    // ExecuteScalar yields null when the script returns no row, which drops the
                    // database from the list.
                    Object vrsObj = vrsCommand2.ExecuteScalar();
                    if ( vrsObj != null )
                    {
                        this.vrcFirmy.Add( vrsReader[0].ToString() );
                    }
                    sqlConnection1.Close();
                }
                vrsReader.Close();
            }
            catch ( Exception ex )
            {
                // Any failure ends the scan; names already added stay in vrcFirmy and are still
                // shown by the connect button.
                Cl_Wspolna.Blad( ex.Message );
            }
            finally
            {
                if ( this.sqlConnection1.State == ConnectionState.Open )
                {
                    this.sqlConnection1.Close();
                }
            }
        }

        /// <summary>
        /// Saves the chosen database to the config file, then runs the script files against it; a
        /// config failure stops before any script runs.
        /// </summary>
        private void btnZatwierdz_Click( object sender, EventArgs e )
        {
            if ( this.groupControl2.Enabled )
            {
                if ( this.lstFirma.SelectedIndex > -1 )
                {
                    // Same shape as the connect string, but with the selected database as Initial
                    // Catalog and Connect Timeout=180.
                    StringBuilder vrsPolaczenie = new StringBuilder();
                    vrsPolaczenie.Append( @"Data Source=" );
                    vrsPolaczenie.Append( this.frtxtSerwer.Text );
                    vrsPolaczenie.Append( @";Initial Catalog=" );
                    vrsPolaczenie.Append( this.lstFirma.SelectedItem.ToString() );
                    if ( this.frbitAutoryzacja.Checked )
                    {
                        vrsPolaczenie.Append( @";Integrated Security=True" );
                    }
                    else
                    {
                        vrsPolaczenie.Append( @";Persist Security Info=True" );
                        vrsPolaczenie.Append( @";User ID=" );
                        vrsPolaczenie.Append( this.frtxtUzytkownik.Text );
                        vrsPolaczenie.Append( @";Password=" );
                        vrsPolaczenie.Append( this.frtxtHaslo.Text );
                    }
                    vrsPolaczenie.Append( @";Connect Timeout=180" );

                    //Save XML config settings
                    try
                    {
                        String vrsPath = Application.StartupPath + "\\" + this.vrcPlikConfig;
                        // The file is read fully and closed before being reopened with Truncate,
                        // so the saved document replaces the old content from the start.
                        FileStream vrsPlikIn = new FileStream( vrsPath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite );

                        XmlDocument vrsXMLDoc = new XmlDocument();
                        vrsXMLDoc.XmlResolver = null;
                        vrsXMLDoc.Load( vrsPlikIn );
                        vrsPlikIn.Close();

                        XmlNode vrsNode = vrsXMLDoc.DocumentElement;
                        // Only the first child of connectionStrings gets the new string; other
                        // entries are left as they were.
                        vrsNode["connectionStrings"].FirstChild.Attributes["connectionString"].Value = vrsPolaczenie.ToString();

                        // Within the first child of applicationSettings, the setting named Start
                        // is set to False; every other setting is left unchanged.
                        foreach ( XmlNode vrsW in vrsNode )
                        {
                            if ( vrsW.Name == "applicationSettings" )
                            {
                                foreach ( XmlNode vrsW2 in vrsW.FirstChild )
                                {
                                    switch ( vrsW2.Attributes["name"].Value )
                                    {
                                        case "Start":
                                            vrsW2.FirstChild.InnerText = Boolean.FalseString;
                                            break;
                                    }
                                }
                            }
                        }

                        FileStream vrsPlikOut = new FileStream( vrsPath, FileMode.Truncate, FileAccess.ReadWrite, FileShare.ReadWrite );
                        vrsXMLDoc.Save( vrsPlikOut );
                        vrsPlikOut.Close();
                    }
                    catch ( Exception ex )
                    {
                        Cl_Wspolna.Blad( ex.Message );
                        // Stops here, so the scripts are not run and the dialog stays open.
                        return;
                    }

                    //Save SQL config settings
                    if ( this.vrcPliki.Count > 0 )
                    {
                        // All scripts run on one open connection to the chosen database; the first
                        // failure skips the rest, yet the flow still continues to restart or close
                        // below.
                        try
                        {
                            sqlConnection1.ConnectionString = vrsPolaczenie.ToString();
                            SqlCommand vrsCommand = sqlConnection1.CreateCommand();
                            vrsCommand.CommandType = CommandType.Text;
                  
                            sqlConnection1.Open();

                            foreach ( String vrsW in this.vrcPliki )
                            {
                                String vrsPlikSQL = vrsW;

                                // Each file is decrypted to text and sent whole as a single
                                // command.
                                vrsCommand.CommandText = DecryptFile( Application.StartupPath + "\\" + vrsPlikSQL );
                                vrsCommand.ExecuteNonQuery();
                            }

                            // Shown only when every script executed without an exception.
                            Cl_Wspolna.Komunikat( "Zapisano ustawienia" );
                        }
                        catch ( Exception ex )
                        {
                            Cl_Wspolna.Blad( ex.Message );
                        }
                        finally
                        {
                            if ( sqlConnection1.State == ConnectionState.Open )
                            {
                                sqlConnection1.Close();
                            }
                        }
                    }

                    if ( this.vrcRestartProgramu )
                    {
                        Application.Restart();
                    }
                    else
                    {
                        // Setting DialogResult on a modal form closes it and returns OK to the
                        // caller.
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    Cl_Wspolna.Ostrzezenie( "Wybierz bazę danych." );
                }
            }
            else
            {
                Cl_Wspolna.Ostrzezenie( "Połącz się z serwerem." );
            }
        }

        /// <summary>
        /// Decrypts a whole file into a string; on any error it shows the message and returns an
        /// empty string instead of throwing.
        /// </summary>
        String DecryptFile( String vrpInputFile )
        {
            try
            {
                // TripleDES with a fixed 24-byte key and 8-byte IV; the mode and padding stay at
                // the provider defaults, CBC and PKCS7.
                TripleDESCryptoServiceProvider vrsRC2 = new TripleDESCryptoServiceProvider();
                Byte[] vrsEmpty = new Byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };
                vrsRC2.KeySize = 192;
                vrsRC2.Key = vrsEmpty;
                vrsEmpty = new Byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };
                vrsRC2.IV = vrsEmpty;
                FileStream vrsFSR = new FileStream( vrpInputFile, FileMode.Open, FileAccess.Read );
                CryptoStream vrsCStream = new CryptoStream( vrsFSR, vrsRC2.CreateDecryptor( vrsRC2.Key, vrsRC2.IV ), CryptoStreamMode.Read );
                // The plaintext is decoded as Windows code page 1250.
                StreamReader vrsStreamReader = new StreamReader( vrsCStream, System.Text.Encoding.GetEncoding( 1250 ) );
                String vrsResult = vrsStreamReader.ReadToEnd();
                // Closing the crypto stream also closes the underlying file stream.
                vrsCStream.Close();
                vrsStreamReader.Close();
                return vrsResult;
            }
            catch ( Exception ex )
            {
                Cl_Wspolna.Blad( ex.Message );
            }
            return String.Empty;
        }

        /// <summary>
        /// Windows authentication needs no user name or password, so both boxes are disabled while
        /// the box is checked.
        /// </summary>
        private void frbitAutoryzacja_CheckedChanged( object sender, EventArgs e )
        {
            if ( this.frbitAutoryzacja.Checked )
            {
                this.frtxtHaslo.Enabled = false;
                this.frtxtUzytkownik.Enabled = false;
            }
            else
            {
                this.frtxtHaslo.Enabled = true;
                this.frtxtUzytkownik.Enabled = true;
            }
        }
    }
}
