/*
 * A XAML markup extension that looks Text up in the app's resource strings for
 * AppResources.Culture; the non-generic ProvideValue forwards to the typed one.
 */
using System;
using SpeechPathology.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SpeechPathology.Extensions
{
    /// <summary>
    /// {i18n:Translate X} gives the resource string X.
    /// </summary>
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension<string>
    {
        public string Text { get; set; }

        public string ProvideValue(IServiceProvider serviceProvider)
        {
            // ResourceManager.GetString gives null for a key missing from the resources.
            return AppResources.ResourceManager.GetString(Text, AppResources.Culture);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(serviceProvider);
        }
    }
}
