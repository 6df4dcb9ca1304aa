/*
 * Lazily builds one process-wide ResourceDictionary that merges the library's theme XAML and
 * serves lookups from it; Resources and GetResource both call Init first, so whichever is used
 * first triggers the load.
 */
using System;
using System.Windows;

namespace FenviRex.Wpf.Styles
{
    public class WpfStylesResources : ResourceDictionary
    {
        private WpfStylesResources() { }

        private static readonly object Lock = new();
        private static ResourceDictionary _resources;
        public static ResourceDictionary Resources
        {
            get
            {
                Init();
                return _resources;
            }
        }

        private static void Init()
        {
            // Double-checked locking: the outer test skips the lock once loaded, and the inner
            // test stops a thread that waited on the lock from loading a second time.
            if (_resources == null)
            {
                lock (Lock)
                {
                    if (_resources == null)
                    {
                        // Filled before it is published, so a caller that skips the lock never
                        // sees an empty dictionary, and a failed load is tried again.
                        var resources = new ResourceDictionary();
                        ResourceDictionary styles = new()
                        {
                            Source = new Uri("pack://application:,,,/FenviRex.Wpf.Styles;component/Themes/GeneralUIResourcesDictionary.xaml")
                        };
                        resources.MergedDictionaries.Add(styles);
                        _resources = resources;
                    }
                }
            }
        }

        public static object GetResource(string resourceKey)
        {
            if (string.IsNullOrEmpty(resourceKey))
            {
                throw new ArgumentNullException(nameof(resourceKey));
            }

            Init();
            // The ResourceDictionary indexer gives null for an unknown key instead of throwing.
            return _resources[resourceKey];
        }
    }
}
