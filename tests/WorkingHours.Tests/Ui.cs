using jp.co.selsatro.WorkingHours.Client.ClientLib;
using jp.co.selsatro.WorkingHours.Client.ClientLib.Validator;
using jp.co.selsatro.WorkingHours.Client.ClientLib.WebService;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace WorkingHours.Tests
{
    /// <summary>
    /// Drives the real forms: reads their controls, clicks their buttons, pumps their messages.
    /// </summary>
    internal static class Ui
    {
        public static T Get<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        public static void SetText(object form, string control, string text)
        {
            Get<Control>(form, control).Text = text;
        }

        /// <summary>Processes the form messages until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, string what, int timeoutMilliseconds = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMilliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("waited for " + what);
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs a program's start on a thread of its own, as the program has, so that the quit
        /// message that its end posts stays with that thread.
        /// </summary>
        public static void OnOwnThread(Action action)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
            {
                throw new Exception("failed on the program thread", failure);
            }
        }

        /// <summary>
        /// Once a form of type T is shown (a dialog that a button opens), drives it; a dialog
        /// still open afterwards is closed, as the user would close it.
        /// </summary>
        public static void WhenShown<T>(Action<T> drive) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    drive(form);
                    if (!form.IsDisposed && form.Visible)
                    {
                        form.Close();
                    }
                }
            };
            timer.Start();
        }

        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            WaitFor(() => form.IsHandleCreated, "the form");
            Application.DoEvents();
            return form;
        }
    }

    /// <summary>
    /// Answers the dialogs that a handler opens, as the user would: message boxes (the text is
    /// kept, the named button pressed), the folder dialog ("Personal", the home folder) and the
    /// preview form (closed).
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        private readonly string[] buttons;

        public List<string> Messages { get; } = new List<string>();

        public Dialogs(params string[] buttons)
        {
            this.buttons = buttons.Concat(new[] { "OK", "Yes" }).ToArray();
            timer.Tick += Answer;
            timer.Start();
        }

        public string Last => Messages.LastOrDefault();

        private void Answer(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                {
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    List<Button> choices = form.Controls.OfType<Button>().ToList();
                    buttons.Select(text => choices.FirstOrDefault(b => b.Text == text)).First(b => b != null).PerformClick();
                }
                else if (form.GetType().Name == "DialogForm" && All(form).OfType<TreeView>().Any())
                {
                    TreeView tree = All(form).OfType<TreeView>().First();
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Personal");
                    All(form).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                }
                else if (form.GetType().Name == "PreviewForm" && form.Visible)
                {
                    Messages.Add("preview");
                    form.Close();
                }
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }

    /// <summary>
    /// The programs' settings, install key and server as each job test starts from them.
    /// </summary>
    internal static class Stage
    {
        public const string InstallKey = "12345678";

        public static readonly string CardFile = Path.Combine(TestDirs.NewTemp(), "card.txt");

        /// <summary>The stand-in attendance server (stubs/WorkingHoursServer) that .ci/run starts.</summary>
        public static string ServerUrl
        {
            get
            {
                string url = Environment.GetEnvironmentVariable("WH_SERVER_URL");
                if (string.IsNullOrEmpty(url))
                {
                    throw new InvalidOperationException("WH_SERVER_URL must name the running stand-in server (stubs/WorkingHoursServer)");
                }
                return url;
            }
        }

        /// <summary>A fresh start: default settings, no key, an empty queue, a reader attached.</summary>
        public static Config Fresh()
        {
            Environment.SetEnvironmentVariable("WH_CARD_FILE", CardFile);
            File.Delete(CardFile);
            Helper.SetInstallKey("");
            Helper.SetCustomServerUrl("");
            Helper.ProgFlg = 0;
            File.Delete(Path.Combine(Config.RootDir, "WorkingHoursConfig.xml"));
            Config.Instance().Reload();
            Config.ConfigCheck();
            Directory.CreateDirectory(Config.QueueDir);
            foreach (string file in Directory.GetFiles(Config.QueueDir))
            {
                File.Delete(file);
            }
            Validator.Init("validation-rule-admin.xml");
            return Config.Instance();
        }

        /// <summary>The key registered against the stand-in server.</summary>
        public static Config Registered()
        {
            Config conf = Fresh();
            Helper.SetCustomServerUrl(ServerUrl);
            Helper.SetInstallKey(InstallKey);
            return conf;
        }

        /// <summary>The key and a terminal of office OF01 registered.</summary>
        public static Config WithTerminal()
        {
            Config conf = Registered();
            conf.TerminalId = Service.RegistTerminal(InstallKey, "OF01", "", "0", "Test terminal");
            conf.TerminalName = "Test terminal";
            conf.OfficeId = "OF01";
            conf.Flush();
            return conf;
        }

        public static WorkingHoursWebService Service => new WebServiceFactory(ServerUrl).getWorkingHoursWebService();

        public static string NewCardId() => Guid.NewGuid().ToString("N").Substring(0, 16).ToUpperInvariant();

        /// <summary>A person with the card (FeliCa), registered on the server.</summary>
        public static string NewPerson(string cardId)
        {
            string login = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Service.RegistPerson_V80(InstallKey, cardId, "1", "Person " + login, "", "", login, "pw", "OF01", "1", "11", "1",
                new[] { "1", "1", "1", "1", "1", "0", "0" }, false, "2020", "04", "01", "0");
            return "Person " + login;
        }

        public static void Touch(string cardId)
        {
            File.WriteAllText(CardFile, cardId);
        }
    }
}
