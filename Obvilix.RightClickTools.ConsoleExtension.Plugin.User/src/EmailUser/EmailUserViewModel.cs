/*
 * Looks up Active Directory records for a list of users and opens the mail handler addressed to
 * all of them. RunAction moves the work onto a background thread, where one GetADUser request
 * carries one entry per user. Each returned envelope either adds that user's address to a
 * semicolon-separated recipient string or adds the SamAccountName to a comma-separated failure
 * list. The recipients then go into a mailto: URI passed to Process.Start, and any failures are
 * listed in a message box.
 */
using System;
using System.Collections.Generic;
using Obvilix.Core.ConsoleExtension.Client;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Diagnostics;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.User.EmailUser
{
    class EmailUserViewModel : INotifyPropertyChanged
    {
        private string _message;
        /// <summary>
        /// Set once, before the query, and announced through PropertyChanged to any binding.
        /// </summary>
        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Message"));
                }
            }
        }

        Thread newThread;

        /// <summary>
        /// Returns immediately; the thread's body is the async method, so the caller learns nothing
        /// of success or failure.
        /// </summary>
        public void RunAction(List<ActionScripts.User.User> users, IObvilixClientFactory clientFactory)
        {
            newThread = new Thread(() => RunActionBackgroundThread(users, clientFactory));
            newThread.IsBackground = true;
            newThread.Start();
        }

        /// <summary>
        /// Both strings are appended to across the whole loop and trimmed of their trailing
        /// separator only at the end.
        /// </summary>
        string emailAddress = "";
        string failedUsers = "";

        public async void RunActionBackgroundThread(List<ActionScripts.User.User> users, IObvilixClientFactory clientFactory)
        {
            Message = "Querying for Email Address(es)";
            // One dictionary per user goes into a single request, so one GetADUser call covers the
            // whole selection.
            List<Dictionary<string, object>> parameters = new List<Dictionary<string, object>>();

            foreach (var user in users)
            {
                parameters.Add(new Dictionary<string, object>()
                {
                    ["Domain"] = user.Domain,
                    ["SamAccountName"] = user.Username
                });
            }

            var client = clientFactory.CreateClient();

            try
            {
                var result = await client.RunAction("ActiveDirectory", "GetADUser", parameters);
                foreach (var envelope in result)
                {
                    if (envelope.Result.IsSuccessful)
                    {
                        RightClickTools.Plugins.ActiveDirectory.Abstractions.ADUser adobj = envelope.Result.Result as RightClickTools.Plugins.ActiveDirectory.Abstractions.ADUser;
                        // A null address, an address of two characters or fewer, and an
                        // unsuccessful envelope all count as failures, with the name taken from
                        // the envelope's echoed SamAccountName. For user1 with an address and
                        // user2 without one, the loop ends with one address plus ';' in
                        // emailAddress and 'user2,' in failedUsers.
                        if (adobj.EmailAddress != null)
                        {
                            if (adobj.EmailAddress.Length > 2)
                            {
                                emailAddress += adobj.EmailAddress;
                                emailAddress += ";";
                            }
                            else
                            {
                                failedUsers += envelope.InputParameters["SamAccountName"]?.ToString();
                                failedUsers += ",";
                            }
                        }
                        else
                        {
                            failedUsers += envelope.InputParameters["SamAccountName"]?.ToString();
                            failedUsers += ",";
                        }
                    }
                    else
                    {
                        failedUsers += envelope.InputParameters["SamAccountName"]?.ToString();
                        failedUsers += ",";
                    }
                }

                // Every kept address is longer than two characters and is followed by ';', so any
                // single success passes this length test.
                if (emailAddress.Length > 2)
                {
                    // Dropping the trailing separator turns 'a;b;' into 'a;b' before the list is
                    // put after the mailto: scheme.
                    emailAddress = emailAddress.TrimEnd(';');
                    Process.Start("mailto:" + emailAddress);
                }
                else
                {
                    MessageBox.Show("No valid email addresses returned", "Invalid Address(es)", MessageBoxButton.OK, MessageBoxImage.Information);
                }

                // Failures are reported separately, so a partial lookup both opens the mail client
                // and lists the users left out.
                if (failedUsers.Length > 0)
                {
                    failedUsers = failedUsers.TrimEnd(',');
                    MessageBox.Show("Could not retrieve email address information for the following users: " + failedUsers, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                }

            }
            catch (Exception ex)
            {
                // The exception text is shown through the application dispatcher, on the UI
                // thread.
                Application.Current.Dispatcher.Invoke(
                    () => MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error)
                );
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
