/*
 * Checks the shared library's helpers: the client logger's CSV lines and log-file searches, the
 * XML path reader, date and time parsing, and zip packing. Each test that writes files first takes
 * a fresh folder from TestDirs.NewTemp, so no test sees another's files. The logger test builds
 * its own log4net repository around a file appender, writes through WorkingClientLogger, closes
 * the appender, then reads the file back one line per call, in call order.
 */
using jp.co.selsatro.WorkingHours.CommonLib.dto;
using jp.co.selsatro.WorkingHours.CommonLib.util.general;
using jp.co.selsatro.WorkingHours.CommonLib.util.workinghours;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace WorkingHours.Tests.CommonLib
{
    public class CommonLibTests
    {
        [Fact]
        public void ClientLoggerWritesCsvLineToLogFile()
        {
            string dir = TestDirs.NewTemp();
            // The "messages_" prefix and today's date make this a tablet log name, so
            // SearchICLogFile finds it in the last assertion.
            string file = Path.Combine(dir, "messages_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            var appender = new FileAppender { File = file, Layout = new PatternLayout("%level %message%newline"), AppendToFile = true };
            appender.ActivateOptions();
            // A repository with a new GUID name keeps this configuration out of the default
            // log4net repository.
            var repository = LogManager.CreateRepository(Guid.NewGuid().ToString());
            BasicConfigurator.Configure(repository, appender);
            ((log4net.Repository.Hierarchy.Hierarchy)repository).Root.Level = log4net.Core.Level.All;

            var logger = new WorkingClientLogger(LogManager.GetLogger(repository.Name, "test"));
            logger.WriteFuncEntry("MainForm", EnumMethodType.INIT, "Main", "arg\"1");
            logger.WriteError("MainForm", EnumMethodType.PRIVATE, "Main", "failure");
            logger.WriteExceptionInfo("MainForm", EnumMethodType.PRIVATE, "Main", "E0001", new InvalidOperationException("broken"));
            logger.WriteWebServiceException("MainForm", EnumMethodType.WEBSERVICE, "Ping", "http://server/ws", "E0002",
                new ExceptionLogInfoDto(new InvalidOperationException("down")));
            // Closing flushes the appender and releases the file before ReadAllLines opens it.
            appender.Close();

            string[] lines = File.ReadAllLines(file);
            Assert.StartsWith("TRACE ", lines[0]);
            // Every field is expected in double quotes, with the quote inside the argument
            // doubled, so arg"1 becomes "arg""1".
            Assert.Contains("\"MainForm\",\"INIT\",\"Main\",\"START\",\"arg\"\"1\"", lines[0]);
            Assert.StartsWith("ERROR ", lines[1]);
            Assert.Contains("\"failure\"", lines[1]);
            Assert.Contains("\"E0001\"", lines[2]);
            Assert.Contains("\"E0002\"", lines[3]);
            // The endpoint URL is expected as the last field of the web-service line.
            Assert.EndsWith("\"http://server/ws\"", lines[3]);
            Assert.Equal(new[] { file }, WorkingClientLogger.SearchICLogFile(dir));
        }

        [Fact]
        public void XmlReaderFindsNestedPattern()
        {
            var reader = new XmlSimpleReader();
            reader.LoadXmlString("<rules><form id='A'><field id='x'/><field id='y'/></form><form id='B'><field id='z'/></form></rules>");

            // The path is expected to match fields under both forms, in document order: x, y, then
            // z.
            List<string> ids = reader.ReadAbsoluteChildElement("form/field").Select(e => e.GetAttribute("id")).ToList();

            Assert.Equal(new[] { "x", "y", "z" }, ids);
            Assert.Empty(reader.ReadAbsoluteChildElement("form/missing"));

            // Loading again replaces the earlier document.
            reader.LoadXmlString("<a><b id='outer'><b id='inner'/></b></a>");
            // Only the root's direct b child is expected; the inner b, one level deeper, is not
            // returned.
            Assert.Equal(new[] { "outer" }, reader.ReadAbsoluteChildElement("b").Select(e => e.GetAttribute("id")));
        }

        [Fact]
        public void DateHolderPadsAndChecksDates()
        {
            // The one-digit month "2" is expected back padded as "02".
            var date = new DateHolder("2024", "2", "9");
            Assert.Equal("02", date.Month);
            Assert.Equal(new DateTime(2024, 2, 9), date.ToDateTime());

            // The constructor accepts 29 February 2023; that the date does not exist shows only
            // through IsDateExists.
            Assert.False(new DateHolder("2023", "2", "29").IsDateExists());
            Assert.Throws<ArgumentOutOfRangeException>(() => new DateHolder("20x4", "1", "1"));
            Assert.Throws<ArgumentOutOfRangeException>(() => new DateHolder("2024", "13", "1"));
            // "0930" is read as 9 hours 30 minutes; the trailing character in "0930x" makes the
            // parse throw.
            Assert.Equal(new TimeSpan(9, 30, 0), TimeUtil.HhmmToTimeSpan("0930"));
            Assert.Throws<ArgumentException>(() => TimeUtil.HhmmToTimeSpan("0930x"));
        }

        [Fact]
        public void CreateZipPacksFilesAndFailsOnMissingFile()
        {
            string dir = TestDirs.NewTemp();
            string log = Path.Combine(dir, "AdminMessage_20240101.log");
            File.WriteAllText(log, "line");
            string zip = Path.Combine(dir, "logs.zip");

            // The entry is expected under the bare file name, without its folder.
            Assert.True(FileUtil.CreateZip(log, zip));
            using (var archive = Ionic.Zip.ZipFile.Read(zip))
            {
                Assert.Equal(new[] { "AdminMessage_20240101.log" }, archive.EntryFileNames.ToArray());
            }
            // A missing source file is expected to make CreateZip return false rather than throw.
            Assert.False(FileUtil.CreateZip(Path.Combine(dir, "none.log"), Path.Combine(dir, "none.zip")));
        }

        [Fact]
        public void LogSearchSeparatesAdminAndTabletLogsAndChecksAge()
        {
            string dir = TestDirs.NewTemp();
            string today = DateTime.Now.ToString("yyyyMMdd");
            // Ten days back falls outside the 7-day limit tested at the end.
            string old = DateTime.Now.AddDays(-10).ToString("yyyyMMdd");
            foreach (string name in new[] { "AdminMessage_" + today, "AdminError_" + old, "messages_" + today, "error_" + today, "other_" + today })
            {
                File.WriteAllText(Path.Combine(dir, name + ".log"), "");
            }

            var admin = WorkingClientLogger.SearchICManageLogFile(dir).Select(Path.GetFileName).OrderBy(n => n);
            var tablet = WorkingClientLogger.SearchICLogFile(dir).Select(Path.GetFileName).OrderBy(n => n);

            // The admin search is expected to return the ten-day-old file too, so age is checked
            // only by IsEffectiveDayLogFile.
            Assert.Equal(new[] { "AdminError_" + old + ".log", "AdminMessage_" + today + ".log" }, admin);
            Assert.Equal(new[] { "error_" + today + ".log", "messages_" + today + ".log" }, tablet);
            Assert.True(WorkingClientLogger.IsEffectiveDayLogFile("AdminMessage_" + today + ".log", 7));
            Assert.False(WorkingClientLogger.IsEffectiveDayLogFile("AdminError_" + old + ".log", 7));
            // A name with neither prefix is expected to be rejected, even though it carries
            // today's date.
            Assert.False(WorkingClientLogger.IsEffectiveDayLogFile("other_" + today + ".log", 7));
        }
    }
}
