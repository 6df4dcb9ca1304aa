/*
 * Holds the groups shown in the combo and the chosen group, both with change notification.
 * SmartBrowserMainViewModel reads SelectedBucket to list its libraries and to decide whether the
 * favourite button shows.
 */
using System.Collections.Generic;
using FenviRex.SmartBrowser.Common.Cloud.Models;
using FenviRex.Wpf.Extensions.Base;

namespace FenviRex.SmartBrowser.UI.ViewModels.Browser
{
    /// <summary>The library groups of the combo and the chosen one.</summary>
    public class BucketSelectorViewModel : ViewModelBase
    {
        private List<BucketGroup> _buckets = new List<BucketGroup>();
        private BucketGroup _selectedBucket;

        public List<BucketGroup> Buckets
        {
            get => _buckets;
            set => SetProperty(ref _buckets, value);
        }

        public BucketGroup SelectedBucket
        {
            get => _selectedBucket;
            set => SetProperty(ref _selectedBucket, value);
        }
    }
}
