/*
 * Shows the Windows credential dialog in a loop, unpacks the user name, domain and password it
 * returns, and checks them against a domain with PrincipalContext. A failed check sets the
 * dialog's error code, so the next prompt reports a logon failure. Cancelling ends the loop with
 * null. Verified credentials come back as a NetworkCredential and, if the save box was ticked, are
 * also written to the Windows credential store under the caller's target name.
 */
using CredentialManagement;
using Obvilix.PInvoke;
using System;
using System.DirectoryServices.AccountManagement;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Interop;

namespace Obvilix.Credentials
{
    public static class CredentialPrompt
    {
        const int ERROR_CANCELLED = 1223;
        const int ERROR_SUCCESS = 0;
        const int ERROR_LOGON_FAILURE = 1326;

        [Flags]
        enum CREDUIWIN_FLAGS
        {
            CREDUIWIN_GENERIC = 0x1,
            CREDUIWIN_CHECKBOX = 0x2,
            CREDUIWIN_AUTHPACKAGE_ONLY = 0x10,
            CREDUIWIN_IN_CRED_ONLY = 0x20,
            CREDUIWIN_ENUMERATE_ADMINS = 0x100,
            CREDUIWIN_ENUMERATE_CURRENT_USER = 0x200,
            CREDUIWIN_SECURE_PROMPT = 0x1000,
            CREDUIWIN_PREPROMPTING = 0x2000,
            CREDUIWIN_PACK_32_WOW = 0x10000000,
        }

        /// <summary>
        /// errorCode starts at success, so the first prompt shows no error text. If a parent is
        /// given it owns the dialog; otherwise the active window does.
        /// </summary>
        public static NetworkCredential Show(string caption, string message, string target, bool showSaveCheckbox = false, bool defaultSaveCheckboxValue = false, int errorCode = ERROR_SUCCESS, Window parent = null)
        {
            var creds = new CredUi.CREDUI_INFO();
            creds.pszCaptionText = caption;
            creds.pszMessageText = message;
            if (parent == null)
                creds.hwndParent = User32.GetActiveWindow();
            else
                creds.hwndParent = new WindowInteropHelper(parent).Handle;

            // The API needs cbSize to hold the structure's size, so it is set before the first
            // prompt.
            creds.cbSize = Marshal.SizeOf(creds);
            uint authPackage = 0;
            IntPtr outCredBuffer = default(IntPtr);
            uint outCredSize = default(uint);
            // Passed by ref: the dialog reads it as the checkbox's starting state and writes back
            // the user's choice.
            bool save = defaultSaveCheckboxValue;
            // GENERIC makes the dialog return a buffer that CredUnPackAuthenticationBuffer can
            // unpack into a plain user name and password.
            var flags = CREDUIWIN_FLAGS.CREDUIWIN_GENERIC;

            if (showSaveCheckbox)
                flags = flags | CREDUIWIN_FLAGS.CREDUIWIN_CHECKBOX;

            var validated = false;

            var result = 0;

            // A result other than success or cancel, or a failed unpack, leaves validated false,
            // so the dialog is shown again.
            do
            {
                result = CredUi.CredUIPromptForWindowsCredentials(ref creds, errorCode, ref authPackage, IntPtr.Zero, 0, ref outCredBuffer, ref outCredSize, ref save, (int)flags);

                var usernameBuf = new StringBuilder(100);
                var passwordBuf = new StringBuilder(100);
                var domainBuf = new StringBuilder(100);

                // These are in-out sizes that give the unpack call each buffer's capacity of 100
                // characters.
                int maxUserName = 100;
                int maxDomain = 100;
                int maxPassword = 100;
                if (result == ERROR_SUCCESS)
                {
                    if (CredUi.CredUnPackAuthenticationBuffer(0, outCredBuffer, outCredSize, usernameBuf, ref maxUserName, domainBuf, ref maxDomain, passwordBuf, ref maxPassword))
                    {
                        //clear the memory allocated by CredUIPromptForWindowsCredentials 
                        Ole32.CoTaskMemFree(outCredBuffer);

                        var username = usernameBuf.ToString();
                        var password = passwordBuf.ToString();
                        var domain = domainBuf.ToString();

                        // A user typed as "CORP\alice" with no separate domain becomes domain
                        // "CORP" and user "alice".
                        if (string.IsNullOrEmpty(domain) && username.Contains("\\"))
                        {
                            domain = username.Split('\\')[0];
                            username = username.Split('\\')[1];
                        }

                        if (!string.IsNullOrEmpty(domain))
                        {
                            using (var pc = new PrincipalContext(ContextType.Domain, domain))
                            {
                                validated = pc.ValidateCredentials(username, password, ContextOptions.Negotiate);
                            }
                        }
                        else
                        {
                            // With no domain given, the current user's domain is used both for the
                            // check and in the returned credential.
                            domain = Environment.UserDomainName;
                            using (var pc = new PrincipalContext(ContextType.Domain, Environment.UserDomainName))
                            {
                                validated = pc.ValidateCredentials(username, password, ContextOptions.Negotiate);
                            }
                        }

                        if (validated)
                        {
                            var newCredentials = new NetworkCredential();
                            newCredentials.UserName = username;
                            newCredentials.Password = password;
                            newCredentials.Domain = domain;

                            if (save)
                            {
                                var usercreds = new Credential();
                                usercreds.Target = target; // identifier to the stored credentials
                                usercreds.Type = CredentialType.DomainPassword;
                                // Session persistence keeps the stored entry only for the current
                                // logon session.
                                usercreds.PersistanceType = PersistanceType.Session;
                                usercreds.Username = username;
                                usercreds.Password = password;
                                usercreds.Save();
                            }
                            return newCredentials;
                        }
                        else
                        {
                            // The next prompt gets this code and shows logon-failure text.
                            // continue jumps to the loop test, which repeats because validated is
                            // false.
                            errorCode = ERROR_LOGON_FAILURE;
                            continue;
                        }
                    }
                }
                else if (result == ERROR_CANCELLED)
                {
                    // Cancelling returns null at once, with no further prompts.
                    return null;
                }
            } while (!validated);
            return null;
        }
    }
}
