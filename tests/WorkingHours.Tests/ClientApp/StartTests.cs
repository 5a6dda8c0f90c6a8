/*
 * Startup tests for the admin and client programs. Each test stages a configuration, runs a
 * program's Main inside Ui.OnOwnThread, and uses a Windows Forms timer to find the visible
 * AdminForm. The timer reads that screen's message and presses Exit so that Main returns. The
 * client's Main is not public, so it is fetched by reflection. Dialog messages are collected
 * through Dialogs, both when the admin screen cannot open and when a second start is attempted
 * while the first is still running.
 */
using jp.co.selsatro.WorkingHours.Client.ClientApp;
using jp.co.selsatro.WorkingHours.Client.ClientLib;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WorkingHours.Tests.ClientApp
{
    public class StartTests
    {
        private const string ASK_FOR_KEY = "先ず始めに[キー登録...]ボタンを押してインストールキーを設定してください。";

        /// <summary>
        /// Runs a program's Main; when its admin screen shows, reads the screen message, runs
        /// whileShown, and presses Exit.
        /// </summary>
        private static string StartAndExit(Action main, Action whileShown = null)
        {
            string message = null;
            Ui.OnOwnThread(() =>
            {
                // This is a Windows Forms timer, so it raises Tick only while this thread pumps
                // messages. That means polling happens only while main() runs its message loop,
                // checking for the admin screen every 200 ms.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    AdminForm admin = Application.OpenForms.OfType<AdminForm>().FirstOrDefault(f => f.Visible);
                    if (admin != null)
                    {
                        // The timer is stopped before anything else, so a later tick during
                        // whileShown or the Exit click cannot handle the same screen twice.
                        timer.Stop();
                        message = Ui.Get<Label>(admin, "labelScreenMessage").Text;
                        // whileShown runs inside the tick, so it runs while the admin screen is
                        // still open and the first program instance is still running.
                        whileShown?.Invoke();
                        Ui.Click(admin, "exitButton");
                    }
                };
                timer.Start();
                main();
                timer.Dispose();
            });
            // The result stays null if no visible AdminForm ever appeared before Main returned.
            return message;
        }

        [Fact]
        public void AdminProgramShowsAdminScreenAskingForKeyAndExits()
        {
            Stage.Fresh();
            Assert.Equal(ASK_FOR_KEY, StartAndExit(AdminForm.Main));
        }

        [Fact]
        public void ClientProgramWithoutKeyShowsAdminScreenAndExitEndsIt()
        {
            Stage.Fresh();
            // The client's Main is static and non-public, so it is fetched by reflection and
            // invoked with no target and no arguments.
            MethodInfo main = typeof(MainForm).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            Assert.Equal(ASK_FOR_KEY, StartAndExit(() => main.Invoke(null, null)));
            // Pressing Exit on the admin screen leaves Helper.ProgFlg at 1.
            Assert.Equal(1, Helper.ProgFlg);

            // An admin screen that fails to show ends the program after one message; a second
            // message would mean the screen is reopened.
            Stage.Registered();
            // Port 99999 is above 65535, the highest valid TCP port, so no server can be reached
            // through this URL.
            Helper.SetCustomServerUrl("http://127.0.0.1:99999/");
            var messages = new System.Collections.Generic.List<string>();
            Ui.OnOwnThread(() =>
            {
                using (var dialogs = new Dialogs())
                using (var guard = new Timer { Interval = 100 })
                {
                    // Once a second message appears, the guard forces ProgFlg to the value that
                    // Exit leaves. The extra message is still collected and makes the assertion
                    // below fail.
                    guard.Tick += (s, e) => { if (dialogs.Messages.Count > 1) Helper.ProgFlg = 1; };
                    guard.Start();
                    main.Invoke(null, null);
                    // The messages are copied out before the using block disposes dialogs.
                    messages.AddRange(dialogs.Messages);
                }
            });
            Assert.Equal(new[] { "設定用のディレクトリまたはファイルに問題があるため、処理を続行することができませんでした。" }, messages);
        }

        [Fact]
        public void SecondStartWhileRunningIsRefused()
        {
            Stage.Fresh();
            var messages = new System.Collections.Generic.List<string>();
            StartAndExit(AdminForm.Main, () =>
            {
                using (var dialogs = new Dialogs())
                {
                    // This nested Main call runs while the first instance's admin screen is shown,
                    // so it meets the running instance.
                    AdminForm.Main();
                    messages.AddRange(dialogs.Messages);
                }
            });
            Assert.Equal(new[] { "多重起動はできません。" }, messages);
        }
    }
}
