// Stand-in for Windows.UI.Notifications (toasts), as far as ValteVia's toast sender uses it: GetTemplateContent for
// ToastImageAndText02, a ToastNotification over that document, CreateToastNotifier(appId) and Show. The template is the
// documented one for that type. Showing a toast needs the Windows Runtime, which this build lacks, so Show throws.
using System;
using Windows.Data.Xml.Dom;

namespace Windows.UI.Notifications
{
    public enum ToastTemplateType
    {
        ToastImageAndText02
    }

    public static class ToastNotificationManager
    {
        public static XmlDocument GetTemplateContent(ToastTemplateType type)
        {
            switch (type)
            {
                case ToastTemplateType.ToastImageAndText02:
                    return new XmlDocument(
                        "<toast><visual><binding template=\"ToastImageAndText02\">" +
                        "<image id=\"1\" src=\"\"/><text id=\"1\"></text><text id=\"2\"></text>" +
                        "</binding></visual></toast>");
                default:
                    throw new ArgumentOutOfRangeException(nameof(type));
            }
        }

        public static ToastNotifier CreateToastNotifier(string applicationId)
        {
            return new ToastNotifier(applicationId);
        }
    }

    public sealed class ToastNotification
    {
        public ToastNotification(XmlDocument content)
        {
            Content = content ?? throw new ArgumentNullException(nameof(content));
        }

        public XmlDocument Content { get; }
    }

    public sealed class ToastNotifier
    {
        private readonly string _applicationId;

        internal ToastNotifier(string applicationId)
        {
            _applicationId = applicationId;
        }

        public void Show(ToastNotification notification)
        {
            throw new PlatformNotSupportedException(
                $"Toast notifications for '{_applicationId}' need the Windows Runtime, which this build does not include.");
        }
    }
}
