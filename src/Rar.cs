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
            string args = @"x -inul -ibck  " + '"' + rarFilePath + @"""";
            args = args + ' ' + @" -y """ + destinationFolder + @"""";

            Random ran = new Random();
            bar.Maximum = 100;
            int prog = 0;
            using (Process minerTask = new Process())
            {
                minerTask.StartInfo.FileName = winRar;
                minerTask.StartInfo.Arguments = args;
                minerTask.StartInfo.UseShellExecute = false;
                minerTask.StartInfo.RedirectStandardOutput = true;
                minerTask.StartInfo.RedirectStandardError = true;
                minerTask.StartInfo.CreateNoWindow = true;
                try {
                    minerTask.Start();
                } catch(Exception ex) {
                    return ex.Message;
                }
                try {

                    while (!minerTask.StandardOutput.EndOfStream) {
                        minerTask.StandardOutput.ReadLine();
                        int num = ran.Next(1, 9);
                        prog = prog + num;
                        if (prog > 100) {
                            prog = 100;
                        }
                        bar.Value = prog;
                    }
                    bar.Value = bar.Maximum;

                } catch(Exception ex) {
                    result = ex.Message;
                }
                minerTask.WaitForExit();
                minerTask.Dispose();
            }

            return result;
        }
    }
}
