/*
 * Reads a product code from the first command-line argument and launches msiexec to uninstall it,
 * or prints an error when no argument is given.
 */
using System;
using System.Linq;
using System.Diagnostics;

namespace Uninstaller
{
    class Program
    {
        void UninstallProduct(string argList)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("msiexec.exe", argList);
            // Does not wait, so Main exits before the uninstall finishes.
            Process.Start(startInfo);
        }

        static void Main(string[] args)
        {
            String msg;
            if (args.Length <= 0)
            {
                msg = "\n\n";
                msg += "  Error: Missing command input argument [ProductCode]!\n";
                msg += "  This program typically called from Windows shortcut.\n";
                System.Console.Write(msg);
                return;
            }
            String arg = "/x ";
            // Strips quotes from the code and wraps it in one pair, so input ab"c becomes /x
            // "abc".
            arg += "\"" + (args[0] ?? String.Empty).Replace("\"", String.Empty) + "\"";
            Program P = new Program();

            P.UninstallProduct(arg);
        }      
    }
}
