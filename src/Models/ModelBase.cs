/*
 * Shared base giving every model an auto-incremented SQLite primary key.
 */
using SQLite;

namespace SpeechPathology.Models
{
    public class ModelBase
    {
        [PrimaryKey, AutoIncrement]
        public long Id { get; set; }
    }
}
