/*
 * Entry point: runs Form1 as the main window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace CAN_Engine_Config
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
