extern alias server;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RT.Tests
{
    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<App>
    {
    }

    /// <summary>
    /// RT as its users start it, with the stand-in server on copies of its sample files: the main
    /// window opens the login dialog, which the fixture answers (first with an empty password).
    /// </summary>
    public class App : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "rt-tests-" + Guid.NewGuid().ToString("N"));
        public readonly server::RtServer.Server Server;
        public readonly frmClient Main;
        public readonly List<Exception> Errors = new List<Exception>();
        public readonly bool LoginShownOverMain;
        public readonly string EmptyPasswordMessage;
        /// <summary>The Locater, shown and hidden at the start for its Shown event, is hidden and ready for locate messages.</summary>
        public readonly bool LocaterHiddenAtStart;

        public App()
        {
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            foreach (var ffn in new[] { PublicVar.ffnHotKeysGen, PublicVar.ffnHotKeysDyn, PublicVar.ffnRisk, PublicVar.ffnConnections, PublicVar.ffnSettings, PublicVar.AppPath + "StockSorter.txt" })
                File.Delete(ffn);
            string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "RtServer");
            File.Copy(Path.Combine(sample, "users.txt"), Path.Combine(Dir, "users.txt"));
            File.Copy(Path.Combine(sample, "quotes.txt"), Path.Combine(Dir, "quotes.txt"));
            Server = new server::RtServer.Server(new server::RtServer.ServerOptions { Port = 0, UsersFile = Path.Combine(Dir, "users.txt"), QuotesFile = Path.Combine(Dir, "quotes.txt"), Output = TextWriter.Null, LogFile = Path.Combine(Dir, "server.log") });
            Server.Start();
            // A right splitter distance kept from a taller window than the one restored at start.
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\ValdaTec\\DC\\").SetValue("FRMSCR", 5000);

            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (s, e) => Errors.Add(e.Exception);
            Main = Ui.Start(() => new frmClient());
            var login = Ui.WaitFor<frmEntrance>();
            LoginShownOverMain = Ui.Do(() => login.Visible && login.Modal);
            Ui.Do(() => login.tbPass.Text = "");
            Ui.Post(() => login.btLogin.PerformClick());
            var box = WaitForMessage();
            EmptyPasswordMessage = Ui.Do(() => TextOf(box));
            Ui.Do(() => box.Close());
            Ui.Do(() =>
            {
                login.tbServerIP.Text = "127.0.0.1";
                login.tbServerPort.Text = Server.Port.ToString();
                login.tbTrader.Text = "Demo";
                login.tbPass.Text = "demo";
            });
            Ui.Post(() => login.btLogin.PerformClick());
            Ui.Until(() => Ui.Do(() => Main.Visible && Main.Enabled));
            LocaterHiddenAtStart = Ui.Do(() => !Main.frmLocater.Visible && Main.frmLocater.TopLevel && Main.frmLocater.IsHandleCreated);
        }

        public bool Connected => Ui.Do(() => Main.btConnect.Text == "Disconnect");

        public void Connect([System.Runtime.CompilerServices.CallerFilePath] string file = "", [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
        {
            if (!Connected)
                Ui.Do(() => Main.btConnect.PerformClick());
            Ui.Until(() => Connected, 20, file, line);
        }

        public void Disconnect()
        {
            if (Connected)
                Ui.Do(() => Main.btConnect.PerformClick());
        }

        /// <summary>
        /// Writes one symbol's line of the stand-in's quotes file, as a tester edits it.
        /// </summary>
        public void SetQuote(string symbol, string line)
        {
            string ffn = Path.Combine(Dir, "quotes.txt");
            var lines = File.ReadAllLines(ffn).Where(l => !l.StartsWith(symbol + " ")).ToList();
            lines.Add(line);
            File.WriteAllLines(ffn, lines);
        }

        public Form WaitForMessage([System.Runtime.CompilerServices.CallerFilePath] string file = "", [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
        {
            return Ui.WaitFor<Form>(f => f.GetType().Name == "MessageBoxForm", 20, file, line);
        }

        /// <summary>
        /// A message box's text, which Mono keeps in a field of the box rather than in a control.
        /// </summary>
        public static string TextOf(Form box)
        {
            return string.Join("|", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
        }

        public void Dispose()
        {
            Server.Stop();
            Directory.Delete(Dir, true);
        }
    }
}
