/*
 * Exercises the updater end to end against a local HttpListener that answers one request, checking
 * the written file and the splash screen's final state. Every run is queued onto one background
 * STA thread, where a 50 ms timer lets a test watch and drive the live form until it closes
 * itself, and the last form seen is returned for the assertions.
 */
namespace WebUpdateJ.Tests
{
    using System;
    using System.Collections.Concurrent;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    public class UpdateTests
    {
        // Answers one request on 127.0.0.1 with status and body, sent in 1 KiB pieces delay ms apart.
        private static string Serve(int status, byte[] body, int delay)
        {
            // Binding port 0 picks a free port; the probe is stopped so HttpListener can take the
            // same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            HttpListener server = new HttpListener();
            server.Prefixes.Add(url);
            server.Start();
            new Thread(delegate ()
            {
                HttpListenerResponse response = server.GetContext().Response;
                response.StatusCode = status;
                // A known length gives the progress message a total.
                response.ContentLength64 = body.Length;
                // Writes can fail once the client cancels and drops the connection; the error is
                // swallowed so the listener still stops.
                try
                {
                    for (int i = 0; i < body.Length; i += 1024)
                    {
                        response.OutputStream.Write(body, i, Math.Min(1024, body.Length - i));
                        Thread.Sleep(delay);
                    }
                    response.Close();
                }
                catch (Exception)
                {
                }
                server.Stop();
            }) { IsBackground = true }.Start();
            // The name ends in update.bin, which Main turns into the name of the file it writes.
            return url + "update.bin";
        }

        private static ThreadStart Update(string url, string file)
        {
            // Wires the splash screen as Main does, but writes to the given file and leaves out
            // the startup form.
            return delegate ()
            {
                frmSplashScreen frm = new frmSplashScreen();
                frm.Shown += delegate (object sender, EventArgs e) { mdlCommon.RunUpdate(frm, url, file); };
                Application.Run(frm);
            };
        }

        // Mono's Windows Forms posts to the first thread that ran a message loop, so all runs share one STA thread.
        private static readonly BlockingCollection<ThreadStart> uiThread = StartUiThread();

        private static BlockingCollection<ThreadStart> StartUiThread()
        {
            BlockingCollection<ThreadStart> queue = new BlockingCollection<ThreadStart>();
            Thread thread = new Thread(delegate ()
            {
                // Blocks until a run is queued, then runs each to completion in order on this one
                // thread.
                foreach (ThreadStart run in queue.GetConsumingEnumerable())
                {
                    run();
                }
            });
            // Background, so a waiting consumer does not keep the test process alive.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return queue;
        }

        // Runs start's message loop on the STA thread until the splash screen closes itself; tick sees it every 50 ms.
        private static frmSplashScreen RunOnSta(ThreadStart start, Action<frmSplashScreen> tick)
        {
            frmSplashScreen seen = null;
            ManualResetEvent closed = new ManualResetEvent(false);
            uiThread.Add(delegate ()
            {
                // Created before start so it ticks inside the message loop that start runs.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 50;
                timer.Tick += delegate (object sender, EventArgs e)
                {
                    // A closed form drops out of OpenForms, so the last one seen is kept.
                    seen = Application.OpenForms.OfType<frmSplashScreen>().FirstOrDefault() ?? seen;
                    if (seen != null && tick != null)
                    {
                        tick(seen);
                    }
                };
                timer.Start();
                start();
                timer.Dispose();
                closed.Set();
            });
            // Thirty seconds bounds a run that would otherwise hang the test.
            Assert.True(closed.WaitOne(30000), "the updater did not close by itself");
            return seen;
        }

        [Fact]
        public void Start_WritesServedBytesAndShowsCompletion()
        {
            byte[] body = new byte[300000];
            // A fixed seed keeps the 300000 bytes the same on every run.
            new Random(1).NextBytes(body);
            string url = Serve(200, body, 0);
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update.bin");
            // Removes a file left by an earlier run so only this download can satisfy the check.
            File.Delete(file);
            bool completionShown = false;
            // The completion pictures show only during the 1.5 s before the form closes, so the
            // tick ORs in whatever it sees.
            frmSplashScreen frm = RunOnSta(delegate () { mdlCommon.Main(new string[] { url }); },
                delegate (frmSplashScreen f) { completionShown |= f.picProgressComp.Visible && !f.picProgressDownload.Visible; });
            Assert.Equal(body, File.ReadAllBytes(file));
            Assert.True(completionShown);
            Assert.Equal("アップデートが完了しました。", frm.lblProgressMsg.Text);
        }

        [Fact]
        public void Cancel_DuringDownload_SkipsAndWritesNothing()
        {
            // 200 pieces of 1 KiB, 50 ms apart, keep the download running long enough to cancel it
            // midway.
            string url = Serve(200, new byte[200 * 1024], 50);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            bool buttonFits = false;
            Stopwatch watch = Stopwatch.StartNew();
            frmSplashScreen frm = RunOnSta(Update(url, file), delegate (frmSplashScreen f)
            {
                // Waits for the first progress message so Cancel hits an active download; the fit
                // is checked at that same moment.
                if (f.btnCancel.Enabled && f.lblProgressMsg.Text.StartsWith("ダウンロード中"))
                {
                    buttonFits = f.ClientRectangle.Contains(f.btnCancel.Bounds);
                    f.btnCancel.PerformClick();
                }
            });
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(6), "the download went on after Cancel"); // it takes 10 s whole
            Assert.True(buttonFits);
            Assert.False(File.Exists(file));
            Assert.False(frm.btnCancel.Enabled);
            Assert.Equal("アップデートをスキップしました。", frm.lblProgressMsg.Text);
        }

        [Theory]
        [InlineData(true)]  // the server answers 404
        [InlineData(false)] // no URL given
        public void FailedDownload_ShowsErrorAndWritesNothing(bool served)
        {
            // A 404 reaches the completion handler as an error, while an empty URL is reported by
            // RunUpdate's own catch.
            string url = served ? Serve(404, Encoding.ASCII.GetBytes("missing"), 0) : string.Empty;
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            frmSplashScreen frm = RunOnSta(Update(url, file), null);
            Assert.StartsWith("エラーが発生しました: ", frm.lblProgressMsg.Text);
            Assert.False(File.Exists(file));
        }
    }
}
