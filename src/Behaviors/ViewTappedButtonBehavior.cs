/*
 * Turns any view into a button. Attaching adds a tap recognizer whose command runs an optional
 * fade and then the bound Command. The behavior copies the view's binding context on attach and on
 * each change, so a binding on Command resolves against the view's data. Detaching removes the
 * recognizer and the handler and drops the view.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace SpeechPathology.Behaviors
{
    /// <summary>
    /// None skips the animation; Fade dims the view to 0.3 opacity and back, 100 ms each way.
    /// </summary>
    public enum AnimationType
    {
        None,
        Fade
    }

    /// <summary>
    /// Makes a view act as a button: a tap runs the animation that AnimationType names, then the Command.
    /// </summary>
    public class ViewTappedButtonBehavior : Behavior<View>
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ViewTappedButtonBehavior));

        public static readonly BindableProperty AnimationTypeProperty =
            BindableProperty.Create(nameof(AnimationType), typeof(AnimationType), typeof(ViewTappedButtonBehavior),
                AnimationType.None);

        /// <summary>
        /// The attached view, which OnTappedAsync animates and OnViewBindingContextChanged reads;
        /// null after detaching.
        /// </summary>
        View _view;
        TapGestureRecognizer _tapGestureRecognizer;

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public AnimationType AnimationType
        {
            get => (AnimationType)GetValue(AnimationTypeProperty);
            set => SetValue(AnimationTypeProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            _view = bindable;
            // The recognizer's own command has no CanExecute, so every tap starts OnTappedAsync,
            // and the bound Command's CanExecute is checked only after the animation.
            _tapGestureRecognizer = new TapGestureRecognizer { Command = new Command(async () => await OnTappedAsync()) };
            bindable.GestureRecognizers.Add(_tapGestureRecognizer);
            // Behaviors don't inherit the view's BindingContext, so Command's binding follows it here.
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnViewBindingContextChanged;
        }

        protected override void OnDetachingFrom(View bindable)
        {
            bindable.GestureRecognizers.Remove(_tapGestureRecognizer);
            bindable.BindingContextChanged -= OnViewBindingContextChanged;
            _view = null;
            base.OnDetachingFrom(bindable);
        }

        void OnViewBindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = _view.BindingContext;
        }

        async Task OnTappedAsync()
        {
            // The fade finishes, about 200 ms in all, before Command runs; with a null Command or
            // a CanExecute(null) of false the tap only animates.
            if (AnimationType == AnimationType.Fade)
            {
                await _view.FadeTo(0.3, 100);
                await _view.FadeTo(1, 100);
            }
            if (Command?.CanExecute(null) == true)
            {
                Command.Execute(null);
            }
        }
    }
}
