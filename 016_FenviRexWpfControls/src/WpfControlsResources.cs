/*
 * Builds one shared ResourceDictionary on first use and exposes it through Resources and
 * GetResource. Init uses double-checked locking. It loads an assembly by name, then merges the
 * XAML dictionary from the pack URI into a new dictionary before storing it in the static field.
 */
using System;
using System.Reflection;
using System.Windows;

namespace FenviRex.Wpf.Controls
{
    public class WpfControlsResources : ResourceDictionary
    {
        private static readonly object Lock = new object();
        private static ResourceDictionary _resources;

        public static ResourceDictionary Resources
        {
            get
            {
                Init();
                return _resources;
            }
        }

        /// <summary>
        /// With a private constructor, outside code can only use the static members.
        /// </summary>
        private WpfControlsResources()
        {
        }

        private static void Init()
        {
            if (_resources == null)
            {
                lock (Lock)
                {
                    if (_resources == null)
                    {
                        // The return value is discarded, so this call only ensures the assembly is
                        // loaded.
                        Assembly.Load("Ac.WpfControls");

                        // Filled before it is published, so a caller that skips the lock never
                        // sees an empty dictionary, and a failed load is tried again.
                        var resources = new ResourceDictionary();
                        var d = new ResourceDictionary
                        {
                            Source = new Uri(
                                @"pack://application:,,,/FenviRex.Wpf.Controls;component/WpfControlsResources.xaml")
                        };

                        resources.MergedDictionaries.Add(d);
                        _resources = resources;
                    }
                }
            }
        }

        public static object GetResource(string resourceKey)
        {
            if (string.IsNullOrEmpty(resourceKey))
            {
                // An empty key also throws ArgumentNullException, just as null does.
                throw new ArgumentNullException("resourceKey");
            }

            Init();
            // The lookup searches the merged dictionary, and a missing key yields null.
            return _resources[resourceKey];
        }
    }
}
