/*
 * Static entry point for message dialogs that forwards every call to one shared
 * IMessageDialogService. That service starts as a MessageDialogService and can be swapped
 * process-wide. Preloader.Load runs before first use. Show and ShowErrorMessage fill in a missing
 * title, while ShowYesNo passes its title unchanged.
 */
using FenviRex.Utilities.AppDomainUtils;
using FenviRex.Wpf.Preload;
using System.Windows.Media;

namespace FenviRex.CommonControls.UI.DialogService
{
    public class MessageBoxService
    {
        private static IMessageDialogService _instance;
        static MessageBoxService()
        {
            // The static constructor runs once, on first access to any member, so even
            // SetMessageDialogService triggers the preload.
            _instance = new MessageDialogService();
            Preloader.Load();
        }
        public static void SetMessageDialogService(IMessageDialogService messageDialogService)
        {
            // Affects every later call from any caller.
            _instance = messageDialogService;
        }

        public static MessageDialogResult ShowYesNo(string text, string title,
            MessageDialogResult defaultResult = MessageDialogResult.No,
        MessageDialogIcon iconType = MessageDialogIcon.Question,
        ImageSource? icon = null
            )
        {
            // ShowMessage takes the title before the text, the reverse of this method's
            // parameters. The buttons are fixed as Yes then No.
            return _instance.ShowMessage(title,
                text,
                defaultResult,
                iconType,
                icon,
                MessageDialogResult.Yes,
                MessageDialogResult.No);
        }


        public static MessageDialogResult Show(string text, string? title = null, MessageDialogResult defaultResult = MessageDialogResult.OK
            , MessageDialogIcon iconType = MessageDialogIcon.Information,
            ImageSource? icon = null,
            params MessageDialogResult[] buttons)
        {
            // A null, empty or whitespace-only title, such as "  ", falls back to the component
            // display name.
            if (string.IsNullOrWhiteSpace(title))
            {
                title = ConfigAppDomain.GetComponentDisplayName();
            }
            return _instance.ShowMessage(title, text, defaultResult, iconType, icon, buttons);
        }

        /// <summary>
        /// Behaves like Show except that the default icon is Error.
        /// </summary>
        public static MessageDialogResult ShowErrorMessage(string text, string? title = null, MessageDialogResult defaultResult = MessageDialogResult.OK, MessageDialogIcon iconType = MessageDialogIcon.Error,
            ImageSource? icon = null,
            params MessageDialogResult[] buttons)
        {
            if (string.IsNullOrWhiteSpace(title))
            {
                title = ConfigAppDomain.GetComponentDisplayName();
            }
            return _instance.ShowMessage(title, text, defaultResult, iconType, icon, buttons);
        }
    }
}
