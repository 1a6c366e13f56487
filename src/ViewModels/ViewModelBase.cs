using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using SpeechPathology.Infrastructure.Navigation;

namespace SpeechPathology.ViewModels
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        bool _isBusy;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        protected static NavigationService NavigationService { get; } = new NavigationService();

        /// <summary>
        /// Runs before the view shows, with the parameters its opener handed on.
        /// </summary>
        public virtual Task InitializeAsync(NavigationParameters parameters)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The first value under key, or the type's default when there is none.
        /// </summary>
        protected static T GetParameter<T>(NavigationParameters parameters, string key)
        {
            return (T)(parameters.FirstOrDefault(p => p.Key == key).Value ?? default(T));
        }

        /// <summary>
        /// The full path of a file that ships with the app.
        /// </summary>
        protected static string AssetPath(string file)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets", file);
        }

        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
