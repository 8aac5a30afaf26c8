/*
 * Starts the Windows Forms app by opening the Main window with the first two command-line
 * arguments, and declares the kinds of drawable items.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System;
using System.Windows.Forms;

namespace evralia
{
    static class Program
    {
        /// <summary>
        /// evralia.exe userId userName: opens the main window for that user.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Both settings must be applied before any form is created, so they come ahead of
            // constructing Main.
            Application.SetCompatibleTextRenderingDefault(false);
            // With fewer than two arguments, indexing args throws IndexOutOfRangeException before
            // any window opens.
            Application.Run(new Main(args[0], args[1]));
        }
    }

    public enum DrawItemType
    {
        Text,
        Line,
        Image,
        Page,
        Table,
        Chart,
        TableLabel,
        Title
    }
}
