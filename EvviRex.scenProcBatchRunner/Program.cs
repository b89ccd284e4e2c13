/*
 * Entry point: it turns on visual styles and runs MainForm until that window closes.
 */
using System;
using System.Windows.Forms;

namespace EvviRex.scenProcBatchRunner
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
