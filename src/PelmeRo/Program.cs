/*
 * Runs the main form in the application's message loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace PelmeRo
{
    static class Program
    {
        [MTAThread]
        static void Main()
        {
            Application.Run(new frmMain());
        }
    }
}
