using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using SpeechPathology.Models;
using SQLite;

namespace SpeechPathology.Data
{
    /// <summary>
    /// The app's SQLite database in its local data folder, created and filled from Seed.txt when new.
    /// </summary>
    public class Database
    {
        const string LanguageSetting = "ContentLanguage";

        readonly SQLiteConnection _connection;

        public Database()
        {
            var dataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            var folder = Path.Combine(dataFolder, "SpeechPathology");
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, "SpeechPathology.db3");
            var isNew = !File.Exists(path);
            _connection = new SQLiteConnection(path);
            if (isNew)
            {
                _connection.RunInTransaction(CreateAndSeed);
            }
            LanguageCode = _connection.Table<Setting>().First(s => s.Name == LanguageSetting).Value;
        }

        /// <summary>
        /// The content language that every content query filters on.
        /// </summary>
        public string LanguageCode { get; }

        /// <summary>
        /// The rows of T's table in the content language.
        /// </summary>
        public List<T> GetContent<T>() where T : new()
        {
            var table = _connection.GetMapping<T>().TableName;
            return _connection.Query<T>($"SELECT * FROM \"{table}\" WHERE LanguageCode = ?", LanguageCode);
        }

        /// <summary>
        /// Seed.txt: a line "@Table|Column|..." names the table and columns of the rows that follow it,
        /// one row a line with its values separated by '|'; an empty value is null.
        /// </summary>
        void CreateAndSeed()
        {
            foreach (var type in new[] { typeof(Setting), typeof(AgeCalculation), typeof(ArticulationTest), typeof(Flashcard), typeof(Worksheet) })
            {
                _connection.CreateTable(type);
            }
            TableMapping mapping = null;
            TableMapping.Column[] columns = null;
            using (var reader = new StreamReader(typeof(Database).Assembly.GetManifestResourceStream("SpeechPathology.Data.Seed.txt")))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var fields = line.Split('|');
                    if (line.StartsWith("@"))
                    {
                        mapping = _connection.TableMappings.First(m => m.TableName == fields[0].Substring(1));
                        columns = fields.Skip(1).Select(mapping.FindColumnWithPropertyName).ToArray();
                    }
                    else if (line.Length > 0)
                    {
                        var row = Activator.CreateInstance(mapping.MappedType);
                        for (var i = 0; i < columns.Length; i++)
                        {
                            var value = fields[i] == "" ? null : Convert.ChangeType(fields[i], columns[i].ColumnType, CultureInfo.InvariantCulture);
                            columns[i].SetValue(row, value);
                        }
                        _connection.Insert(row);
                    }
                }
            }
        }
    }
}
