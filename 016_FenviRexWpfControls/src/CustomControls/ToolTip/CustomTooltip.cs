/*
 * Implements a WPF tooltip that holds a header, short content, and optional long text and image
 * path, and announces property changes to bindings. DelayedOnPropertyChanged starts a
 * BackgroundWorker that waits two seconds on a worker thread and sets LongTooltipVisibility to
 * "Visible". When the worker completes, it raises change notifications for the image path, the
 * long text and the visibility. HasLongTooltip reports whether there is any long part to show.
 */
using System.Windows.Controls;
using System.ComponentModel;
using System.Threading;

namespace FenviRex.Wpf.Controls.CustomControls.ToolTip
{
    public class CustomTooltip : System.Windows.Controls.ToolTip, INotifyPropertyChanged
    {
        private string _header = "";

        /// <summary>
        /// Holds a visibility name as text and stays "Collapsed" until the delayed worker sets it.
        /// </summary>
        public string LongTooltipVisibility { get; set; } = "Collapsed";

        public CustomTooltip()
        {
        }

        public CustomTooltip(string header, string tooltip)
        {
            Header = header;
            Content = tooltip;
        }

        public CustomTooltip(string header, string tooltip, string longContent, string displayedImagePath) : this(header, tooltip)
        {
            LongContent = longContent;
            DisplayedImagePath = displayedImagePath;
        }

        public string Header
        {
            get { return _header; }
            set { _header = value; }
        }

        public bool HasLongTooltip()
        {
            // Only the long text and the image path count here, so a tooltip with just a header
            // and content returns false.
            return string.IsNullOrEmpty(LongContent) == false || string.IsNullOrEmpty(DisplayedImagePath) == false;
        }

        public string LongContent { get; set; }
        public string DisplayedImagePath { get; set; }

        /// <summary>
        /// Each call starts its own worker and does not cancel earlier ones.
        /// </summary>
        public void DelayedOnPropertyChanged()
        {
            var worker = new BackgroundWorker();
            worker.RunWorkerCompleted += WorkerRunWorkerCompleted;
            worker.DoWork += WorkerDoWork;
            worker.RunWorkerAsync();
        }

        void WorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // Only the worker thread sleeps, and the visibility change made here stays unannounced
            // until the completion handler runs.
            Thread.Sleep(2000);
            LongTooltipVisibility = "Visible";
        }

        void WorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OnPropertyChanged("DisplayedImagePath");
            OnPropertyChanged("LongContent");
            OnPropertyChanged("LongTooltipVisibility");
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
