using System;
using System.Windows.Forms;

namespace PowerPointCtrl
{

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Blocks until Form1 is closed, then the process ends.
            Application.Run(new Form1());
        }

    }
}
