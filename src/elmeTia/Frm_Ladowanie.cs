using DevExpress.XtraEditors;

namespace elmeTia
{
    /// <summary>
    /// Loading window; UC_Obiekt only declares a field of this type.
    /// </summary>
    public class Frm_Ladowanie : XtraForm
    {
        public Frm_Ladowanie()
        {
            this.Text = "Ładowanie...";
        }
    }
}
