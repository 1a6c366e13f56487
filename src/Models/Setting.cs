/*
 * SQLite name/value pair in Settings, with an index on Name.
 */
namespace SpeechPathology.Models
{
    [SQLite.Table("Settings")]
    public class Setting : ModelBase
    {
        [SQLite.Indexed]
        public string Name { get; set; }


        public string Value { get; set; }
    }
}
