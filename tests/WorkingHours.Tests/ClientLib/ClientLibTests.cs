/*
 * Tests for the client library parts. They cover settings that are flushed, reloaded and
 * validated, and the offline queue file layout, naming and read-back. They also cover the order in
 * which the web service URL is chosen, validation rules loaded from an XML file, and change
 * tracking of form controls. The constructor calls TestDirs.NewTemp before each test, since xUnit
 * creates a new instance for every test. SetAppSetting changes the in-memory app settings so the
 * reference URL can be added and removed within one test.
 */
using jp.co.selsatro.WorkingHours.Client.ClientLib;
using jp.co.selsatro.WorkingHours.Client.ClientLib.Observer;
using jp.co.selsatro.WorkingHours.Client.ClientLib.Validator;
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WorkingHours.Tests.ClientLib
{
    public class ClientLibTests
    {
        public ClientLibTests()
        {
            TestDirs.NewTemp();
        }

        [Fact]
        public void ConfigIsWrittenReloadedAndValidated()
        {
            // ConfigCheck is called before Instance, and the same check reports true after the
            // settings have been flushed.
            Config.ConfigCheck();
            Config conf = Config.Instance();
            conf.TerminalName = "受付";
            conf.RetryTimes = 3;
            conf.ScreenSizeX = "1024";
            conf.Flush();
            conf.TerminalName = "changed";
            // Reload reads back the flushed values, so the unflushed "changed" name is lost.
            conf.Reload();

            Assert.True(Config.ConfigCheck());
            Assert.Equal("受付", conf.TerminalName);
            Assert.Equal(3, conf.RetryTimes);
            // Validate returns an empty string when every value is valid.
            Assert.Equal("", conf.Validate());

            conf.ScreenSizeX = "abc";
            conf.Punch00_focus = "25:00";
            string problems = conf.Validate();
            Assert.Contains("ScreenSizeX", problems);
            Assert.Contains("Punch00_focus", problems);
            // Validate names each bad setting, and the report ends with CRLF.
            Assert.EndsWith("\r\n", problems);
            // Reload discards the invalid values so they do not outlive the test.
            conf.Reload();
        }

        [Fact]
        public void QueueFileIsWrittenAndReadBack()
        {
            var queue = new QueueControl();
            // Leftover queue files are removed so that GetFirstQueue sees only the files this test
            // writes.
            foreach (string old in Directory.GetFiles(Config.QueueDir, "q*.txt"))
            {
                File.Delete(old);
            }
            var stampTime = new DateTime(2024, 4, 1, 9, 30, 15);

            queue.StackQueue("KEY", "0123", "1", "T01", "9999", "0000", "出勤", "遅延", "1", stampTime, true, "2");

            // The file name is q plus the stamp time as yyyyMMddHHmmss: 2024-04-01 09:30:15 gives
            // q20240401093015.txt.
            string file = Config.QueueDir + "q20240401093015.txt";
            string[] fields = File.ReadAllText(file).Trim().Split(',');
            // The stored order differs from the argument order. The fourth and fifth arguments
            // (T01, 9999) are swapped, and the carry-over flag True comes before the "1" argument.
            Assert.Equal(new[] { "KEY", "0123", "1", "9999", "T01", "0000", "出勤", "遅延", "True", "1", "2" }, fields.Skip(1));
            Assert.Equal(stampTime, Convert.ToDateTime(fields[0]));

            // GetFirstQueue fills the QueueControl it is given and returns null once no queue file
            // is left.
            QueueControl first = queue.GetFirstQueue(new QueueControl());
            Assert.NotNull(first);
            Assert.True(queue.DeleteFirstQueue(first));
            Assert.False(File.Exists(file));
            Assert.Null(queue.GetFirstQueue(new QueueControl()));

            // A second punch in the same second is kept, and a comment with commas reads back whole.
            queue.StackQueue("KEY", "0123", "1", "T01", "9999", "0000", "出勤", "遅延,電車", "1", stampTime, true, "2");
            queue.StackQueue("KEY", "0456", "1", "T01", "9999", "0000", "出勤", "", "1", stampTime, true, "2");
            // Two punches in the same second still produce two files, so neither overwrites the
            // other.
            Assert.Equal(2, Directory.GetFiles(Config.QueueDir, "q*.txt").Length);
            QueueControl withComma = queue.GetQueueData(file);
            // These members are not public, so they are read by name through Ui.Get.
            Assert.Equal(new[] { "遅延,電車", "1", "2" }, new[] { "Comment", "ModeType", "WorktimeNo" }.Select(name => Ui.Get<string>(withComma, name)));
            Assert.True(Ui.Get<bool>(withComma, "IsPrevCarryOver"));
        }

        [Fact]
        public void WebServiceUrlComesFromReferenceThenCustomThenDefault()
        {
            const string service = "WorkingHoursWebService/WorkingHoursWebService.asmx?wsdl";
            Helper.SetCustomServerUrl("");
            Assert.Equal("http://localhost/" + service, new WebServiceFactory().getWorkingHoursWebService().Url);

            Helper.SetCustomServerUrl("http://127.0.0.1:8089");
            // A custom base URL without a trailing slash still gets one before the service path.
            Assert.Equal("http://127.0.0.1:8089/" + service, new WebServiceFactory().getWorkingHoursWebService().Url);

            SetAppSetting("ReferenceURL", "http://reference.example/WorkingHours.asmx");
            try
            {
                // A ReferenceURL app setting is used exactly as given and takes precedence over
                // the custom URL.
                Assert.Equal("http://reference.example/WorkingHours.asmx", new WebServiceFactory().getWorkingHoursWebService().Url);
            }
            finally
            {
                // The finally block removes the setting and clears the custom URL, so the other
                // URL tests start from the default.
                SetAppSetting("ReferenceURL", null);
                Helper.SetCustomServerUrl("");
            }
        }

        [Fact]
        public void ValidatorAppliesRulesAndReportsEachResult()
        {
            string ruleFile = Path.Combine(TestDirs.NewTemp(), "rules.xml");
            File.WriteAllText(ruleFile,
                "<rules><messages><message type='required'>必須です</message></messages>" +
                "<form id='TestForm'><field id='key'><rule type='required'/>" +
                "<rule type='byteLength' min='0' max='4'><message>{1}バイト以内です</message></rule></field>" +
                "<field id='count'><rule type='range' from='0' to='10'><message>{0}～{1}です</message></rule></field></form></rules>");
            // The rules give key a required rule and a byte length of 0 to 4, and give count a
            // range of 0 to 10. In each message, {0} and {1} are filled from min/max or from/to,
            // so {1} becomes 4 and {0}～{1} becomes 0～10.
            Validator.Init(ruleFile);
            var provider = new ErrorProvider();
            var box = new TextBox { Name = "key" };
            var count = new TextBox { Name = "count" };
            var validator = new Validator("TestForm", provider);
            validator.Add(box);
            validator.Add(count);
            bool? reported = null;
            validator.ValidateFinihed += (control, p, hasError) => reported = hasError;

            box.Text = "abcde";
            // Validation runs as soon as Text changes, and ValidateFinihed reports whether an
            // error was found.
            Assert.True(reported);
            Assert.Equal("4バイト以内です", provider.GetError(box));

            box.Text = "";
            // An empty value fails the required rule and shows the shared message from the
            // messages section.
            Assert.Equal("必須です", provider.GetError(box));

            count.Text = "abc";
            // "abc" is not a number, so it fails the range rule.
            Assert.Equal("0～10です", provider.GetError(count));
            count.Text = "10";

            box.Text = "abcd";
            // Both fields are valid now ("abcd" is 4 bytes and 10 is within 0 to 10), so the last
            // report and HasError are both false.
            Assert.False(reported);
            Assert.False(validator.HasError());
            // A form id with no rules in the file is refused when the Validator is constructed.
            Assert.Throws<ValidationRuleException>(() => new Validator("Unknown", provider));
        }

        [Fact]
        public void ObserverReportsChangeFromValueWhenAdded()
        {
            var box = new TextBox { Text = "before" };
            var check = new CheckBox();
            var observer = new ControlObserver();
            observer.Add(box);
            observer.Add(check);
            int changes = 0;
            observer.ValueChanged += o => changes++;

            // IsValueChanged compares each control with the value it had when added, so "before"
            // and unchecked are the baselines.
            Assert.False(observer.IsValueChanged());
            check.Checked = true;
            Assert.True(observer.IsValueChanged());
            check.Checked = false;
            box.Text = "after";
            Assert.True(observer.IsValueChanged());
            box.Text = "before";
            // Putting every control back to its baseline makes IsValueChanged false again.
            Assert.False(observer.IsValueChanged());
            // ValueChanged fires on every edit, even one that restores a baseline: check on, check
            // off, "after" and "before" make 4.
            Assert.Equal(4, changes);
        }

        private static void SetAppSetting(string key, string value)
        {
            NameValueCollection settings = ConfigurationManager.AppSettings;
            // AppSettings is read-only, so the non-public IsReadOnly flag of
            // NameObjectCollectionBase is cleared. This lets the test change the in-memory
            // collection.
            PropertyInfo readOnly = typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic);
            readOnly.SetValue(settings, false);
            // A null value removes the key, which restores the state in which ReferenceURL is
            // absent.
            if (value == null)
            {
                settings.Remove(key);
            }
            else
            {
                settings[key] = value;
            }
        }
    }
}
