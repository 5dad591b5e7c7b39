// Test helper: answers the modal dialogs a screen opens (message boxes, file dialogs, the program's
// own dialogs) by finding the open form in Application.OpenForms and acting on it, and reaches a
// screen's designer fields by name.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ProgramLojalnosciowy3.Tests
{
    static class Okna
    {
        static readonly Queue<Action<Form>> vrsKolejka = new Queue<Action<Form>>();
        static readonly HashSet<Form> vrsObsluzone = new HashSet<Form>();
        static Timer vrsZegar;
        static System.Threading.Thread vrsWatek;

        // Texts of every dialog answered so far (message boxes show their text in a label).
        public static readonly List<string> Teksty = new List<string>();

        public static string CiagPolaczenia
        {
            get { return ProgramLojalnosciowy3.Properties.Settings.Default.elmeTiaConnectionString; }
        }

        // Each action handles the next modal dialog that opens, in order.
        public static void Potem(params Action<Form>[] vrpAkcje)
        {
            foreach (Action<Form> a in vrpAkcje) vrsKolejka.Enqueue(a);
            if (vrsZegar == null || vrsWatek != System.Threading.Thread.CurrentThread)
            {
                vrsWatek = System.Threading.Thread.CurrentThread;
                vrsZegar = new Timer { Interval = 100 };
                vrsZegar.Tick += Sprawdz;
            }
            vrsZegar.Start();
        }

        // A dialog answered by pressing the button with this text.
        public static Action<Form> Klik(string vrpPrzycisk)
        {
            return f => Przycisk(f, vrpPrzycisk).PerformClick();
        }

        // Mono's file dialog lists its folder on a worker thread that must finish before the dialog
        // closes; then the file is typed in and opened, or (null) the dialog cancelled.
        public static Action<Form> Plik(string vrpSciezka)
        {
            return f =>
            {
                for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                if (vrpSciezka != null) Wszystkie<ComboBox>(f).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = vrpSciezka;
                Klik(vrpSciezka != null ? "Open" : "Cancel")(f);
            };
        }

        public static void Wyczysc()
        {
            vrsKolejka.Clear();
            Teksty.Clear();
        }

        static void Sprawdz(object sender, EventArgs e)
        {
            Form zmOkno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !vrsObsluzone.Contains(f));
            if (zmOkno == null || vrsKolejka.Count == 0)
            {
                if (vrsKolejka.Count == 0) vrsZegar.Stop();
                return;
            }
            vrsObsluzone.Add(zmOkno);
            Teksty.Add(zmOkno.Text + ": " + string.Join(" ", Wszystkie<Control>(zmOkno).Where(c => c is Label).Select(c => c.Text)));
            // Run outside the tick: Mono does not fire a timer again inside its own Tick, so a dialog
            // the action opens could not be answered.
            Action<Form> zmAkcja = vrsKolejka.Dequeue();
            if (zmOkno.IsHandleCreated) zmOkno.BeginInvoke((MethodInvoker)(() => zmAkcja(zmOkno)));
            else zmAkcja(zmOkno);
        }

        public static IEnumerable<T> Wszystkie<T>(Control vrpRodzic) where T : Control
        {
            foreach (Control c in vrpRodzic.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T d in Wszystkie<T>(c)) yield return d;
            }
        }

        public static Button Przycisk(Control vrpOkno, string vrpTekst)
        {
            return Wszystkie<Button>(vrpOkno).First(b => b.Text.Replace("&", "") == vrpTekst);
        }

        public static T Pole<T>(object vrpObiekt, string vrpNazwa)
        {
            for (Type t = vrpObiekt.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(vrpNazwa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(vrpObiekt);
            }
            throw new ArgumentException(vrpNazwa);
        }

        public static object Skalar(string vrpSql, params object[] vrpWartosci)
        {
            using (SqlConnection zmPol = new SqlConnection(CiagPolaczenia))
            {
                zmPol.Open();
                SqlCommand zmCmd = new SqlCommand(vrpSql, zmPol);
                for (int i = 0; i < vrpWartosci.Length; i++) zmCmd.Parameters.AddWithValue("@p" + i, vrpWartosci[i]);
                return zmCmd.ExecuteScalar();
            }
        }
    }
}
