/*
 * Entry point that runs the FormCreator main window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace FormCreator
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormCreator());
        }
    }
}
