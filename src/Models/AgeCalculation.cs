/*
 * SQLite row pairing an age in years and months with language-skills and speech-sounds file names
 * per language code.
 */
namespace SpeechPathology.Models
{
    [SQLite.Table("AgeCalculations")]
    public class AgeCalculation : ModelBase
    {
        public int AgeInYears { get; set; }

        public int Months { get; set; }

        public string LanguageSkillsFile { get; set; }

        public string SpeechSoundsFile { get; set; }

        public string LanguageCode { get; set; }
    }
}
