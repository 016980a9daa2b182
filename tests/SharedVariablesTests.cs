/*
 * Tests SharedVariables' message text and its day-based rotation of the exception log. Each test
 * builds a fresh SharedVariables and makes a new temporary directory the current directory, so the
 * "Exception log" folder is created inside it. The day counter is a persisted user setting that
 * StartTracers advances when no file exists for today. When the counter reaches
 * log_daysTodeleteFiles, StartTracers deletes the older files and sets the counter back to 1.
 */
using System;
using System.IO;
using Xunit;

namespace ClockSource.Tests
{
    public class SharedVariablesTests : IDisposable
    {
        readonly SharedVariables sharedVariables = new SharedVariables();
        readonly string previousDirectory = Environment.CurrentDirectory;
        readonly string workingDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string logFolder;
        readonly string todaysFile;

        public SharedVariablesTests()
        {
            Directory.CreateDirectory(workingDirectory);
            // The current directory is process-wide, and the log paths below are relative to it.
            Environment.CurrentDirectory = workingDirectory;
            logFolder = Path.Combine(workingDirectory, "Exception log");
            // File names use month-day-year without leading zeros.
            todaysFile = Path.Combine(logFolder, "Exception " + DateTime.Now.ToString("M-d-yyyy") + ".txt");
        }

        public void Dispose()
        {
            // The listener is closed first because it holds today's file open, which would make
            // the delete fail; ?. covers tests that never start it.
            sharedVariables.TraceListener?.Close();
            Environment.CurrentDirectory = previousDirectory;
            Directory.Delete(workingDirectory, true);
        }

        static int DayCounter
        {
            get { return Properties.Settings.Default.log_DayCounter; }
            set { Properties.Settings.Default.log_DayCounter = value; }
        }

        [Fact]
        public void SetBoardMessagesAppendsTheAdditionalTextToTheMessage()
        {
            sharedVariables.SetBoardMessages(BoardMessages.ErrorConnection, "127.0.0.1", true);

            Assert.Equal("Error Connection 127.0.0.1", sharedVariables.currentMessage);
            Assert.True(sharedVariables.isError);
        }

        [Fact]
        public void ExceptionLogWritesTheExceptionToTodaysFile()
        {
            sharedVariables.StartTracers();
            sharedVariables.exceptionLog(new InvalidOperationException("board did not answer"));

            // The file is opened with FileShare.ReadWrite because the listener still has it open
            // for writing.
            using (var reader = new StreamReader(new FileStream(todaysFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                Assert.Contains("System.InvalidOperationException: board did not answer", reader.ReadToEnd());
        }

        [Fact]
        public void AStartWithNoFileForTodayCountsADay()
        {
            Directory.CreateDirectory(logFolder);
            File.WriteAllText(Path.Combine(logFolder, "Exception 1-1-2000.txt"), "");
            // 2 becomes 3 because there is no file for today. With the default limit of 7 that is
            // not yet the last day, so the old file stays.
            DayCounter = 2;

            sharedVariables.StartTracers();

            Assert.Equal(3, DayCounter);
            Assert.True(File.Exists(Path.Combine(logFolder, "Exception 1-1-2000.txt")));
        }

        [Fact]
        public void TheLastDayDeletesTheOlderFilesAndRestartsTheCounter()
        {
            Directory.CreateDirectory(logFolder);
            File.WriteAllText(Path.Combine(logFolder, "Exception 1-1-2000.txt"), "");
            // With the default of 7 the counter starts at 6, so this start reaches the limit.
            DayCounter = Properties.Settings.Default.log_daysTodeleteFiles - 1;

            sharedVariables.StartTracers();

            Assert.Equal(1, DayCounter);
            Assert.False(File.Exists(Path.Combine(logFolder, "Exception 1-1-2000.txt")));
            Assert.True(File.Exists(todaysFile));
        }
    }
}
