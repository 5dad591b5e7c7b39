/*
 * Starts the program: enables visual styles, then runs the elmeTia main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace ProgramLojalnosciowy3
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new elmeTia.Frm_Glowna());
        }
    }
}
