/*
 * Shows Windows toast notifications built from the ToastImageAndText02 template, which has a
 * heading line, a body line and an image. The constructor chooses the app identifier from the
 * Windows build number in the registry, and both send methods pass that shared Id to
 * CreateToastNotifier. When no usable image is given, or for community messages, the logo is
 * decoded from an embedded base64 resource and written as a PNG to a temp subfolder. That file's
 * path then goes into the image's src attribute.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using Windows.Data.Xml.Dom;
using Windows.UI.Notifications;

namespace ValteVia
{
    public class ObvilixNotifier
    {
        /// <summary>
        /// Application identifier used by both send methods; the constructor replaces it only on
        /// builds below 18362.
        /// </summary>
        public string Id = " ";
        public ObvilixNotifier()
        {
            try
            {
                // Any failure here, such as a missing or non-numeric value, is swallowed by the
                // empty catch, so Id keeps its default.
                var CurrentBuildNumber = int.Parse(Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "CurrentBuildNumber", string.Empty).ToString());
                if (CurrentBuildNumber < 18362)
                {
                    Id = "Microsoft.Windows.Computer";
                }
            }
            catch { }
        }
        public async Task SendToastNotification(string title, string message, string imagePath = "")
        {
            // Out-of-range input is dropped silently: an empty title or message, a title over 65
            // characters or a message over 135 produces no toast and no error.
            if (string.IsNullOrEmpty(title) || string.IsNullOrEmpty(message) || title.Length > 65 || message.Length > 135)
            {
                return;
            }
            XmlDocument toastContent = ToastNotificationManager.GetTemplateContent(ToastTemplateType.ToastImageAndText02);
            IReadOnlyList<IXmlNode> toastTextElementList = toastContent.GetElementsByTagName("text");
            // The template's first text element is the heading and the second is the body.
            toastTextElementList[0].AppendChild(toastContent.CreateTextNode(title));
            toastTextElementList[1].AppendChild(toastContent.CreateTextNode(message));

            XmlNodeList toastImageAttribute = toastContent.GetElementsByTagName("image");
            // A path that is empty or names no existing file falls back to the freshly written
            // logo file.
            if (string.IsNullOrEmpty(imagePath) || !File.Exists(imagePath))
            {
                imagePath = GetObvilixLogoPath();
            }
            ((IXmlElement)toastImageAttribute[0]).Attributes.GetNamedItem("src").NodeValue = imagePath;

            ToastNotification toast = new ToastNotification(toastContent);
            ToastNotifier toastNotifier = ToastNotificationManager.CreateToastNotifier(Id);
            toastNotifier.Show(toast);
        }
        public async Task SendCommunityToastNotification(string message)
        {
            // Only the length is checked here, so an empty message still produces a toast, and the
            // heading is fixed.
            if (message.Length > 135)
            {
                return;
            }
            XmlDocument toastContent = ToastNotificationManager.GetTemplateContent(ToastTemplateType.ToastImageAndText02);
            IReadOnlyList<IXmlNode> toastTextElementList = toastContent.GetElementsByTagName("text");
            toastTextElementList[0].AppendChild(toastContent.CreateTextNode("Right Click Tools - Community"));
            toastTextElementList[1].AppendChild(toastContent.CreateTextNode(message));
            XmlNodeList toastImageAttribute = toastContent.GetElementsByTagName("image");

            ((IXmlElement)toastImageAttribute[0]).Attributes.GetNamedItem("src").NodeValue = GetObvilixLogoPath();

            ToastNotification toast = new ToastNotification(toastContent);
            ToastNotifier toastNotifier = ToastNotificationManager.CreateToastNotifier(Id);
            toastNotifier.Show(toast);
        }
        /// <summary>
        /// Decodes the embedded logo, re-encodes it to ObvilixLogo.png under a ValteVia folder in
        /// the temp path and returns that path; each call rewrites the file.
        /// </summary>
        private string GetObvilixLogoPath()
        {
            //Write Embeded Resource Icon
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(Resources.ObvilixLogo)))
            {
                using (Image logo = Image.FromStream(ms))
                {
                    ImageCodecInfo imgFormat = ImageCodecInfo.GetImageEncoders()[4]; //Png
                    EncoderParameter qualityParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 50L); //Quality
                    using (EncoderParameters encoderParameters = new EncoderParameters())
                    {
                        encoderParameters.Param[0] = qualityParam;
                        // A trailing separator is added so the file name can be joined by plain
                        // concatenation on the next line.
                        string imageFolder = Path.Combine(Path.GetTempPath(), "ValteVia") + Path.DirectorySeparatorChar;
                        string savePath = imageFolder + "ObvilixLogo.png";
                        // An old copy is deleted before saving, and the folder is created on first
                        // use.
                        if (System.IO.Directory.Exists(imageFolder))
                        {
                            if (System.IO.File.Exists(savePath))
                            {
                                System.IO.File.Delete(savePath);
                            }
                        }
                        else
                        {
                            System.IO.Directory.CreateDirectory(imageFolder);
                        }
                        logo.Save(savePath, imgFormat, encoderParameters);
                        return savePath;
                    }
                }
            }

        }
    }
}
