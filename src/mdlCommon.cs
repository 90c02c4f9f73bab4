/*
 * Downloads one file, named by the first command-line argument, into the program's folder while a
 * splash screen shows the progress. Main runs the splash screen's message loop, and RunUpdate
 * starts once the splash is shown, so the download events and both timers run on that UI thread. A
 * timer polls the shared skip flag to cancel the download, and each outcome goes through
 * EndUpdate, which closes the splash and so ends Main.
 */
namespace WebUpdateJ
{
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;

    [StandardModule]
    internal sealed class mdlCommon
    {
        /// <summary>
        /// Reset to false by every RunUpdate; read by the 100 ms poll and again when the download
        /// completes.
        /// </summary>
        public static bool pb_bRequestSkip;

        [STAThread]
        public static void Main(string[] args)
        {
            frmStartup startup = new frmStartup();
            startup.Show();
            // Lets the startup form paint before the splash screen is built.
            Application.DoEvents();
            string url = (args.Length > 0) ? args[0] : string.Empty;
            frmSplashScreen splash = new frmSplashScreen();
            splash.Shown += delegate (object sender, EventArgs e)
            {
                startup.Close();
                // The target takes the last segment of the URL, so a URL ending in /update.bin
                // becomes update.bin in the base directory.
                RunUpdate(splash, url, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(url)));
            };
            Application.Run(splash);
        }

        /// <summary>
        /// Downloads url into file while frm shows the progress; Cancel (pb_bRequestSkip) skips it.
        /// The file is written only once the whole download has arrived. Closes frm when done.
        /// </summary>
        public static void RunUpdate(frmSplashScreen frm, string url, string file)
        {
            pb_bRequestSkip = false;
            frm.picProgressDownload.Visible = true;
            frm.btnCancel.Visible = true;
            frm.btnCancel.Enabled = true;
            // Fits the window to the Cancel button with an 8 pixel margin so the button stays
            // inside it.
            frm.ClientSize = new Size(frm.btnCancel.Right + 8, frm.btnCancel.Bottom + 8);
            WebClient client = new WebClient();
            Timer skipCheck = new Timer();
            skipCheck.Interval = 100;
            skipCheck.Tick += delegate (object sender, EventArgs e)
            {
                if (pb_bRequestSkip)
                {
                    client.CancelAsync();
                }
            };
            client.DownloadProgressChanged += delegate (object sender, DownloadProgressChangedEventArgs e)
            {
                frm.ProgressMsg = string.Format("ダウンロード中です。({0:N0} / {1:N0} バイト)", e.BytesReceived, e.TotalBytesToReceive);
            };
            client.DownloadDataCompleted += delegate (object sender, DownloadDataCompletedEventArgs e)
            {
                skipCheck.Dispose();
                // Checked before Error so a cancelled download shows the skip message and never
                // reaches e.Result.
                if (pb_bRequestSkip)
                {
                    EndUpdate(frm, "アップデートをスキップしました。");
                }
                else if (e.Error != null)
                {
                    EndUpdate(frm, "エラーが発生しました: " + e.Error.Message);
                }
                else
                {
                    try
                    {
                        File.WriteAllBytes(file, e.Result);
                        frm.picProgressDownload.Visible = false;
                        frm.picProgressComp.Visible = true;
                        EndUpdate(frm, "アップデートが完了しました。");
                    }
                    catch (Exception ex)
                    {
                        EndUpdate(frm, "エラーが発生しました: " + ex.Message);
                    }
                }
            };
            // An empty or malformed URL makes new Uri throw here, before the poll timer starts.
            try
            {
                client.DownloadDataAsync(new Uri(url));
                skipCheck.Start();
            }
            catch (Exception ex)
            {
                EndUpdate(frm, "エラーが発生しました: " + ex.Message);
            }
        }

        private static void EndUpdate(frmSplashScreen frm, string msg)
        {
            frm.btnCancel.Enabled = false;
            frm.ProgressMsg = msg;
            // Leaves the message readable for 1.5 s; the timer disposes itself on its first tick,
            // so the form is closed once.
            Timer closer = new Timer();
            closer.Interval = 1500;
            closer.Tick += delegate (object sender, EventArgs e)
            {
                closer.Dispose();
                frm.Close();
            };
            closer.Start();
        }
    }
}
