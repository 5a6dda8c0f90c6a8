/*
 * Drives the admin screen's real forms from end to end. Each test prepares its starting state
 * through Stage, opens AdminForm, and registers a handler for the dialog that a button will open.
 * It then clicks that button and checks what the handler recorded, the message texts captured by
 * Dialogs, and what ended up in the config, in Helper or on the server. Card reads go through the
 * reader that takes the card id from the file named by WH_CARD_FILE. Failure paths are reached by
 * pointing the client at a local port where no server is expected, or by clearing that variable.
 */
using jp.co.selsatro.WorkingHours.Client.ClientApp;
using jp.co.selsatro.WorkingHours.Client.ClientLib;
using jp.co.selsatro.WorkingHours.Client.ClientLib.WebService;
using log4net;
using log4net.Config;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WorkingHours.Tests.ClientApp
{
    /// <summary>
    /// The jobs of the admin screen, run through its real forms against the stand-in server and
    /// the card file.
    /// </summary>
    public class AdminJobTests
    {
        /// <summary>
        /// Several tests click more than once and then check the last line with EndsWith, so they
        /// expect the newest result to come last in this box.
        /// </summary>
        private static string LogText(AdminForm admin) => Ui.Get<RichTextBox>(admin, "logTextBox").Text;

        [Fact]
        public void InstallKeyRegistersAndTitleShowsClientName()
        {
            Stage.Fresh();
            AdminForm admin = Ui.Show(new AdminForm());
            // The handler runs while the key form is open, and the assertions after the click read
            // what it stored. Click therefore has to return only once the form has been dealt
            // with.
            bool enabled = false;
            using (var dialogs = new Dialogs())
            {
                Ui.WhenShown<RegistKeyForm>(form =>
                {
                    Ui.SetText(form, "txbInstallKey", Stage.InstallKey);
                    Ui.SetText(form, "txbPackageServerUrl", Stage.ServerUrl);
                    // The button is read only after both the key and the URL are filled in, so
                    // this checks that the two together enable it.
                    enabled = Ui.Get<Button>(form, "registButton").Enabled;
                    Ui.Click(form, "registButton");
                });
                Ui.Click(admin, "registKeyButton");
                Assert.True(enabled);
                Assert.Equal("インストールキーの登録は正常に完了しました。", dialogs.Last);
            }
            // Read back through Helper: the key and the URL must both be stored. The title must
            // end with the bracketed client name that the server gives for this key.
            Assert.Equal(Stage.InstallKey, Helper.GetInstallKey());
            Assert.Equal(Stage.ServerUrl, Helper.GetCustomServerUrl());
            Assert.EndsWith("[サンプル商事株式会社]", admin.Text);
            admin.Close();
        }

        [Fact]
        public void InstallKeyErrorsKeepTheKeyUnregistered()
        {
            Stage.Fresh();
            AdminForm admin = Ui.Show(new AdminForm());
            bool enabledWithoutKey = true;
            using (var dialogs = new Dialogs())
            {
                Ui.WhenShown<RegistKeyForm>(form =>
                {
                    Ui.SetText(form, "txbPackageServerUrl", Stage.ServerUrl);
                    // The key box is emptied first, to see the button disabled without a key. It
                    // is then given a key the server is expected not to know, so registration is
                    // refused.
                    Ui.SetText(form, "txbInstallKey", "");
                    enabledWithoutKey = Ui.Get<Button>(form, "registButton").Enabled;
                    Ui.SetText(form, "txbInstallKey", "99999999");
                    Ui.Click(form, "registButton");
                });
                Ui.Click(admin, "registKeyButton");
                Assert.False(enabledWithoutKey);
                Assert.StartsWith("指定のインストールキーは利用できません。", dialogs.Last);
            }
            // A refused key leaves no key stored.
            Assert.Equal("", Helper.GetInstallKey());
            admin.Close();
        }

        [Fact]
        public void UnregisteringAsksThenClearsKeyAndTerminal()
        {
            Config conf = Stage.WithTerminal();
            AdminForm admin = Ui.Show(new AdminForm());
            // The confirmation is answered No, so the key has to stay registered.
            using (var dialogs = new Dialogs("No"))
            {
                Ui.WhenShown<RegistKeyForm>(form => Ui.Click(form, "unregistButton"));
                Ui.Click(admin, "registKeyButton");
                Assert.Equal("インストールキーを解除すると、端末情報は初期化されます。よろしいですか？", dialogs.Last);
            }
            Assert.Equal(Stage.InstallKey, Helper.GetInstallKey());

            // Answered Yes: the key is cleared, the admin screen asks for a key again, and the
            // terminal id and name are emptied in the config.
            using (new Dialogs("Yes"))
            {
                Ui.WhenShown<RegistKeyForm>(form => Ui.Click(form, "unregistButton"));
                Ui.Click(admin, "registKeyButton");
            }
            Assert.Equal("", Helper.GetInstallKey());
            Assert.Equal("先ず始めに[キー登録...]ボタンを押してインストールキーを設定してください。", Ui.Get<Label>(admin, "labelScreenMessage").Text);
            // conf was taken before the dialog ran, so it is reloaded before its terminal fields
            // are compared.
            conf.Reload();
            Assert.Equal("", conf.TerminalId);
            Assert.Equal("", conf.TerminalName);
            admin.Close();
        }

        [Fact]
        public void TerminalRegistersWithOfficeAndEnablesAdminButtons()
        {
            Config conf = Stage.Registered();
            AdminForm admin = Ui.Show(new AdminForm());
            // The settings button starts disabled here. Once a terminal is registered, it is
            // checked again on a newly opened admin screen.
            Assert.False(Ui.Get<Button>(admin, "configButton").Enabled);
            string[] offices = null;
            using (var dialogs = new Dialogs())
            {
                Ui.WhenShown<RegistTerminalAndOfficeForm>(form =>
                {
                    ComboBox office = Ui.Get<ComboBox>(form, "comboOffice");
                    // The office names are captured before one is chosen, so that their order is
                    // checked. Index 1 is the second office, which the test expects to be saved as
                    // OF02.
                    offices = office.Items.Cast<string>().ToArray();
                    Ui.SetText(form, "textboxTerminalName", "Entrance");
                    office.SelectedIndex = 1;
                    Ui.Click(form, "registButton");
                });
                Ui.Click(admin, "terminalButton");
                Assert.Equal(new[] { "本社", "大阪支店" }, offices);
                Assert.Equal("端末の登録は正常に完了しました。", dialogs.Last);
            }
            conf.Reload();
            Assert.Equal("Entrance", conf.TerminalName);
            Assert.Equal("OF02", conf.OfficeId);
            // The new terminal is checked three ways: in the config, in the server's record found
            // by the terminal id the config now holds, and in the admin form's name box.
            Assert.Equal("Entrance", Stage.Service.GetTerminal(Stage.InstallKey, conf.TerminalId).TerminalName);
            Assert.Equal("Entrance", Ui.Get<TextBox>(admin, "terminalNameTextBox").Text);
            admin.Close();

            // The admin screen is opened again with the terminal saved, and the settings button
            // must now be enabled.
            admin = Ui.Show(new AdminForm());
            Assert.True(Ui.Get<Button>(admin, "configButton").Enabled);
            admin.Close();
        }

        [Fact]
        public void StaffCardRegistersNewPersonAndRefusesTakenLogin()
        {
            Stage.WithTerminal();
            AdminForm admin = Ui.Show(new AdminForm());
            string card = Stage.NewCardId();
            string otherCard = Stage.NewCardId();
            // A random login, so that it cannot clash with a login already registered on the same
            // server.
            string login = "n" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string section = null;
            using (var dialogs = new Dialogs())
            {
                Ui.WhenShown<RegistICForm>(form =>
                {
                    // Read before any input, so this is the section the form selects on its own.
                    section = Ui.Get<ComboBox>(form, "comboBox_Section").Text;
                    Stage.Touch(card);
                    // The touched id shows up in the box only after the form reads the reader, so
                    // the test waits for it instead of asserting at once.
                    Ui.WaitFor(() => Ui.Get<TextBox>(form, "textBox_ICID").Text == card, "the touched card");
                    Ui.SetText(form, "textBox_UserName", "New Person");
                    Ui.SetText(form, "textBox_LoginName", login);
                    Ui.SetText(form, "textBox_LoginPassword", "secret");
                    Ui.Click(form, "button_Regist");

                    // A second card while the first person's login is still in the form. That
                    // login is already taken, so this registration is refused, the second captured
                    // message is the refusal, and the card stays unregistered.
                    Stage.Touch(otherCard);
                    Ui.WaitFor(() => Ui.Get<TextBox>(form, "textBox_ICID").Text == otherCard, "the second card");
                    Ui.Click(form, "button_Regist");
                    Ui.Click(form, "button_Cancel");
                });
                Ui.Click(admin, "registICButton");
                Assert.Equal("総務部", section);
                Assert.Equal("IC登録が完了しました", dialogs.Messages[0]);
                Assert.StartsWith("指定されたユーザーIDは既に使用されています。", dialogs.Messages[1]);
            }
            // Checked straight on the server: the first card belongs to the new person, and the
            // refused card belongs to nobody.
            UserMst person = Stage.Service.SearchPersonFromIcId(Stage.InstallKey, card, "1");
            Assert.Equal("New Person", person.UserName);
            Assert.Equal("OF01", person.OfficeId);
            Assert.Null(Stage.Service.SearchPersonFromIcId(Stage.InstallKey, otherCard, "1"));
            admin.Close();
        }

        [Fact]
        public void StaffCardMovesFoundPersonToTouchedCard()
        {
            Stage.WithTerminal();
            string oldCard = Stage.NewCardId();
            // The test expects the returned name to be "Person " followed by the login, and the
            // password to be "pw". For example, the name "Person abc" gives the login "abc".
            string name = Stage.NewPerson(oldCard);
            string newCard = Stage.NewCardId();
            string found = null;
            bool enabledWithoutUser = true;
            AdminForm admin = Ui.Show(new AdminForm());
            Dialogs dialogs = null;
            try
            {
                Ui.WhenShown<RegistICForm>(form =>
                {
                    // The card-update steps below use the controls of this second tab, the ones
                    // with 2 in their names.
                    Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
                    Ui.Get<CheckBox>(form, "checkBox1").CheckState = CheckState.Checked;
                    // The login fields typed while an unknown card is read do not enable the update.
                    Stage.Touch(Stage.NewCardId());
                    // Waits until the unknown-card message box is on screen; the login fields are
                    // filled while it is still open.
                    Ui.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm" && f.Visible), "the unknown card message");
                    Ui.SetText(form, "textBox_LoginName2", name.Substring("Person ".Length));
                    Ui.SetText(form, "textBox_LoginPassword2", "pw");
                    // Dialogs is created only now, with the box already showing, and the test
                    // waits until that one message is captured. It is disposed in the finally
                    // block, because the handler may never get this far.
                    dialogs = new Dialogs();
                    Ui.WaitFor(() => dialogs.Messages.Count == 1, "the message to be answered");
                    enabledWithoutUser = Ui.Get<Button>(form, "button2_Regist").Enabled;
                    // Searching by login must put the name that NewPerson returned into the label.
                    Ui.Click(form, "button_Search2");
                    found = Ui.Get<Label>(form, "label_userName").Text;
                    Stage.Touch(newCard);
                    Ui.WaitFor(() => Ui.Get<TextBox>(form, "textBox2_ICID").Text == newCard, "the new card");
                    // Registering moves the found person to the newly touched card. The captured
                    // messages must be exactly the unknown-card notice and then the update notice.
                    Ui.Click(form, "button2_Regist");
                });
                Ui.Click(admin, "registICButton");
                Assert.False(enabledWithoutUser);
                Assert.Equal(name, found);
                Assert.Equal(new[] { "かざしたカードに対応する情報は登録されていません。", "登録IC情報の更新が完了しました。" }, dialogs.Messages);
            }
            finally
            {
                dialogs?.Dispose();
            }
            // The person is now found by the new card, and the old card belongs to nobody.
            Assert.Equal(name, Stage.Service.SearchPersonFromIcId(Stage.InstallKey, newCard, "1").UserName);
            Assert.Null(Stage.Service.SearchPersonFromIcId(Stage.InstallKey, oldCard, "1"));
            admin.Close();
        }

        [Fact]
        public void SettingsShowSavePreviewAndRefuseNonNumber()
        {
            Config conf = Stage.WithTerminal();
            // The wait time is saved as 1500 before the admin screen opens, so the settings form
            // must show 1500, with saving disabled while nothing has changed.
            conf.WaitMillisecond = "1500";
            conf.Flush();
            AdminForm admin = Ui.Show(new AdminForm());
            string shown = null, error = null;
            bool enabledUnchanged = true, enabledWithError = true, enabledChanged = false;
            using (var dialogs = new Dialogs())
            {
                Ui.WhenShown<ConfigForm>(form =>
                {
                    TextBox wait = Ui.Get<TextBox>(form, "waitMillisecondTextBox");
                    Button save = Ui.Get<Button>(form, "setValueButton");
                    shown = wait.Text;
                    enabledUnchanged = save.Enabled;
                    // A non-number sets the ErrorProvider text on the box and disables saving.
                    wait.Text = "abc";
                    error = Ui.Get<ErrorProvider>(form, "ErrorProvider").GetError(wait);
                    enabledWithError = save.Enabled;
                    // Clicked while the error is showing. The preview's message is the only one
                    // captured during the whole dialog, so saving adds none.
                    Ui.Click(form, "titlePreviewButton");
                    // A valid wait time and the Mifare reader choice together enable saving again,
                    // and after saving both must be read back from the config.
                    wait.Text = "3000";
                    Ui.Get<RadioButton>(form, "cardDeviceMifareRadioButton").Checked = true;
                    enabledChanged = save.Enabled;
                    Ui.Click(form, "setValueButton");
                });
                Ui.Click(admin, "configButton");
                Assert.Equal(new[] { "preview" }, dialogs.Messages);
            }
            Assert.Equal("1500", shown);
            Assert.False(enabledUnchanged);
            Assert.Equal("数値を入力してください。", error);
            Assert.False(enabledWithError);
            Assert.True(enabledChanged);
            conf.Reload();
            Assert.Equal("3000", conf.WaitMillisecond);
            Assert.Equal(Config.DEVICE_MIFARE, conf.KindOfReadDevice);
            admin.Close();
        }

        [Fact]
        public void SettingsCheckReportsProblemsAndProxyPing()
        {
            Config conf = Stage.WithTerminal();
            AdminForm admin = Ui.Show(new AdminForm());
            Ui.Click(admin, "confirmButton");
            // With the prepared settings, the check's last line says there is no problem.
            Assert.EndsWith("設定は問題ありません\n", LogText(admin));

            // A non-number screen width, a proxy at a local port, and a server URL on the same
            // port. The check must report the width and must fail to reach the server through the
            // proxy.
            conf.ScreenSizeX = "wide";
            conf.ProxyUse = true;
            conf.ProxyAddress = "127.0.0.1";
            conf.ProxyPort = "9";
            conf.Flush();
            Helper.SetCustomServerUrl("http://127.0.0.1:9/");
            Ui.Click(admin, "confirmButton");
            Assert.Contains("ScreenSizeXには数値を設定してください：[wide]", LogText(admin));
            Assert.Contains("プロキシの設定に問題があるためサーバーに接続できません", LogText(admin));
            admin.Close();
        }

        [Fact]
        public void ConnectionTestsReportServerAndReader()
        {
            Stage.WithTerminal();
            AdminForm admin = Ui.Show(new AdminForm());
            Ui.Click(admin, "testWsButton");
            // Both connection tests pass with the prepared server URL and with the card-file
            // variable set.
            Assert.EndsWith("勤怠サーバーとのWebサービス接続は正常です。\n", LogText(admin));
            Ui.Click(admin, "testReaderButton");
            Assert.EndsWith("カードリーダとの接続は正常です。\n", LogText(admin));

            // A server URL on a port with no server expected, and no WH_CARD_FILE. The reader's
            // constructor throws FelicaException when that variable is empty, so both tests must
            // now report failure.
            Helper.SetCustomServerUrl("http://127.0.0.1:9/");
            Environment.SetEnvironmentVariable("WH_CARD_FILE", null);
            Ui.Click(admin, "testWsButton");
            Assert.EndsWith("勤怠サーバーとのWebサービス接続ができません。\n", LogText(admin));
            Ui.Click(admin, "testReaderButton");
            Assert.EndsWith("カードリーダとの接続ができません。\n", LogText(admin));
            admin.Close();
        }

        [Fact]
        public void LogSaveZipsLastWeeksAdminAndTabletLogs()
        {
            Stage.WithTerminal();
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Zip files already in the home folder are listed first, so that the ones this save
            // adds can be told apart and deleted at the end.
            string[] before = Directory.GetFiles(home, "*.zip");
            GlobalContext.Properties["RootDir"] = Config.RootDir;
            // The app's own log4net config is loaded, with RootDir set first. The error logged
            // below then goes through the app's appenders, whose files the tablet zip must hold.
            XmlConfigurator.Configure(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorkingHoursClient.exe.config")));
            string logDir = Path.Combine(Config.RootDir, "Log");
            // Today's admin log must be zipped, and an admin log dated eight days back must be
            // left out. notes.log does not follow the loggers' naming and must still exist
            // afterwards.
            File.WriteAllText(Path.Combine(logDir, "AdminMessage_" + DateTime.Now.ToString("yyyyMMdd") + ".log"), "admin");
            File.WriteAllText(Path.Combine(logDir, "AdminError_" + DateTime.Now.AddDays(-8).ToString("yyyyMMdd") + ".log"), "old");
            string otherLog = Path.Combine(logDir, "notes.log");
            File.WriteAllText(otherLog, "not the logger's");
            LogManager.GetLogger("test").Error("a tablet error");
            try
            {
                AdminForm admin = Ui.Show(new AdminForm());
                using (var dialogs = new Dialogs())
                {
                    Ui.Click(admin, "logDownButton");
                    Assert.EndsWith("上記ファイルを保存しました。", dialogs.Last);
                }
                admin.Close();
            }
            finally
            {
                // Resets log4net so that the appenders set up here do not stay active after this
                // test.
                LogManager.ResetConfiguration();
            }
            // Single fails unless this save added exactly one zip of each kind.
            string adminZip = Directory.GetFiles(home, "IC勤怠管理ログ-*.zip").Except(before).Single();
            string tabletZip = Directory.GetFiles(home, "IC勤怠ログ-*.zip").Except(before).Single();
            using (var zip = Ionic.Zip.ZipFile.Read(adminZip))
            {
                Assert.Contains("AdminMessage_" + DateTime.Now.ToString("yyyyMMdd") + ".log", zip.EntryFileNames);
                Assert.DoesNotContain("AdminError_" + DateTime.Now.AddDays(-8).ToString("yyyyMMdd") + ".log", zip.EntryFileNames);
            }
            using (var zip = Ionic.Zip.ZipFile.Read(tabletZip))
            {
                // Each entry name is cut after its first underscore, so "error_x.log" gives
                // "error_". Sorted, the prefixes must be exactly error_ and messages_, which
                // allows exactly two entries.
                Assert.Equal(new[] { "error_", "messages_" }, zip.EntryFileNames.Select(n => n.Substring(0, n.IndexOf('_') + 1)).OrderBy(n => n));
            }
            Assert.True(File.Exists(otherLog));
            File.Delete(adminZip);
            File.Delete(tabletZip);
        }
    }
}
