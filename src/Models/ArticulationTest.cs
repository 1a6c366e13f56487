/*
 * SQLite row in ArticulationTests holding a sound's text, position and image, tagged with a
 * language code and AgeY/AgeM.
 */
using SQLite;

namespace SpeechPathology.Models
{
    [Table("ArticulationTests")]
    public class ArticulationTest : ModelBase
    {
        public string Sound { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// Indexed, like LanguageCode, AgeY and AgeM, so filtered queries avoid full scans.
        /// </summary>
        [Indexed]
        public string SoundPosition { get; set; }
        
        public string Image { get; set; }

        [Indexed]
        public string LanguageCode { get; set; }

        [Indexed]
        public int AgeY { get; set; }

        [Indexed]
        public int AgeM { get; set; }

    }
}
