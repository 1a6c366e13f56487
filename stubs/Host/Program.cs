// Stand-in for the phone that hosts the app. No phone runs here and no renderer is rebuilt: this sets up
// the platform services that Xamarin.Forms asks for, prints alerts (and answers them), URIs the app
// opens and sounds it plays, starts the app as a phone's launcher would, and prints the screen it shows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using SpeechPathology;
using SpeechPathology.Infrastructure.Sound;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public static class Program
    {
        static readonly object AlertSubscriber = new object();

        /// <summary>
        /// Every line the host printed, in order.
        /// </summary>
        public static List<string> Printed { get; } = new List<string>();

        public static void Main()
        {
            Start();
            PrintScreen();
        }

        public static App Start()
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            DependencyService.Register<ISoundService, HostSoundService>();
            MessagingCenter.Unsubscribe<Page, AlertArguments>(AlertSubscriber, Page.AlertSignalName);
            MessagingCenter.Subscribe<Page, AlertArguments>(AlertSubscriber, Page.AlertSignalName, (page, alert) =>
            {
                Print($"Alert: {alert.Title} | {alert.Message} | [{alert.Accept ?? alert.Cancel}]");
                alert.SetResult(alert.Accept != null);
            });
            var app = new App();
            // As a phone's renderer does: a page sends its alerts only once the platform has shown it, and
            // a page pushed onto the navigation stack appears.
            typeof(VisualElement).GetProperty(nameof(VisualElement.IsPlatformEnabled))
                .SetValue(app.MainPage, true);
            ((NavigationPage)((FlyoutPage)app.MainPage).Detail).Pushed += (sender, e) => e.Page.SendAppearing();
            app.SendStart();
            return app;
        }

        /// <summary>
        /// The page in front: the top popup, else the flyout (master/detail) page's current detail page.
        /// </summary>
        public static Page CurrentPage
        {
            get
            {
                var popups = PopupNavigation.Instance.PopupStack;
                if (popups.Count > 0)
                {
                    return popups[popups.Count - 1];
                }
                var main = Application.Current.MainPage;
                return main is FlyoutPage flyout ? ((NavigationPage)flyout.Detail).CurrentPage : main;
            }
        }

        /// <summary>
        /// The visible elements below element, in order.
        /// </summary>
        public static IEnumerable<Element> Descendants(Element element)
        {
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                if (child is VisualElement visual && !visual.IsVisible)
                {
                    continue;
                }
                yield return child;
                foreach (var descendant in Descendants(child))
                {
                    yield return descendant;
                }
            }
        }

        public static void PrintScreen()
        {
            var page = CurrentPage;
            Print($"== {page.Title}");
            foreach (var element in Descendants(page))
            {
                if (element is Label label)
                {
                    Print(label.Text ?? string.Concat(label.FormattedText?.Spans.Select(s => s.Text) ?? new string[0]));
                }
                else if (element is Button button)
                {
                    Print($"[{button.Text}]");
                }
            }
        }

        public static void Print(string line)
        {
            Printed.Add(line);
            Console.WriteLine(line);
        }

        class PlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => false;

            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public string RuntimePlatform => "Host";

            public void BeginInvokeOnMainThread(Action action) => action();

            public Ticker CreateTicker() => new HostTicker();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input)
            {
                using (var md5 = MD5.Create())
                {
                    return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
                }
            }

            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 12;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Large: return 22;
                    default: return 14;
                }
            }

            public Color GetNamedColor(string name) => Color.Default;

            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
                => Task.FromResult<Stream>(File.OpenRead(uri.LocalPath));

            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

            public void OpenUriAction(Uri uri) => Print($"Open in browser: {uri}");

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Task.Run(async () =>
                {
                    do
                    {
                        await Task.Delay(interval);
                    }
                    while (callback());
                });
            }

            public void QuitApplication()
            {
            }

            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
                => new SizeRequest(new Size(Math.Min(widthConstraint, 100), Math.Min(heightConstraint, 40)));
        }

        /// <summary>
        /// Nothing draws frames here, so animations finish at once.
        /// </summary>
        class HostTicker : Ticker
        {
            public override bool SystemEnabled => false;

            protected override void EnableTimer()
            {
            }

            protected override void DisableTimer()
            {
            }
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        /// <summary>
        /// The platform's player: opens the file it is given and prints what it plays.
        /// </summary>
        class HostSoundService : ISoundService
        {
            public Task PlaySoundAsync(string filename)
            {
                using (var stream = File.OpenRead(filename))
                {
                    Print($"Playing {filename} ({stream.Length} bytes)");
                }
                return Task.CompletedTask;
            }
        }
    }
}
