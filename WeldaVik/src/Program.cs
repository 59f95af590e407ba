/*
 * Runs the WeldaVik_GUI form's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace WeldaVik
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new WeldaVik_GUI());
        }
    }
}
