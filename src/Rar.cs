/*
 * Extracts a RAR archive by running WinRAR.exe as a hidden child process and reading its
 * redirected output until it ends. A progress bar moves forward by a random amount for each output
 * line. The method returns "ok" on success, or the text of the exception that stopped it.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Setup
{
    class Rar
    {
        public static string ExtractRarFile(string rarFilePath, string destinationFolder,ProgressBar bar)
        {
            string result = "ok";
            string winRar = @"WinRAR.exe";
            // Each path is wrapped in quotes so that spaces stay inside one argument.
            string args = @"x -inul -ibck  " + '"' + rarFilePath + @"""";
            args = args + ' ' + @" -y """ + destinationFolder + @"""";

            Random ran = new Random();
            bar.Maximum = 100;
            int prog = 0;
            using (Process rarProcess = new Process())
            {
                rarProcess.StartInfo.FileName = winRar;
                rarProcess.StartInfo.Arguments = args;
                rarProcess.StartInfo.UseShellExecute = false;
                rarProcess.StartInfo.RedirectStandardOutput = true;
                rarProcess.StartInfo.RedirectStandardError = true;
                rarProcess.StartInfo.CreateNoWindow = true;
                try {
                    rarProcess.Start();
                } catch(Exception ex) {
                    return ex.Message;
                }
                try {

                    while (!rarProcess.StandardOutput.EndOfStream) {
                        rarProcess.StandardOutput.ReadLine();
                        // Each line adds 1 to 8, so about twenty lines can fill the bar; the cap
                        // below keeps the value at 100.
                        prog = prog + ran.Next(1, 9);
                        if (prog > bar.Maximum) {
                            prog = bar.Maximum;
                        }
                        bar.Value = prog;
                    }
                    // The bar is filled once output ends, however few lines arrived.
                    bar.Value = bar.Maximum;

                } catch(Exception ex) {
                    result = ex.Message;
                }
                // Waiting here makes the method return only after WinRAR exits, even when reading
                // failed.
                rarProcess.WaitForExit();
                rarProcess.Dispose();
            }

            return result;
        }
    }
}
