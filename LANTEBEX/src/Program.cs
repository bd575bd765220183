using System;
using System.Windows.Forms;

namespace LANTEBEX
{
    static class Program
    {
        /// <summary>
        /// Plays the media file given as the first argument.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new PlayMediaForm(args[0]));
        }
    }
}
