/*
 * Starts the app: with no arguments it shows LoginCreation; otherwise it opens Questionare for the
 * account named by the first argument.
 */
using System;
using System.Windows.Forms;

namespace SQLManager
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Application.Run(new LoginCreation());
            }
            else
            {
                Questionare questionare = new Questionare();
                questionare.SetAccount(args[0]);
                Application.Run(questionare);
            }
        }
    }
}
