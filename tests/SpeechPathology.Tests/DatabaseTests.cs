/*
 * Checks that starting the app creates its SQLite file under XDG_DATA_HOME and seeds the content
 * tables. A second start must keep the existing rows rather than seed again.
 */
using System;
using System.IO;
using Host;
using SpeechPathology.Models;
using SQLite;
using Xunit;

namespace SpeechPathology.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void StartCreatesAndSeedsDatabaseOnce()
        {
            // XDG_DATA_HOME is pointed at a new temp folder so the file must be created here. The
            // earlier value is put back at the end.
            var testsDataFolder = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            var dataFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataFolder);

            Program.Start();

            Assert.True(File.Exists(Path.Combine(dataFolder, "SpeechPathology", "SpeechPathology.db3")));
            Assert.Equal("EN", App.Database.LanguageCode);
            var counts = new[]
            {
                App.Database.GetContent<AgeCalculation>().Count,
                App.Database.GetContent<ArticulationTest>().Count,
                App.Database.GetContent<Flashcard>().Count,
                App.Database.GetContent<Worksheet>().Count
            };
            Assert.Equal(new[] { 5, 12, 12, 3 }, counts);
            using (var connection = new SQLiteConnection(Path.Combine(dataFolder, "SpeechPathology", "SpeechPathology.db3")))
            {
                connection.Execute("DELETE FROM Flashcards WHERE Text = ?", "ball");
            }

            Program.Start();

            // The count is 11, not 12: the second start found the file and left the deleted "ball"
            // row out.
            Assert.Equal(11, App.Database.GetContent<Flashcard>().Count);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", testsDataFolder);
        }
    }
}
