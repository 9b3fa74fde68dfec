/*
 * Enables visual styles and default text rendering, then runs Form_Dia_Chi as the main window
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace Tra_Cuu_Dia_Chi
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_Dia_Chi());
        }
    }
}
