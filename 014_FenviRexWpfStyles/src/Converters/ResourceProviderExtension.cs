/*
 * A XAML markup extension that, when parsed, returns the object stored under ResourceKey in the
 * library's shared style dictionary.
 */
using System;
using System.Windows.Markup;
namespace FenviRex.Wpf.Styles.Converters
{
    public class ResourceProviderExtension : MarkupExtension
    {
        public string ResourceKey { get; set; }

        public ResourceProviderExtension() { }
        public ResourceProviderExtension(string resourceKey) { ResourceKey = resourceKey; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // An empty key is rejected like null, before the dictionary is loaded.
            if (string.IsNullOrEmpty(ResourceKey))
            {
                throw new ArgumentNullException(nameof(ResourceKey));
            }

            return WpfStylesResources.GetResource(ResourceKey);
        }
    }
}
