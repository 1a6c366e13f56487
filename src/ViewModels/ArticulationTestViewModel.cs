/*
 * Runs an articulation test one item at a time. InitializeAsync picks the items: either every item
 * up to the child's age or every item of one sound position. Each answer is appended to _answers,
 * and the count of answers is the position in the test, so Current, TestIndex and
 * TestViewIsVisible all derive from it. Once every item is answered, the results commands pass the
 * position and the answers to either results page.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using SpeechPathology.Infrastructure.Navigation;
using SpeechPathology.Models;
using Xamarin.Forms;

namespace SpeechPathology.ViewModels
{
    /// <summary>
    /// A test of the items for the child's age (AgeInMonths) or of one SoundPosition, one item at a time.
    /// </summary>
    public class ArticulationTestViewModel : ViewModelBase
    {
        /// <summary>
        /// The parameter key, also used by the view models that pass the age.
        /// </summary>
        public const string AgeInMonths = nameof(AgeInMonths);

        readonly List<ArticulationTestAnswer> _answers = new List<ArticulationTestAnswer>();
        List<ArticulationTest> _tests;
        string _soundPosition;

        public ArticulationTestViewModel()
        {
            AnswerTestCommand = new Command<bool>(Answer);
            OpenSoundTestResultsCommand = new Command(async () => await NavigationService.NavigateToAsync<SoundTestResultsViewModel>(ResultParameters));
            OpenPositionTestResultsCommand = new Command(async () => await NavigationService.NavigateToAsync<PositionTestResultsViewModel>(ResultParameters));
            CancelTestResultsCommand = new Command(async () => await NavigationService.NavigateBackAsync());
        }

        /// <summary>
        /// The next unanswered item; the visibility check makes it null once all are answered,
        /// which keeps the index in range.
        /// </summary>
        ArticulationTest Current => TestViewIsVisible ? _tests[_answers.Count] : null;

        public string Text => Current?.Text;

        public string Image => Current?.Image;

        public string Letter => Current?.Sound;

        /// <summary>
        /// One-based, so the first item shows as 1 while there are no answers.
        /// </summary>
        public int TestIndex => _answers.Count + 1;

        public int TestCount => _tests.Count;

        /// <summary>
        /// False once every item is answered, which shows the choice of results.
        /// </summary>
        public bool TestViewIsVisible => _answers.Count < _tests.Count;

        public ICommand AnswerTestCommand { get; }

        public ICommand OpenSoundTestResultsCommand { get; }

        public ICommand OpenPositionTestResultsCommand { get; }

        public ICommand CancelTestResultsCommand { get; }

        /// <summary>
        /// _soundPosition is null for a test by age, and the position results page then shows All.
        /// </summary>
        NavigationParameters ResultParameters => new NavigationParameters
        {
            { nameof(ArticulationTest.SoundPosition), _soundPosition },
            { nameof(PositionTestResultsViewModel.ArticulationTestAnswers), _answers }
        };

        public override Task InitializeAsync(NavigationParameters parameters)
        {
            _soundPosition = GetParameter<string>(parameters, nameof(ArticulationTest.SoundPosition));
            var ageInMonths = GetParameter<int>(parameters, AgeInMonths);
            // With no position, an item counts when AgeY years and AgeM months are at or below the
            // child's age: 3y6m is 42, which is included for a child of 45 months. An empty list
            // makes TestViewIsVisible false at once.
            _tests = App.Database.GetContent<ArticulationTest>()
                .Where(t => _soundPosition == null ? t.AgeY * 12 + t.AgeM <= ageInMonths : t.SoundPosition == _soundPosition)
                .ToList();
            return base.InitializeAsync(parameters);
        }

        /// <summary>
        /// Records the answer to the shown item and shows the next.
        /// </summary>
        void Answer(bool isCorrect)
        {
            // Current and TestIndex are read before the Add, so the answer links to the item shown
            // and takes its number.
            _answers.Add(new ArticulationTestAnswer { ArticulationTest = Current, Number = TestIndex, IsCorrect = isCorrect });
            // An empty name signals that every property changed, so the view rereads the item, the
            // index and the visibility together.
            OnPropertyChanged(string.Empty);
        }
    }
}
