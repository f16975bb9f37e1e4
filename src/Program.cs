using System;
using System.Windows.Forms;

namespace Setup
{
    static class Program
    {
        /// <summary>
        /// WinForms controls need a single-threaded apartment on the main thread.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            string command = args.Length > 0 ? args[0] : "";
            if (command == "extract" && args.Length == 3)
            {
                Form form = new Form();
                ProgressBar bar = new ProgressBar();
                bar.Dock = DockStyle.Top;
                form.Controls.Add(bar);
                // Extraction runs once the window is shown; DoEvents lets it paint before the
                // blocking call holds the UI thread.
                form.Shown += delegate
                {
                    Application.DoEvents();
                    Console.WriteLine(Rar.ExtractRarFile(args[1], args[2], bar));
                    form.Close();
                };
                Application.Run(form);
            }
            else if (command == "set" && args.Length == 3)
            {
                Console.WriteLine(Registrys.set(args[1], args[2]));
            }
            else if (command == "get" && args.Length == 2)
            {
                Console.WriteLine(Registrys.get(args[1]));
            }
            else if (command == "is" && args.Length == 2)
            {
                Console.WriteLine(Registrys.Is(args[1]));
            }
            else if (command == "uninstall" && args.Length == 2)
            {
                Console.WriteLine(Registrys.uninstall(args[1]));
            }
            else
            {
                // Unknown commands or a wrong argument count exit with 1; every handled command
                // exits 0, whatever it prints.
                Console.WriteLine("usage: Setup extract RARFILE FOLDER | set NAME VALUE | get NAME | is NAME | uninstall PATH");
                return 1;
            }
            return 0;
        }
    }
}
