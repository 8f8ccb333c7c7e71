using System;
using System.Windows.Forms;

namespace ProgramatorII
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
