/*
 * Holds one points entry in memory and writes it to the database through the zzs_loj_PunktZapisz
 * stored procedure, which inserts, edits or deletes the row. Callers set the properties and then
 * call Zapisz. The identifier the procedure hands back replaces PuId, so the same object can be
 * saved again as an edit. With vrpTransakcyjnie true, Zapisz opens the shared connection, starts a
 * transaction and leaves both open; the caller ends that unit of work with Commit or Rollback,
 * which close the connection. Errors are reported through Cl_Wspolna.Blad and signalled by a
 * return value of 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using elmeTia;

namespace ProgramLojalnosciowy3.Administracja
{
    class Cl_Punkty
    {
        int vrcPuId;
        int vrcKhId;
        int vrcObiektId;
        int vrcTyp;
        decimal vrcIlosc;
        string vrcOpis;
        int vrcOddzialId;
        DateTime vrcData;
        /// <summary>
        /// Assigned only by Zapisz when it runs transactionally; Commit and Rollback act on
        /// whatever transaction it holds.
        /// </summary>
        SqlTransaction vrcTransaction = null;
            
        /// <summary>
        /// One connection per instance, shared by Zapisz, Commit and Rollback, which is what lets a
        /// transaction started in Zapisz be finished by a later call.
        /// </summary>
        SqlConnection vrcPolaczenie = new SqlConnection(elmeTia.Cl_Wspolna.vrsCiagPolaczenia);

        public Cl_Punkty()
        {
            vrcPuId = 0;
            vrcKhId = 0;
            vrcObiektId = 0;
            vrcTyp = 0;
            vrcIlosc = 0;
            vrcOpis = "";
            vrcOddzialId = 0;
            vrcData = DateTime.Today;
        }

        public Cl_Punkty(int vrpPuId)
        {
            vrcPuId = vrpPuId;
            vrcKhId = 0;
            vrcObiektId = 0;
            vrcTyp = 0;
            vrcIlosc = 0;
            vrcOpis = "";
            vrcOddzialId = 0;
            vrcData = DateTime.Today;
        }

        #region Publiczne właściwosci

        public int PuId
        {
            get { return vrcPuId; }
        }

        public int KhId
        {
            get { return vrcKhId; }
            set { vrcKhId = value; }
        }

        public int ObiektId
        {
            get { return vrcObiektId; }
            set { vrcObiektId = value; }
        }

        public int Typ
        {
            get { return vrcTyp; }
            set { vrcTyp = value; }
        }

        public decimal Ilosc
        {
            get { return vrcIlosc; }
            set { vrcIlosc = value; }
        }

        public string Opis
        {
            get { return vrcOpis; }
            set { vrcOpis = value; }
        }

        public int OddzialId
        {
            get { return vrcOddzialId; }
            set { vrcOddzialId = value; }
        }

        /// <summary>
        /// Write-only; unless set, the date sent to the procedure is today's date from the
        /// constructor.
        /// </summary>
        public DateTime Data
        {
            set { vrcData = value; }
        }

        #endregion

        #region Metody

        #region Zapisz

        public int Zapisz(bool vrpUsun, bool vrpTransakcyjnie)
        {
            SqlCommand myCommand = vrcPolaczenie.CreateCommand();
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.CommandText = "zzs_loj_PunktZapisz";
            myCommand.Parameters.Add("@pu_id", SqlDbType.Int);
            myCommand.Parameters.Add("@pu_kh_id", SqlDbType.Int);
            myCommand.Parameters.Add("@pu_obiekt_Id", SqlDbType.Int);
            myCommand.Parameters.Add("@pu_typ", SqlDbType.Int);
            myCommand.Parameters.Add("@pu_ilosc", SqlDbType.Money);
            myCommand.Parameters.Add("@pu_opis", SqlDbType.VarChar, 255);
            myCommand.Parameters.Add("@pu_oddzialId", SqlDbType.Int);
            myCommand.Parameters.Add("@pu_data", SqlDbType.DateTime);
            myCommand.Parameters.Add("@uz_id", SqlDbType.Int);
            myCommand.Parameters.Add("@uznazwa", SqlDbType.VarChar, 50);
            myCommand.Parameters.Add("@edycja", SqlDbType.Bit);
            myCommand.Parameters.Add("@usun", SqlDbType.Bit);
            try
            {
                vrcPolaczenie.Open();
                if (vrpTransakcyjnie)
                {
                    vrcTransaction = vrcPolaczenie.BeginTransaction();
                    myCommand.Transaction = vrcTransaction;
                }
                // InputOutput lets the procedure return the identifier it assigns to a new row.
                myCommand.Parameters["@pu_id"].Direction = ParameterDirection.InputOutput;
                myCommand.Parameters["@pu_id"].Value = vrcPuId;
                myCommand.Parameters["@pu_kh_id"].Value = vrcKhId;
                myCommand.Parameters["@pu_obiekt_Id"].Value = vrcObiektId;
                myCommand.Parameters["@pu_typ"].Value = vrcTyp;
                myCommand.Parameters["@pu_ilosc"].Value = vrcIlosc;
                myCommand.Parameters["@pu_opis"].Value = vrcOpis;
                myCommand.Parameters["@pu_oddzialId"].Value = vrcOddzialId;
                myCommand.Parameters["@pu_data"].Value = vrcData;
                myCommand.Parameters["@uz_id"].Value = Cl_Wspolna.vrsUzytkownikId;
                myCommand.Parameters["@uznazwa"].Value = Cl_Wspolna.vrsUzytkownikNazwa;
                // Edit mode follows from the identifier: a fresh object sends 0 with @edycja
                // false, gets back for example 57, and a second call then sends 57 with @edycja
                // true.
                myCommand.Parameters["@edycja"].Value = vrcPuId > 0;
                myCommand.Parameters["@usun"].Value = vrpUsun;
                myCommand.ExecuteNonQuery();
                vrcPuId = Convert.ToInt32(myCommand.Parameters["@pu_id"].Value);
            }
            catch (Exception ex)
            {
                // The caller sees 0 and PuId keeps the value it had before the call.
                Cl_Wspolna.Blad(ex.Message);
                return 0;
            }
            finally
            {
                // In transactional mode the connection is left open here so Commit or Rollback can
                // finish the transaction on it.
                if (vrcPolaczenie.State == ConnectionState.Open && vrpTransakcyjnie == false)
                    vrcPolaczenie.Close();
            }

            return vrcPuId;
        }

        #endregion

        #region Commit / Rollback

        /// <summary>
        /// Meant to follow a transactional Zapisz; the open-state check skips the work when the
        /// connection is already closed.
        /// </summary>
        public void Commit()
        {
            if (vrcPolaczenie != null && vrcPolaczenie.State == ConnectionState.Open)
            {
                vrcTransaction.Commit();
                vrcPolaczenie.Close();
            }
        }

        /// <summary>
        /// Undoes the work of a transactional Zapisz and closes the shared connection, under the
        /// same open-state check as Commit.
        /// </summary>
        public void Rollback()
        {
            if (vrcPolaczenie != null && vrcPolaczenie.State == ConnectionState.Open)
            {
                vrcTransaction.Rollback();
                vrcPolaczenie.Close();
            }
        }

        #endregion

        #endregion
    }
}
