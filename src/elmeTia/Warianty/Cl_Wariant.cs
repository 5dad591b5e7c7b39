/*
 * Stores and restores named layout variants of a DevExpress grid in SQL Server through stored
 * procedures, and lists them as check items in a bar sub-menu. Zaladuj binds a grid to a variant.
 * It looks up the grid's record and the user's selected variant. If either is missing, it
 * registers the grid or falls back to a public default or base variant; if no variant exists at
 * all, it saves the current layout as the base variant. It then restores the chosen layout. The
 * instance keeps one current variant in its fields, which WczytajWariant fills by id and
 * ZapiszWariant writes back, inserting when the id is 0. PobierzWarianty refills one shared
 * DataTable that the menu builder and the default lookup read, and each successful ZapiszWariant
 * refreshes it. Each database call opens and closes its own connection.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace elmeTia.Warianty
{
    /// <summary>
    /// One instance tracks one current variant for one module and user, and keeps the grid and menu
    /// it is attached to in fields so later selection changes can update both.
    /// </summary>
    public class Cl_Wariant
    {
        /// <summary>
        /// Id of the current variant; 0 means it has no database row yet, which makes ZapiszWariant
        /// insert instead of update.
        /// </summary>
        private int vrcGwId;
        /// <summary>
        /// Id of the grid record (per grid name, program and module) that the variant belongs to;
        /// it is set by ZapiszGrid, Zaladuj or WczytajWariant.
        /// </summary>
        private int vrcGwGrId;
        private string vrcSymbol;
        private string vrcNazwa;
        private string vrcOpis;
        /// <summary>
        /// Serialized grid layout as written by SaveLayoutToStream and fed back to
        /// RestoreLayoutFromStream.
        /// </summary>
        private byte[] vrcUstawienia;
        /// <summary>
        /// Holds a WariantTyp value; WczytajWariant only changes it when the stored type is
        /// Prywatny or Publiczny.
        /// </summary>
        private byte vrcTyp;
        private bool vrcDomyslny;
        private bool vrcPodstawowy;
        /// <summary>
        /// Variant id found in the user's selection record by Zaladuj; unlike vrcGwId it is not
        /// changed by later switching.
        /// </summary>
        private int vrcGwIdWybrany;

        private int vrcModulId;
        private int vrcUzId;
        /// <summary>
        /// Shared list of the module's variants; PobierzWarianty clears and refills this same
        /// instance, so anyone holding the returned table sees each refresh.
        /// </summary>
        private DataTable vrcWariantDT;

        /// <summary>
        /// Check items this instance added to the bar manager, kept so that a rebuild removes
        /// exactly these before adding new ones.
        /// </summary>
        private List<BarCheckItem> vrcWariantyBarItem;
        private BarSubItem vrcKontrolkaWariantow;
        private GridControl vrcGrid;

        /// <summary>
        /// Loads variant vrpGwId; with vrpNowy the identity is then cleared, so the loaded layout,
        /// type and grid become the template of a new variant. Example: id 12 with vrpNowy true
        /// keeps variant 12's layout bytes but sets the id to 0, so Zapisz inserts a new row
        /// instead of overwriting 12.
        /// </summary>
        public Cl_Wariant(int vrpGwId, bool vrpNowy, int vrpUzId)
        {
            vrcGwId = vrpGwId;
            vrcUzId = vrpUzId;

            WczytajWariant();

            if (vrpNowy)
            {
                UstawJakoNowy();
            }
        }

        /// <summary>
        /// Used to bind a grid through Zaladuj; no variant is loaded, so vrcGwId starts at 0.
        /// </summary>
        public Cl_Wariant(int vrpModulId, int vrpUzId)
        {
            vrcModulId = vrpModulId;
            vrcUzId = vrpUzId;
        }

        /// <summary>
        /// Reads variant vrcGwId by column position into the fields and returns 1 if a row came
        /// back, 0 otherwise; on 0 every field keeps its previous value. If several rows come back,
        /// the last one wins.
        /// </summary>
        private int WczytajWariant()
        {
            int ret = 0;

            SqlConnection conn = new SqlConnection();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            conn.ConnectionString = Cl_Wspolna.vrsCiagPolaczenia;
            conn.Open();

            comm.CommandText = "sp_grd_WariantPobierz";
            comm.Parameters.Add("@gw_id", SqlDbType.Int);
            comm.Parameters["@gw_id"].Value = vrcGwId;

            SqlDataReader rd = comm.ExecuteReader();
            if (rd.HasRows)
            {
                while (rd.Read())
                {
                    vrcGwGrId = rd.GetInt32(1);
                    vrcSymbol = rd.GetString(2);
                    vrcNazwa = rd.GetString(3);
                    vrcOpis = rd.GetString(4);
                    // The type is copied only for the two known values; any other stored value
                    // leaves vrcTyp as it was.
                    if (Convert.ToInt32(rd.GetValue(7)) == (int)WariantTyp.Prywatny)
                    {
                        vrcTyp = (byte)WariantTyp.Prywatny;
                    }
                    else if (Convert.ToInt32(rd.GetValue(7)) == (int)WariantTyp.Publiczny)
                    {
                        vrcTyp = (byte)WariantTyp.Publiczny;
                    }
                    vrcDomyslny = rd.GetBoolean(8);
                    vrcPodstawowy = rd.GetBoolean(9);
                    // Column 5 holds the layout bytes that are later restored into the grid.
                    vrcUstawienia = rd.GetSqlBytes(5).Value;
                    // The module id comes from the variant, so a variant loaded by id also fixes
                    // which module's list PobierzWarianty reads.
                    vrcModulId = rd.GetInt32(11);
                    ret = 1;
                }
            }
            rd.Close();

            comm.Parameters.Clear();
            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }
            return ret;
        }

        //Zaladuj biezacy ustawien grida wymaganego ekranu
        public int Zaladuj(GridControl vrpGrid)
        {
            // The grid is stored first because ZapiszGrid, called below when the grid has no
            // record, reads its name from vrcGrid.
            vrcGrid = vrpGrid;

            // blUstawieniaZapisz: a fallback variant was chosen and must be stored as the user's
            // selection. blUstawieniaZaladuj: a variant id is known and its layout must be
            // applied. blBrak: the grid has no record yet and must be registered.
            bool blUstawieniaZapisz = false;
            bool blUstawieniaZaladuj = false;
            bool blBrak = false;
            bool blWybranyWariant = false;
            bool blWariantIstnieje =false;

            SqlConnection conn = new SqlConnection();
            SqlCommand comm = conn.CreateCommand();
            try
            {
                conn.ConnectionString = Cl_Wspolna.vrsCiagPolaczenia;
                conn.Open();
                comm.CommandType = CommandType.StoredProcedure;
                // The lookup is keyed by user, program, module and grid name; column 0 is the grid
                // record id (0 when there is none), column 2 the selected variant id or NULL.
                comm.CommandText = "sp_grd_WariantWybranyPobierz";
                comm.Parameters.Add("@uz_id", SqlDbType.Int);
                comm.Parameters.Add("@prid", SqlDbType.Int);
                comm.Parameters.Add("@modulId", SqlDbType.Int);
                comm.Parameters.Add("@gr_nazwa", SqlDbType.NVarChar, 50);
                comm.Parameters["@uz_id"].Value = vrcUzId;
                comm.Parameters["@prid"].Value = Cl_Wspolna.vrsProgramId;
                comm.Parameters["@modulId"].Value = vrcModulId;
                comm.Parameters["@gr_nazwa"].Value = vrpGrid.Name;

                SqlDataReader rd = null;

                bool brkAll = false;
                do
                {
                    try
                    {
                        rd = comm.ExecuteReader();
                        if (rd.HasRows)
                        {
                            while (rd.Read())
                            {
                                vrcGwGrId = rd.GetInt32(0);
                                if (vrcGwGrId != 0)
                                {
                                    blWariantIstnieje = true;

                                    //Wariant istnieje
                                    if (!rd.IsDBNull(2))
                                    {
                                        // When the user has no saved selection, vrcGwId keeps its
                                        // previous value (0 for an instance built by the module
                                        // constructor), and the fallback below runs.
                                        vrcGwId = rd.GetInt32(2);
                                        vrcGwIdWybrany = rd.GetInt32(2); 
                                    }

                                    // Example: with no selection and a public default id 7, pass
                                    // one sets vrcGwId to 7 and blUstawieniaZapisz, and pass two
                                    // sees a non-zero id and sets blUstawieniaZaladuj.
                                    do
                                    {
                                        //Istnieje wybrany wariant
                                        if (vrcGwId != 0)
                                        {
                                            blWybranyWariant = true;
                                            blUstawieniaZaladuj = true;
                                        }
                                        else
                                        {
                                            //Nie istnieje wybrany wariant - Ustaw i Zapisz wariant domyslny
                                            if (PobierzPublicznyDomyslny(false) == 0)
                                            {
                                                // With neither a public default nor a base variant,
                                                // the grid's current on-screen layout becomes the
                                                // base variant; vrcGwId is 0 here, so ZapiszWariant
                                                // inserts it and writes the new id back.
                                                MemoryStream ms = new MemoryStream();
                                                vrpGrid.MainView.SaveLayoutToStream(ms);
                                                vrcUstawienia = ms.ToArray();
                                                UstawJakoPodstawowy();
                                                
                                                // A failed save leaves vrcGwId at 0; the loop
                                                // stops instead of trying again.
                                                if (ZapiszWariant(false) == 0) break;
                                            }
                                            // Set on both fallback routes, so the chosen id is
                                            // stored as the user's selection after the loop.
                                            blUstawieniaZapisz = true;
                                        }
                                    } while (!blWybranyWariant);
                                }
                                else
                                {
                                    //Nie istnieje pozycja w bazie dla grida - Nalezy wykonac zapis grida
                                    blBrak = true;
                                }
                            }
                        }
                        else
                        {
                            blBrak = true; //Brak rekordu overview dla grida i modulu
                        }
                        rd.Close();
                    }
                    catch
                    {
                        // On a failed read only vrcGwId is updated from the default lookup; no
                        // flag is set, so this call saves no selection and restores no layout.
                        try
                        {
                            //Nie znaleziono pozycji w Overview
                            PobierzPublicznyDomyslny(false);
                        } 
                        catch (Exception exp)
                        {
                            throw exp;
                        }
                        // A failed read would fail again on the same reader: it is closed and the
                        // outer loop ends.
                        if (rd != null && !rd.IsClosed) rd.Close();
                        brkAll = true;
                    }

                    // The outer loop ends when a grid record was found or is known to be missing,
                    // or the read failed.
                    if (blWariantIstnieje || blBrak)
                    {
                        brkAll = true;
                    }
                } while (!brkAll);

                // ZapiszGrid registers the grid under its name, program and module and stores the
                // new id in vrcGwGrId; the recursive call then runs the whole lookup again for the
                // registered grid.
                if (blBrak)
                {
                    //Brak wpisu grida w bazie dla danego modulu i uzytkownika
                    if(!rd.IsClosed)
                    {
                        rd.Close();
                    }
                    ZapiszGrid();
                    Zaladuj(vrpGrid);
                }
                else
                {
                    // The fallback is stored as the selection before its layout is loaded, so the
                    // next Zaladuj takes the selected-variant route.
                    if (blUstawieniaZapisz)
                    {
                        ZapiszWariantWybrany();
                    }

                    if(blUstawieniaZaladuj)
                    {
                        // Reloads the full record for vrcGwId, since the lookup above only
                        // supplied ids, and then applies its layout bytes to the grid's main view.
                        WczytajWariant();
                        vrpGrid.MainView.RestoreLayoutFromStream(new MemoryStream(vrcUstawienia));
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return 0;
        }

        //Na kontrolce nie mozna wybrac dodaj - zciagnac do Warianty
        public int Dodaj()
        {
            // Add mode: the dialog gets this instance and vrpDodaj true; the method returns 0
            // whatever the dialog does.
            Pokaz(true);
            return 0;
        }

        //Edytuj biezacy wariant 
        public int Edytuj()
        {
            // The base variant is protected: editing and deleting are refused with an error
            // message while vrcPodstawowy is set.
            if (!vrcPodstawowy)
            {
                Pokaz(false);
            }
            else
            {
                Cl_Wspolna.Blad("Nie można edytować wariantu podstawowego.");
            }
            return 0;
        }

        #region Metody kontroli dla widoku Warianty
        private void Pokaz(bool vrpDodaj)
        {
            // Shown modally, so the caller resumes only after the dialog closes.
            Frm_Wariant frm = new Frm_Wariant(this, vrpDodaj);
            frm.ShowDialog();
        }

        //Usun biezacy wariant
        public int Usun()
        {
            if (!vrcPodstawowy)
            {
                if (Cl_Wspolna.Pytanie("Na pewno usunąć wariant?"))
                {
                    // Deletion goes through the same save procedure with @usun set and the current
                    // fields, and the variant list is refreshed afterwards on success.
                    ZapiszWariant(true);
                }
            }
            else
            {
                Cl_Wspolna.Blad("Nie można usunąć wariantu podstawowego.");
            }
            return 0;
        }
        #endregion

        private void UstawJakoPodstawowy()
        {
            // Fixed identity for the auto-created base variant: public, default and base. vrcGwId
            // is left as is, which in Zaladuj is 0, so the save inserts.
            vrcSymbol = "PODST";
            vrcNazwa = "Podstawowy";
            vrcOpis = "Wariant podstawowy";
            vrcDomyslny = true;
            vrcPodstawowy = true;
            vrcTyp = (byte)WariantTyp.Publiczny;
        }

        private void UstawJakoNowy()
        {
            // Resets only identity and flags; the layout bytes, type, grid id and module id stay,
            // and vrcGwId 0 makes the next save an insert.
            vrcGwId = 0;
            vrcSymbol = "";
            vrcNazwa = "";
            vrcOpis = "";
            vrcDomyslny = false;
            vrcPodstawowy = false;
        }

        /// <summary>
        /// Picks a fallback into vrcGwId from a freshly read list. The first public default row
        /// that is not the base variant wins; otherwise the base variant's id is used. Returns 1
        /// when vrcGwId was set, and 0 when neither exists, leaving vrcGwId unchanged. Example:
        /// rows base id 3 and public default id 7 give 7; base id 3 with only a private default id
        /// 5 give 3. vrpPodstawowy true skips the first rule, so only the base variant can be
        /// picked.
        /// </summary>
        private int PobierzPublicznyDomyslny(bool vrpPodstawowy)
        {
            int ret = 0; //0-niema wariantu podstawowego i domyslnego
            int retPod = 0; //0-niema wariantu podstawowego
            PobierzWarianty();
            //Wybranie wariantu podstawowego lub domyslnego
            foreach (DataRow row in vrcWariantDT.Rows)
            {
                if (Convert.ToInt16(row["gw_typ"]) == (short)WariantTyp.Publiczny && Convert.ToBoolean(row["gw_domyslny"]) && !Convert.ToBoolean(row["gw_podstawowy"]) && !vrpPodstawowy)
                {
                    vrcGwId = Convert.ToInt32(row["gw_id"]);
                    ret = 1;
                    break;
                }
                else if (Convert.ToBoolean(row["gw_podstawowy"]))
                {
                    // If several rows are marked base, the last one seen before any match is kept.
                    retPod = Convert.ToInt32(row["gw_id"]);
                }                
            }

            if (ret == 0)
            {
                if (retPod != 0)
                {
                    vrcGwId = retPod;
                    ret = 1;
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds the column schema once, then refills the rows on each call from
        /// sp_grd_WariantLista for the program, module and user.
        /// </summary>
        public DataTable PobierzWarianty()
        {
            if (vrcWariantDT == null)
            {
                vrcWariantDT = new DataTable("Warianty");
            }
            
            if (vrcWariantDT.Columns.Count == 0)
            {
                vrcWariantDT.Columns.Add("gw_id", typeof(int));
                vrcWariantDT.Columns.Add("gw_symbol", typeof(string));
                vrcWariantDT.Columns.Add("gw_nazwa", typeof(string));
                vrcWariantDT.Columns.Add("gw_opis", typeof(string));
                vrcWariantDT.Columns.Add("gw_typ", typeof(short));
                vrcWariantDT.Columns.Add("gw_typNazwa", typeof(string));
                vrcWariantDT.Columns.Add("gw_podstawowy", typeof(bool));
                vrcWariantDT.Columns.Add("gw_domyslny", typeof(bool));
                vrcWariantDT.Columns.Add("gw_biezacy", typeof(bool));
            }
            vrcWariantDT.Rows.Clear();            

            SqlConnection conn = new SqlConnection(Cl_Wspolna.vrsCiagPolaczenia);
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            conn.Open();

            comm.CommandText = "sp_grd_WariantLista";
            comm.Parameters.Add("@prid", SqlDbType.Int);
            comm.Parameters.Add("@modulId", SqlDbType.Int);
            comm.Parameters.Add("@uz_id", SqlDbType.Int);
            comm.Parameters["@prid"].Value = Cl_Wspolna.vrsProgramId;
            comm.Parameters["@modulId"].Value = vrcModulId;
            comm.Parameters["@uz_id"].Value = vrcUzId;

            SqlDataReader rd = comm.ExecuteReader();
            // Clearing the parameters after ExecuteReader does not affect the reader already
            // returned.
            comm.Parameters.Clear();
            while (rd.Read())
            {
                // Reader columns map by position: 2 id, 3 symbol, 4 name, 5 description, 8 type,
                // 10 base flag, 9 default flag, 11 current flag. gw_typNazwa is derived: type
                // Prywatny gives "Pryw.", any other value gives "Publ.".
                vrcWariantDT.Rows.Add(rd.GetInt32(2), rd.GetString(3), rd.GetString(4), rd.GetString(5),
                                      Convert.ToInt16(rd.GetValue(8)), 
                                      Convert.ToInt16(rd.GetValue(8)) == (short)WariantTyp.Prywatny ? "Pryw.": "Publ.", 
                                      rd.GetBoolean(10), rd.GetBoolean(9), rd.GetBoolean(11) 
                                     ); 
            }
            rd.Close();

            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }
            return vrcWariantDT;
        }

        private void ZapiszGrid()
        {
            SqlConnection conn = new SqlConnection(Cl_Wspolna.vrsCiagPolaczenia);
            conn.Open();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "sp_grd_GridZapisz";
            comm.Parameters.Add("@gr_id", SqlDbType.Int);
            comm.Parameters.Add("@gr_nazwa", SqlDbType.NVarChar, 50);
            comm.Parameters.Add("@gr_prid", SqlDbType.Int);
            comm.Parameters.Add("@gr_modulId", SqlDbType.Int);
            comm.Parameters["@gr_id"].Direction = ParameterDirection.Output;
            comm.Parameters["@gr_nazwa"].Value = vrcGrid.Name;
            comm.Parameters["@gr_prid"].Value = Cl_Wspolna.vrsProgramId;
            comm.Parameters["@gr_modulId"].Value = vrcModulId;
            comm.ExecuteNonQuery();

            vrcGwGrId = (int)comm.Parameters["@gr_id"].Value;

            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Inserts or updates the current fields and returns the variant id, or 0 after showing an
        /// error.
        /// </summary>
        public int Zapisz()
        {
            return ZapiszWariant(false);
        }

        private int ZapiszWariant(bool vrpUsun)
        {
            SqlConnection conn = new SqlConnection(Cl_Wspolna.vrsCiagPolaczenia);
            try
            {
                
                conn.Open();
                SqlCommand comm = conn.CreateCommand();
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "sp_grd_WariantZapisz";
                comm.Parameters.Add("@gw_id", SqlDbType.Int);
                comm.Parameters.Add("@gw_gr_id", SqlDbType.Int);
                comm.Parameters.Add("@gw_symbol", SqlDbType.NVarChar, 20);
                comm.Parameters.Add("@gw_nazwa", SqlDbType.NVarChar, 50);
                comm.Parameters.Add("@gw_opis", SqlDbType.NVarChar, 255);
                comm.Parameters.Add("@gw_grid", SqlDbType.Image);
                comm.Parameters.Add("@gw_uz_id", SqlDbType.Int);
                comm.Parameters.Add("@gw_typ", SqlDbType.TinyInt);
                comm.Parameters.Add("@gw_domyslny", SqlDbType.Bit);
                comm.Parameters.Add("@gw_podstawowy", SqlDbType.Bit);
                comm.Parameters.Add("@uz_id", SqlDbType.Int);
                comm.Parameters.Add("@uznazwa", SqlDbType.VarChar, 100);
                comm.Parameters.Add("@edycja", SqlDbType.Bit);
                comm.Parameters.Add("@usun", SqlDbType.Bit);
                comm.Parameters["@gw_id"].Direction = ParameterDirection.InputOutput;
                comm.Parameters["@gw_id"].Value = vrcGwId;
                comm.Parameters["@gw_gr_id"].Value = vrcGwGrId;
                comm.Parameters["@gw_symbol"].Value = vrcSymbol;
                comm.Parameters["@gw_nazwa"].Value = vrcNazwa;
                comm.Parameters["@gw_opis"].Value = vrcOpis;
                comm.Parameters["@gw_grid"].Value = vrcUstawienia;

                // Owner: public variants, and any other type value, are stored with user 0;
                // private ones with this instance's user id.
                if (vrcTyp == (byte)WariantTyp.Publiczny)
                {
                    comm.Parameters["@gw_uz_id"].Value = 0;
                }
                else if (vrcTyp == (byte)WariantTyp.Prywatny)
                {
                    comm.Parameters["@gw_uz_id"].Value = vrcUzId;
                }
                else
                {
                    comm.Parameters["@gw_uz_id"].Value = 0;
                }

                comm.Parameters["@gw_typ"].Value = vrcTyp;
                comm.Parameters["@gw_domyslny"].Value = vrcDomyslny;
                comm.Parameters["@gw_podstawowy"].Value = vrcPodstawowy;
                // @uz_id and @uznazwa come from Cl_Wspolna's user fields, separate from the owner
                // passed in @gw_uz_id.
                comm.Parameters["@uz_id"].Value = Cl_Wspolna.vrsUzytkownikId;
                comm.Parameters["@uznazwa"].Value = Cl_Wspolna.vrsUzytkownikNazwa;
                comm.Parameters["@edycja"].Value = vrcGwId > 0;
                comm.Parameters["@usun"].Value = vrpUsun;
                comm.ExecuteNonQuery();

                vrcGwId = (int)comm.Parameters["@gw_id"].Value;

                comm.Parameters.Clear();

                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
                PobierzWarianty();

                return vrcGwId;
            }
            catch (Exception ex)
            {
                conn.Close();
                Cl_Wspolna.Blad(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Stores the pair vrcGwGrId/vrcGwId for user vrcUzId through sp_grd_WariantWybranyZapisz;
        /// it returns 0 whenever the call does not throw.
        /// </summary>
        private int ZapiszWariantWybrany()
        {
            SqlConnection conn = new SqlConnection(Cl_Wspolna.vrsCiagPolaczenia);
            conn.Open();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "sp_grd_WariantWybranyZapisz";
            comm.Parameters.Add("@ww_gr_id", SqlDbType.Int);
            comm.Parameters.Add("@ww_gw_id", SqlDbType.Int);
            comm.Parameters.Add("@ww_uz_id", SqlDbType.Int);
            comm.Parameters["@ww_gr_id"].Value = vrcGwGrId;
            comm.Parameters["@ww_gw_id"].Value = vrcGwId;
            comm.Parameters["@ww_uz_id"].Value = vrcUzId;
            comm.ExecuteNonQuery();

            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }
            comm.Parameters.Clear();
            return 0;
        }

        //Otworz okno edytora wariantow (z Barmanager itd)
        public int PokazEdytorWariantow()
        {
            // After the modal list closes, the current variant is reloaded and the menu is rebuilt
            // from a fresh list with vrpOpcjaNowy false, so a "(Nowy)" entry is not recreated.
            Frm_WariantLista frm= new Frm_WariantLista(this);
            frm.ShowDialog();

            WczytajWariant();
            WypelnijWariantyNaBarSubitem(false);
            UstawBiezacyWariantNaKontrolce();
            return 0;
        }

        #region Metody bezposrednio kontroli
        //Ustawienie aktualnego wariantu na kontrolce
        public int UstawBiezacyWariant(int vrpGwId, bool vrpZapisz)
        {
            int ret = 0; //1-udana zmiana, 2-nieudana zmiana, 3-zmiana udana-niezapisana
            // vrcGwId is set before the load, so WczytajWariant reads the requested variant.
            vrcGwId = vrpGwId;
                
            int retUst = WczytajWariant();

            int retZm = 0; //0-nieudany zapis, 1-udany zapis
            if (vrpZapisz)
            {
                retZm = ZapiszWariantWybrany();
            }

            if (retUst != 0 && retZm != 0)
            {
                ret = 3; //Udało się wyszukać wariant i udało się zapisać grida 
            }
            else if (retUst != 0)
            {
                // The grid is optional here: without Zaladuj or the Grid property, only the menu
                // is updated.
                if (vrcGrid != null)
                {
                    vrcGrid.MainView.RestoreLayoutFromStream(new MemoryStream(vrcUstawienia));
                }
                UstawBiezacyWariantNaKontrolce();
                ret = 1; //Udało się wyszukać wariant
            }
            else
            {
                ret = 2; //Nie udało się wyszukać wariantu
            }
            
            return ret;
        }

        //Metoda do podpinania repozytorium z wariantami
        public void PodepnijWarianty(BarSubItem vrpKontrolka)
        {
            // Each binding starts a fresh item list; this overload never adds a "(Nowy)" entry.
            vrcKontrolkaWariantow = vrpKontrolka;
            vrcWariantyBarItem = new List<BarCheckItem>();

            WypelnijWariantyNaBarSubitem(vrpKontrolka, false);
            UstawBiezacyWariantNaKontrolce();
        }

        //Metoda do podpinania repozytorium z wariantami
        public void PodepnijWarianty(BarSubItem vrpKontrolka, bool vrpOpcjaNowy)
        {
            vrcKontrolkaWariantow = vrpKontrolka;
            vrcWariantyBarItem = new List<BarCheckItem>();

            WypelnijWariantyNaBarSubitem(vrpKontrolka, vrpOpcjaNowy);
            UstawBiezacyWariantNaKontrolce();
        }

        /// <summary>
        /// Rebuilds the menu already bound by PodepnijWarianty.
        /// </summary>
        private void WypelnijWariantyNaBarSubitem(bool vrpOpcjaNowy)
        {
            WypelnijWariantyNaBarSubitem(vrcKontrolkaWariantow,vrpOpcjaNowy);
        }

        //Metoda do wysypania wariantow na kontrolke
        private void WypelnijWariantyNaBarSubitem(BarSubItem vrpKontrolka, bool vrpOpcjaNowy)
        {
            // Without a bound menu nothing happens.
            if (vrpKontrolka != null)
            {
                // The caption keeps its text up to the first '(' and gets the current name in
                // parentheses. Example: "Warianty (Stary)" with the name Nowy becomes "Warianty
                // (Nowy)"; a caption with no '(' just gets the suffix.
                string cap = vrpKontrolka.Caption;
                if (cap.Contains("("))
                {
                    cap = vrpKontrolka.Caption.Remove(vrpKontrolka.Caption.IndexOf('('));
                }
                vrpKontrolka.Caption = cap + "(" + vrcNazwa + ")";
                vrpKontrolka.Manager.BeginInit();

                BarCheckItem frmItem;
                
                PobierzWarianty();

                //Usun wszystkie linki w kontrolce
                foreach (BarCheckItem r in vrcWariantyBarItem)
                {
                    // Items from the previous build are removed from the manager as well as from
                    // the links, so repeated rebuilds do not pile up items.
                    vrpKontrolka.Manager.Items.Remove(r);
                }
                vrcWariantyBarItem.Clear();
                vrpKontrolka.LinksPersistInfo.Clear();

                //Dodaj Nowy
                if (vrpOpcjaNowy)
                {
                    // The "(Nowy)" entry uses Id 0, which the click handler treats as "open the
                    // editor", so variant ids shown in the menu are expected to be non-zero.
                    frmItem = new BarCheckItem();
                    frmItem.Caption = "(Nowy)";
                    frmItem.Id = 0;
                    frmItem.ItemClick += new ItemClickEventHandler(frmItem_ItemClick);
                    vrcWariantyBarItem.Add(frmItem);
                    vrpKontrolka.Manager.Items.Add(frmItem);
                    vrpKontrolka.LinksPersistInfo.Add(new LinkPersistInfo(frmItem));
                }

                //Wysyp wariantow
                foreach (DataRow row in vrcWariantDT.Rows)
                {
                    frmItem = new BarCheckItem();
                    frmItem.Caption = row["gw_nazwa"].ToString();
                    // The bar item's Id carries the variant id; the click handler and
                    // UstawBiezacyWariantNaKontrolce both match on it.
                    frmItem.Id = Convert.ToInt32(row["gw_id"]);
                    frmItem.Visibility = BarItemVisibility.Always;
                    frmItem.ItemClick += new ItemClickEventHandler(frmItem_ItemClick);
                    vrcWariantyBarItem.Add(frmItem);
                    vrpKontrolka.Manager.Items.Add(frmItem);
                    vrpKontrolka.LinksPersistInfo.Add(new LinkPersistInfo(frmItem));
                }

                vrpKontrolka.Manager.EndInit();
            }
        }

        private void frmItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarCheckItem frmItem = (BarCheckItem)e.Item;            
            if (frmItem != null)
            {
                // When the click leaves the item unchecked, it is checked again below, so clicking
                // the current variant keeps it marked instead of clearing the mark.
                if (frmItem.Checked)
                {
                    //Identyfikator równy 0 to przycisk Nowy - wywoluje okno "modalne"
                    if (frmItem.Id == 0)
                    {
                        // "(Nowy)" is not left checked; the editor list opens modally, and the
                        // menu is rebuilt when it closes.
                        frmItem.Checked = false;
                        PokazEdytorWariantow();
                    }
                    else if (frmItem.Id != vrcGwId)
                    {
                        //Ustawienie wariantu
                        UstawBiezacyWariant(frmItem.Id, false);
                    }

                    //Jezeli nie byl wybrany opcja Nowy - podswietl odp. pozycje 
                    if (frmItem.Id != 0)
                    {
                        // Unchecking the other items leaves only the clicked variant marked.
                        if (vrcWariantyBarItem != null)
                        {
                            foreach (BarCheckItem r in vrcWariantyBarItem)
                            {
                                if (r != frmItem)
                                {
                                    r.Checked = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    frmItem.Checked = true;
                }
            }
        }

        //Ustawienie biezacego wariantu na nazwie kontrolki
        private void UstawBiezacyWariantNaKontrolce()
        {
            // Marks the item whose Id equals vrcGwId and shows its name in the caption. The
            // caption must already contain '(', which WypelnijWariantyNaBarSubitem ensures; with
            // no match, the caption and marks stay as they are.
            if (vrcKontrolkaWariantow != null)
            {
                if (vrcWariantyBarItem != null)
                {
                    foreach (BarCheckItem r in vrcWariantyBarItem)
                    {
                        if (r.Id == vrcGwId)
                        {
                            vrcKontrolkaWariantow.Caption = vrcKontrolkaWariantow.Caption.Remove(vrcKontrolkaWariantow.Caption.IndexOf('('));
                            vrcKontrolkaWariantow.Caption += "(" + vrcNazwa + ")";
                            r.Checked = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A BarEditItem whose EditValue is a variant id switches to that variant without saving
        /// the selection.
        /// </summary>
        private void kontrolkaZmianyWariantu_EditValueChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                if ((sender as BarEditItem).EditValue != null)
                {
                    UstawBiezacyWariant(Convert.ToInt32((sender as BarEditItem).EditValue), false);
                }
            }
        }
        #endregion

        public int ID
        {
            get { return vrcGwId; }
        }

        /// <summary>
        /// The selection read by Zaladuj, not the variant currently shown.
        /// </summary>
        public int WybranyID
        {
            get { return vrcGwIdWybrany; }
        }

        public string Symbol
        {
            get { return vrcSymbol; }
            set { vrcSymbol = value; }
        }

        public string Nazwa
        {
            get { return vrcNazwa; }
            set { vrcNazwa = value; }
        }

        public string Opis
        {
            get { return vrcOpis; }
            set { vrcOpis = value; }
        }

        public byte Typ
        {
            get { return vrcTyp; }
            set { vrcTyp = value; }
        }

        public bool Domyslny
        {
            get { return vrcDomyslny; }
            set { vrcDomyslny = value; }
        }

        /// <summary>
        /// Read-only: only loading, UstawJakoNowy or UstawJakoPodstawowy change the base flag.
        /// </summary>
        public bool Podstawowy
        {
            get { return vrcPodstawowy; }
        }

        /// <summary>
        /// Raw layout bytes; replacing them changes what the next save stores.
        /// </summary>
        public Byte[] Ustawienia
        {
            get { return vrcUstawienia; }
            set { vrcUstawienia = value; }
        }
        
        public int ModulID
        {
            get { return vrcModulId; }
        }

        /// <summary>
        /// Setting the grid lets UstawBiezacyWariant apply layouts; ZapiszGrid also takes the
        /// grid's name from here.
        /// </summary>
        public GridControl Grid
        {
            get { return vrcGrid; }
            set { vrcGrid = value; }
        }
    }
}
