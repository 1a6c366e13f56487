/*
 * Turns the articulation test answers handed on through navigation into one score per sound.
 * Answers are grouped by their test's sound, in the order each sound first appears, and
 * ArticulationTestAnswer.PercentCorrect scores each group. The list is built once in
 * InitializeAsync, before the view shows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SpeechPathology.Infrastructure.Navigation;
using SpeechPathology.Models;

namespace SpeechPathology.ViewModels
{
    /// <summary>
    /// For each sound tested, the share of its answers that were correct.
    /// </summary>
    public class SoundTestResultsViewModel : ViewModelBase
    {
        public List<SoundResult> SoundResults { get; private set; }

        public override Task InitializeAsync(NavigationParameters parameters)
        {
            // The answers must come under the key PositionTestResultsViewModel uses. For example,
            // p answered correct, incorrect, correct scores 2 of 3, giving 67.
            SoundResults = GetParameter<List<ArticulationTestAnswer>>(parameters, nameof(PositionTestResultsViewModel.ArticulationTestAnswers))
                .GroupBy(a => a.ArticulationTest.Sound)
                .Select(g => new SoundResult { Sound = g.Key, Score = ArticulationTestAnswer.PercentCorrect(g.ToList()) })
                .ToList();
            return base.InitializeAsync(parameters);
        }

        public class SoundResult
        {
            public string Sound { get; set; }

            public int Score { get; set; }
        }
    }
}
