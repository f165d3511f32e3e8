using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace BriviTia.Tests
{
    // Every WinForms test runs in this collection, one at a time: the default forms are per process.
    [CollectionDefinition("WinForms")]
    public class WinFormsCollection : ICollectionFixture<TestBackend> { }

    /// <summary>
    /// Serves stubs/backend from 127.0.0.1 at a free port, points BRIVITIA_BACKEND at it and hands out
    /// temp copies of stubs/wot. Requested paths are kept in Requests; Files (path -> body) takes the
    /// place of a served file for a test.
    /// </summary>
    public sealed class TestBackend : IDisposable
    {
        public static readonly string Repo = FindRepo();
        public readonly string Url;
        public readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();
        public readonly ConcurrentDictionary<string, byte[]> Files = new ConcurrentDictionary<string, byte[]>();
        private readonly HttpListener listener = new HttpListener();
        private readonly string root = Path.Combine(Repo, "stubs", "backend");

        public TestBackend()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            Environment.SetEnvironmentVariable("BRIVITIA_BACKEND", Url);
            Task.Run(Serve);
        }

        private static string FindRepo()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "BriviTia.sln"))) dir = Path.GetDirectoryName(dir.TrimEnd('/', '\\'));
            return dir;
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await listener.GetContextAsync(); } catch { return; }
                _ = Task.Run(() =>
                {
                    string path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath);
                    Requests.Enqueue(path);
                    string file = Path.Combine(root, path.TrimStart('/'));
                    using (ctx.Response)
                    {
                        if (!Files.TryGetValue(path, out byte[] body) && !File.Exists(file)) { ctx.Response.StatusCode = 404; return; }
                        body = body ?? File.ReadAllBytes(file);
                        ctx.Response.ContentLength64 = body.Length;
                        try { ctx.Response.OutputStream.Write(body, 0, body.Length); } catch (IOException) { }
                    }
                });
            }
        }

        /// <summary>A fresh copy of stubs/wot in a temp folder (the program writes into it).</summary>
        public static string NewWot()
        {
            string target = Path.Combine(Path.GetTempPath(), "wot_" + Guid.NewGuid().ToString("N"));
            string source = Path.Combine(Repo, "stubs", "wot");
            foreach (string d in Directory.GetDirectories(source, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(target + d.Substring(source.Length));
            Directory.CreateDirectory(target);
            foreach (string f in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                File.Copy(f, target + f.Substring(source.Length));
            return target;
        }

        /// <summary>Disposes every default form (My.MyProject.Forms), so the next use makes a new one on the caller's thread.</summary>
        public static void ResetForms()
        {
            foreach (FieldInfo f in typeof(My.MyProject.MyForms).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                (f.GetValue(My.MyProject.Forms) as Form)?.Dispose();
        }

        public void Dispose()
        {
            listener.Close();
            Environment.SetEnvironmentVariable("BRIVITIA_BACKEND", null);
        }
    }

    /// <summary>
    /// Answers the message boxes the program shows while the test thread's loop runs: each box gets
    /// Answer (its button of that result, else its first button); the texts shown are kept in Shown.
    /// </summary>
    public static class MsgBoxes
    {
        public static DialogResult Answer = DialogResult.Yes;
        public static readonly ConcurrentQueue<string> Shown = new ConcurrentQueue<string>();
        [ThreadStatic] private static Timer timer;

        /// <summary>Call on the thread that shows the forms (the test's thread) before the boxes come.</summary>
        public static void Watch()
        {
            if (timer != null) return;
            timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Shown.Enqueue(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box));
                    Button[] buttons = box.Controls.OfType<Button>().ToArray();
                    (buttons.FirstOrDefault(b => b.DialogResult == Answer || b.Text.Replace("&", "") == Answer.ToString()) ?? buttons.FirstOrDefault())?.PerformClick();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Runs body on a new STA thread that owns the forms it makes, and disposes the default forms
        /// after. Under Mono, once a form whose handle was recreated (Form1's Load sets ShowInTaskbar)
        /// is disposed, or after Application.Exit, later modal boxes of that thread return Cancel at once.
        /// Awaits in the forms resume on this thread while Pump or a modal loop runs; an exception they
        /// throw fails the test.
        /// </summary>
        public static void OnOwnThread(Action body)
        {
            Exception error = null;
            var t = new System.Threading.Thread(() =>
            {
                // What escapes here ends only this thread, and the test would pass (e.g. no X display).
                try
                {
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    var context = new ThreadContext();
                    System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                    Watch(); body(); error = context.Error;
                }
                catch (Exception e) { error = e; }
                finally { try { TestBackend.ResetForms(); } catch (Exception e) { error = error ?? e; } }
            });
            t.SetApartmentState(System.Threading.ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        // Mono's WindowsFormsSynchronizationContext posts to the first thread that used it: this one
        // posts to the thread that made it, as the program's UI thread gets its continuations.
        private sealed class ThreadContext : System.Threading.SynchronizationContext
        {
            private readonly Control target = new Control();
            public ThreadContext() => target.CreateControl();
            public Exception Error;
            // A posted callback's exception (also an async void handler's) would end the program: keep the first.
            public override void Post(System.Threading.SendOrPostCallback d, object state) =>
                target.BeginInvoke((Action)(() => { try { d(state); } catch (Exception e) { Error = Error ?? e; } }));
            public override void Send(System.Threading.SendOrPostCallback d, object state) => target.Invoke(d, state);
            public override System.Threading.SynchronizationContext CreateCopy() => this;
        }

        /// <summary>Runs the test thread's message loop until done() holds or the time runs out.</summary>
        public static bool Pump(Func<bool> done, int ms = 10000)
        {
            var until = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            return done();
        }
    }
}
