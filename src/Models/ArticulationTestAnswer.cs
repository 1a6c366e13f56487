using System;
using System.Collections.Generic;
using System.Linq;

namespace SpeechPathology.Models
{
    /// <summary>
    /// One answer of an articulation test: its item, its number in the test and whether it was said right.
    /// </summary>
    public class ArticulationTestAnswer
    {
        public ArticulationTest ArticulationTest { get; set; }

        public int Number { get; set; }

        public bool IsCorrect { get; set; }

        /// <summary>
        /// The share of correct answers as a whole percentage, halves rounded up; 0 for no answers.
        /// </summary>
        public static int PercentCorrect(ICollection<ArticulationTestAnswer> answers)
        {
            return answers.Count == 0 ? 0 : (int)Math.Round(100.0 * answers.Count(a => a.IsCorrect) / answers.Count, MidpointRounding.AwayFromZero);
        }
    }
}
