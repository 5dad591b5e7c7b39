/*
 * Holds named settings of the current program, either as a single value loaded on construction or
 * as a cached list. Only the parameterless constructor creates the list, which Zaladuj fills. With
 * a null list, Pobierz reads the database and Aktualizuj sets only the instance itself. Zapisz and
 * Usun send the instance's fields to one stored procedure and keep the returned id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DS_Parametr = ProgramLojalnosciowy3.Administracja.DS_Parametr;
using DS_ParametrTableAdapters = ProgramLojalnosciowy3.Administracja.DS_ParametrTableAdapters;

namespace elmeTia.Administracja {

  public class Cl_Parametr
	{

    /// <summary>
    /// Cache of settings; null for instances built by the constructors that take arguments.
    /// </summary>
    private List<Cl_Parametr> vrcParametr;
    private int vrcPaId;
    private object vrcWartosc;
    private string vrcNazwa;
    private string vrcOpis;
		
		
		
    public Cl_Parametr()
		{
      vrcPaId = 0;
      vrcNazwa = "";
      vrcParametr = new List<Cl_Parametr>();
		}

    /// <summary>
    /// Both fields are set first because Wypelnij filters by these fields, not by its arguments.
    /// </summary>
    public Cl_Parametr(int vrpPaId, string vrpNazwa)
		{
      vrcPaId = vrpPaId;
      vrcNazwa = vrpNazwa;
      Wypelnij(vrpPaId, vrpNazwa);
		}

    public Cl_Parametr(int vrpPaId, string vrpNazwa, object vrpWartosc, string vrpOpis)
		{
      vrcPaId = vrpPaId;
      vrcNazwa = vrpNazwa;
      vrcWartosc = vrpWartosc;
      vrcOpis = vrpOpis;
		}




    public void Zaladuj()
    {
      var Parametry=new DS_Parametr.sp_prm_ParametrPobierzDataTable();
      var TableAdapter=new DS_ParametrTableAdapters.sp_prm_ParametrPobierzTableAdapter();

      TableAdapter.Fill(Parametry, 0, Cl_Wspolna.vrsProgramId, "");
      // Clearing first means a repeated call rebuilds the cache instead of appending duplicates.
      vrcParametr.Clear();

      foreach (DS_Parametr.sp_prm_ParametrPobierzRow DR in Parametry){
        vrcParametr.Add(new Cl_Parametr(DR.pa_id, DR.pa_nazwa, DR.pa_wartosc, DR.pa_opis));
      }
    }

    public int Zapisz()
    {
      return Zapisz(false);
    }

    /// <summary>
    /// After the call vrcPaId holds the returned id. On an error the message goes to
    /// Cl_Wspolna.Blad and the previous id is returned.
    /// </summary>
    private int Zapisz(bool vrpUsun)
    {

      var Conn = new SqlConnection(Cl_Wspolna.vrsCiagPolaczenia);

      var Cmd = Conn.CreateCommand();
      Cmd.CommandText = "sp_prm_ParametrZapisz";
      Cmd.CommandType = CommandType.StoredProcedure;

      Cmd.Parameters.Add("@pa_id", SqlDbType.Int);
      Cmd.Parameters.Add("@pa_nazwa", SqlDbType.VarChar, 100);
      Cmd.Parameters.Add("@pa_wartosc", SqlDbType.Text);
      Cmd.Parameters.Add("@pa_opis", SqlDbType.VarChar, 255);
      Cmd.Parameters.Add("@pa_prid", SqlDbType.Int);
      Cmd.Parameters.Add("@uz_id", SqlDbType.Int);
      Cmd.Parameters.Add("@uznazwa", SqlDbType.VarChar, 100);
      Cmd.Parameters.Add("@edycja", SqlDbType.Bit);
      Cmd.Parameters.Add("@usun", SqlDbType.Bit);
      
      Cmd.Parameters["@pa_id"].Direction=ParameterDirection.InputOutput;
      Cmd.Parameters["@pa_id"].Value=vrcPaId;
      Cmd.Parameters["@pa_nazwa"].Value = vrcNazwa;
      Cmd.Parameters["@pa_wartosc"].Value = Convert.ToString(vrcWartosc);
      Cmd.Parameters["@pa_opis"].Value = vrcOpis;
      Cmd.Parameters["@pa_prid"].Value = Cl_Wspolna.vrsProgramId;
      Cmd.Parameters["@uz_id"].Value = Cl_Wspolna.vrsUzytkownikId;
      Cmd.Parameters["@uznazwa"].Value = Cl_Wspolna.vrsUzytkownikNazwa;
      Cmd.Parameters["@edycja"].Value = (vrcPaId > 0);
      Cmd.Parameters["@usun"].Value = vrpUsun;

      try {
        Conn.Open();

        Cmd.ExecuteNonQuery();
        vrcPaId=(int)Cmd.Parameters["@pa_id"].Value;
      }
      catch (Exception e)
      {
        Cl_Wspolna.Blad(e.Message);
      }
      finally
      {
        if (Conn.State==ConnectionState.Open) Conn.Close();
      }
      return vrcPaId;
    }

    public int Usun()
    {
      return Zapisz(true);
    }

    /// <summary>
    /// A new name is added to the cache only if its save returned a positive id. An existing entry
    /// takes the new value and description and is saved under its own id.
    /// </summary>
    public void Dodaj(Cl_Parametr vrpParametr)
    {
      Cl_Parametr pa = this.Pobierz(vrpParametr.Nazwa);

      if (pa == null)
      {
        if (vrpParametr.Zapisz() > 0 && vrcParametr!=null) vrcParametr.Add(vrpParametr);
      } else {
        pa.Wartosc = vrpParametr.Wartosc;
        pa.Opis = vrpParametr.Opis;
        pa.Zapisz();
      }

    }

    private void Wypelnij(int vrpPaId, string vrpNazwa)
    {
      var Parametry=new DS_Parametr.sp_prm_ParametrPobierzDataTable();
      var TableAdapter=new DS_ParametrTableAdapters.sp_prm_ParametrPobierzTableAdapter();

      TableAdapter.Fill(Parametry, vrcPaId, Cl_Wspolna.vrsProgramId, vrcNazwa);

      // With zero or several rows, Wartosc stays null, which Pobierz treats as not found.
      if (Parametry.Count==1)
      {
        this.vrcPaId = Parametry[0].pa_id;
        this.vrcNazwa = Parametry[0].pa_nazwa;
				if (!Parametry[0].Ispa_opisNull()) {
					this.vrcOpis = Parametry[0].pa_opis;
				}
				else {
					this.vrcOpis = "";
				}
        this.vrcWartosc = Parametry[0].pa_wartosc;
      }
    }

    public Cl_Parametr Pobierz(string vrpNazwa)
    {
      return Pobierz(vrpNazwa, false);
    }

    /// <summary>
    /// A forced read builds a fresh instance, returns that instance and not the cached one, and
    /// copies its values into the cache without saving.
    /// </summary>
    public Cl_Parametr Pobierz(string vrpNazwa, bool vrpPobierzZBazy)
    {
      Cl_Parametr pa = null;

      if (vrcParametr==null || vrpPobierzZBazy){
        pa=new Cl_Parametr(0, vrpNazwa);
        if (pa.Wartosc==null) return null;
        if (vrpPobierzZBazy && vrcParametr!=null) Aktualizuj(vrpNazwa, pa.Wartosc, pa.Opis, false);
      } else {
        foreach (Cl_Parametr DR in vrcParametr){
          if (DR.Nazwa==vrpNazwa){
            pa=DR;
            break;
          }
        }
      }

      return pa;

    }

    /// <summary>
    /// On a cache match, the entry and this instance both take the new values and this instance
    /// also takes the entry's id, so Zapisz writes under that id. With a cache but no match,
    /// nothing changes before the optional save.
    /// </summary>
    public void Aktualizuj(string vrpNazwa, object vrpWartosc, string vrpOpis, bool vrpZapisz)
    {
      if (vrcParametr!=null) {
        foreach (Cl_Parametr DR in vrcParametr) {
          if (DR.Nazwa==vrpNazwa){
            this.vrcPaId=DR.vrcPaId;
            this.vrcNazwa=DR.vrcNazwa=vrpNazwa;
            this.vrcWartosc=DR.vrcWartosc=vrpWartosc;
            this.vrcOpis=DR.vrcOpis=vrpOpis;
            break;
          }
        }
      } else {
        this.vrcNazwa=vrpNazwa;
        this.vrcWartosc = vrpWartosc;
        this.vrcOpis=vrpOpis;
      }

      if (vrpZapisz) Zapisz();
    }

    public string Nazwa
    {
      get { return vrcNazwa; }
    }

    public object Wartosc
    {
      get { return vrcWartosc; }
      set { vrcWartosc=value; }
    }

    public string Opis
    {
      get { return vrcOpis; }
      set { vrcOpis=value; }
    }

    /// <summary>
    /// Requires the list created by the parameterless constructor.
    /// </summary>
    public int Ilosc
    {
      get { return vrcParametr.Count; }
    }

  }
}
