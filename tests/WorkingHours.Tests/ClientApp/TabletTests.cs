using jp.co.selsatro.WorkingHours.Client.ClientApp;
using jp.co.selsatro.WorkingHours.Client.ClientLib;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace WorkingHours.Tests.ClientApp
{
    /// <summary>
    /// The tablet screen: stamping by card against the stand-in server, the offline queue and
    /// its resend, and the rules that stamping rests on.
    /// </summary>
    public class TabletTests
    {
        private static Label Message(SkinTablet tablet) => Ui.Get<Label>(tablet, "labelMessage");

        private static string[] QueueFiles() => Directory.GetFiles(Config.QueueDir, "q*.txt");

        private static SkinTablet Open()
        {
            SkinTablet tablet = Ui.Show(new SkinTablet(false));
            // Either condition ends the wait: labelNextSend is filled after a normal start, and a
            // red message appears after a failed start such as a missing key.
            Ui.WaitFor(() => Ui.Get<Label>(tablet, "labelNextSend").Text != "" || Message(tablet).ForeColor == Color.Red, "the tablet to start");
            return tablet;
        }

        private static void Exit(SkinTablet tablet)
        {
            Ui.Click(tablet, "buttonExit");
            Assert.Equal(1, Helper.ProgFlg);
            // The form counts as closed if it was disposed or merely hidden.
            Assert.True(tablet.IsDisposed || !tablet.Visible);
        }

        [Fact]
        public void CardStampsInAndOutAndUnknownCardIsRefused()
        {
            Config conf = Stage.WithTerminal();
            conf.WaitMillisecond = "500";
            // Flush writes the changed wait time so the tablet created next reads it.
            conf.Flush();
            string card = Stage.NewCardId();
            string name = Stage.NewPerson(card);
            SkinTablet tablet = Open();

            Ui.Click(tablet, "buttonIn");
            Stage.Touch(card);
            Ui.WaitFor(() => Message(tablet).Text.StartsWith(name + "さん") && Message(tablet).Text.EndsWith("出勤を記録しました。"), "the stamp in");
            // The test waits for buttonOut to be enabled again before switching mode, because
            // clicking it earlier could be ignored.
            Ui.WaitFor(() => Ui.Get<Button>(tablet, "buttonOut").Enabled, "the stamp to finish");
            Ui.Click(tablet, "buttonOut");
            Assert.Equal("退勤", Ui.Get<Label>(tablet, "labelMode").Text);
            Stage.Touch(card);
            Ui.WaitFor(() => Message(tablet).Text.StartsWith(name + "さん") && Message(tablet).Text.EndsWith("退勤を記録しました。"), "the stamp out");

            Stage.Touch(Stage.NewCardId());
            Ui.WaitFor(() => Message(tablet).Text == "登録されていないICカードです。", "the refusal");
            Assert.Equal(Color.Red, Message(tablet).ForeColor);
            // A refused card leaves nothing in the offline queue.
            Assert.Empty(QueueFiles());

            // A send that fails once is tried again after the retry interval.
            conf.RetryTimes = 1;
            conf.RetryIntervalMillisecond = 3000;
            Helper.SetCustomServerUrl("http://127.0.0.1:9/");
            Stage.Touch(card);
            Ui.WaitFor(() => Message(tablet).Text == "ただいま記録しています。", "the first try");
            // Waiting one second past the "recording" message gives the first try time to fail.
            // With the 3000 ms retry interval, the server URL is restored before the retry starts.
            DateTime failed = DateTime.Now.AddSeconds(1);
            Ui.WaitFor(() => DateTime.Now > failed, "the first try to fail");
            Helper.SetCustomServerUrl(Stage.ServerUrl);
            Ui.WaitFor(() => Message(tablet).Text.StartsWith(name + "さん"), "the retried stamp");
            // A stamp that succeeds on retry is not queued.
            Assert.Empty(QueueFiles());
            Exit(tablet);
        }

        [Fact]
        public void StampWhileServerIsDownIsQueuedAndBulkSendResendsIt()
        {
            Stage.WithTerminal();
            string card = Stage.NewCardId();
            Stage.NewPerson(card);
            Helper.SetCustomServerUrl("http://127.0.0.1:9/");
            SkinTablet tablet = Open();
            // The offline label is already visible at start because the server address is
            // unreachable.
            Assert.True(Ui.Get<Label>(tablet, "labelOffline").Visible);

            Stage.Touch(card);
            // An offline stamp becomes exactly one queue file.
            Ui.WaitFor(() => QueueFiles().Length == 1, "the queued stamp");
            Ui.WaitFor(() => Message(tablet).Text == "オフラインのため、打刻はこの端末に記録しています。", "the offline message");

            Helper.SetCustomServerUrl(Stage.ServerUrl);
            Ui.Click(tablet, "buttonSend");
            Ui.WaitFor(() => QueueFiles().Length == 0, "the queue to be sent");
            Ui.WaitFor(() => !Ui.Get<Label>(tablet, "labelOffline").Visible, "the tablet to be online");
            // The controller and its BulkSendThreadObj are private, so they are read by name.
            // Waiting for that thread to end keeps the bulk send from running past Exit.
            Thread bulkSend = Ui.Get<Thread>(Ui.Get<WorkingHoursController>(tablet, "controller"), "BulkSendThreadObj");
            Ui.WaitFor(() => !bulkSend.IsAlive, "the bulk send to end");
            Exit(tablet);
        }

        [Fact]
        public void SendCycleQueuesStampWithModeCommentWorktimeCarryOverAndTimerSendsIt()
        {
            Config conf = Stage.WithTerminal();
            // With Send_cycle set, the stamp is written to the queue first and sent later, which
            // lets the test read the queue file.
            conf.Send_cycle = 5;
            conf.WorkTime_Disp = "1";
            conf.Button_disp = "1";
            conf.Flush();
            string card = Stage.NewCardId();
            Stage.NewPerson(card);
            SkinTablet tablet = Open();

            Ui.Click(tablet, "buttonOther");
            Assert.Equal("外出", Ui.Get<Label>(tablet, "labelMode").Text);
            ComboBox comments = Ui.Get<ComboBox>(tablet, "comboComment");
            comments.SelectedItem = "直行";
            Ui.Get<ComboBox>(tablet, "comboWorktime").SelectedIndex = 1;
            Ui.Get<CheckBox>(tablet, "checkCarryOver").Checked = true;
            Stage.Touch(card);
            Ui.WaitFor(() => QueueFiles().Length == 1, "the queued stamp");
            string[] fields = File.ReadAllText(QueueFiles()[0]).Trim().Split(',');
            // By the queue layout in ClientLibTests, field 9 is the carry-over flag and field 10
            // is the mode type, which is 3 for 外出. Field 11 is the worktime number, where
            // SelectedIndex 1 gives "2". Field 2 is the card id.
            Assert.Equal(new[] { card, "1", "0003", "外出", "直行", "True", "3", "2" },
                new[] { fields[2], fields[3], fields[6], fields[7], fields[8], fields[9], fields[10], fields[11] });
            // The comment box is cleared once the stamp is taken.
            Ui.WaitFor(() => comments.Text == "", "the comment to be cleared");

            // The private timerSend_Tick is invoked directly, so the queue is sent without waiting
            // for the send cycle.
            typeof(SkinTablet).GetMethod("timerSend_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tablet, new object[] { null, EventArgs.Empty });
            Ui.WaitFor(() => QueueFiles().Length == 0, "the periodic send");
            Exit(tablet);
        }

        [Fact]
        public void InformationTextFromServerScrolls()
        {
            Stage.WithTerminal();
            SkinTablet tablet = Open();
            InformationHandler ticker = Ui.Get<InformationHandler>(tablet, "informationHandler");
            Ui.WaitFor(() => ticker.Information == "年末年始の勤務予定を確認してください。", "the information");
            Exit(tablet);
        }

        [Fact]
        public void FailedStartShowsMessageAndAdminStillWorks()
        {
            Stage.Fresh();
            SkinTablet tablet = Open();
            // Stage.Fresh registers no install key, so start-up fails with this message and
            // stamping stays disabled.
            Assert.Equal("インストールキーを登録してください。", Message(tablet).Text);
            Assert.False(Ui.Get<Button>(tablet, "buttonIn").Enabled);
            Ui.Click(tablet, "buttonAdmin");
            // The admin button still works after a failed start and sets ProgFlg to 2.
            Assert.Equal(2, Helper.ProgFlg);
        }

        [Fact]
        public void DefaultModeFollowsPunchTimesOfDay()
        {
            Config conf = Stage.Fresh();
            // The controller is built on a tablet that is never shown, so only its mode rule is
            // exercised.
            var controller = new WorkingHoursController(new SkinTablet(false));

            conf.Punch00_focus = "0:00";
            conf.Punch01_focus = "23:59";
            conf.Flush();
            controller.AutoSettingMode();
            // With in-time 0:00 and out-time 23:59, every minute gives REGIST_WORK_IN except 23:59
            // itself, when the out-time has been reached. At 12:00, for example, the mode is IN.
            Assert.Equal(DateTime.Now.ToString("HHmm") == "2359" ? EnumDisplayMode.REGIST_WORK_OUT : EnumDisplayMode.REGIST_WORK_IN, controller.CurrentMode);

            conf.Punch00_focus = "23:59";
            conf.Punch01_focus = "0:00";
            conf.Flush();
            controller.AutoSettingMode();
            // With the times swapped, the mode is REGIST_WORK_OUT all day except at 23:59, when it
            // becomes IN.
            Assert.Equal(DateTime.Now.ToString("HHmm") == "2359" ? EnumDisplayMode.REGIST_WORK_IN : EnumDisplayMode.REGIST_WORK_OUT, controller.CurrentMode);
        }

        [Fact]
        public void ServerErrorsAreReadAsScheduleErrorTypes()
        {
            // This is the SOAP 1.1 envelope namespace, which fault codes are qualified with.
            var envelope = new XmlQualifiedName("x", "http://schemas.xmlsoap.org/soap/envelope/");
            // The message carries the exception type prefix and a stack line. GetDisplayMessage is
            // expected to return only the text between them.
            var refused = new SoapException("System.Web.Services.Protocols.SoapException: 登録されていないICカードです。\n   at Server.Stamp()",
                new XmlQualifiedName("FAILURE", envelope.Namespace));
            Assert.Equal(EnumScheduleErrorType.FAILURE, Helper.GetScheduleErrorType(refused));
            Assert.Equal("登録されていないICカードです。", Helper.GetDisplayMessage(refused));
            Assert.Equal(EnumScheduleErrorType.REGISTERED_BUT_NOT_COMPLETED,
                Helper.GetScheduleErrorType(new SoapException("", new XmlQualifiedName("REGISTERED_BUT_NOT_COMPLETED", envelope.Namespace))));
            // The standard server fault code has no matching name, so it falls to OTHER.
            Assert.Equal(EnumScheduleErrorType.OTHER, Helper.GetScheduleErrorType(new SoapException("", SoapException.ServerFaultCode)));
        }
    }
}
