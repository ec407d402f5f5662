/*
 * Switches an Active Directory account between enabled and disabled, asking the operator to
 * confirm first. User_EnableDisableAccount queries IsAccountEnabled for the one account and stores
 * the answer in the enabled field. It then calls DisableAccount if the account was enabled, or
 * EnableAccount if it was not. Each of those shows an OK/Cancel prompt naming the account and its
 * current state, sends the matching single-account request through a new client, and reports each
 * envelope's success or error. An error or exception during the state query stops the method
 * before anything is changed.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.DataStructures;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.User.EnableDisableAccount
{
    internal class User_EnableDisableAccount_ViewModel
    {
        /// <summary>
        /// Holds the state from the last IsAccountEnabled reply, and this value decides which way
        /// the account is switched.
        /// </summary>
        private bool enabled;

        /// <summary>
        /// Awaits the state query and then the chosen change, so the returned task completes only
        /// after the operator answers the prompt and the change request finishes, or after an error
        /// is shown.
        /// </summary>
        public async Task User_EnableDisableAccount(string userName, string domain, IObvilixClientFactory clientFactory)
        {
            // The target is named by SamAccountName and Domain alone, and the same two-key shape
            // is rebuilt for each of the three actions.
            List<Dictionary<string, object>> parameters = new List<Dictionary<string, object>>()
            {
                new Dictionary<string, object>()
                {
                    ["SamAccountName"] = userName,
                    ["Domain"] = domain
                }
            };

            var client = clientFactory.CreateClient();
            try
            {
                var result = await client.RunAction("ActiveDirectory", "IsAccountEnabled", parameters);
                foreach (ObvilixResultEnvelope envelope in result)
                {
                    if (envelope.Result.IsSuccessful)
                    {
                        // A null or non-boolean result throws here, and the catch block below
                        // reports it and returns without changing anything.
                        enabled = (bool)envelope.Result.Result;
                    }
                    else
                    {
                        Application.Current.Dispatcher.Invoke(
                            () => MessageBox.Show(envelope.Result.ErrorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error)
                        );
                        // Returning here skips both prompts, so a failed state query never leads
                        // to a change.
                        return;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.Current.Dispatcher.Invoke(
                    () => MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error)
                );
                return;
            }

            // With an empty reply the field keeps its earlier value, false on a fresh instance, so
            // the enable path is offered.
            if (enabled)
            {
                await DisableAccount(userName, domain, clientFactory);
            }
            else if (!enabled)
            {
                await EnableAccount(userName, domain, clientFactory);
            }
        }

        private async Task EnableAccount(string userName, string domain, IObvilixClientFactory clientFactory)
        {
            // Cancel returns before any client is created; OK goes on to send EnableAccount for
            // this account.
            if (MessageBox.Show(userName + " is disabled. Do you want to enable the account?", "Are you sure?", MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
            {
                return;
            }

            List<Dictionary<string, object>> parameters = new List<Dictionary<string, object>>()
            {
                new Dictionary<string, object>()
                {
                    ["SamAccountName"] = userName,
                    ["Domain"] = domain
                }
            };

            var client = clientFactory.CreateClient();
            try
            {
                // Each returned envelope is reported on its own: success names the user, and
                // failure shows the envelope's error text.
                var result = await client.RunAction("ActiveDirectory", "EnableAccount", parameters);
                foreach (ObvilixResultEnvelope envelope in result)
                {
                    if (envelope.Result.IsSuccessful)
                    {
                        MessageBox.Show("Successfully enabled " + userName);

                    }
                    else
                    {
                        Application.Current.Dispatcher.Invoke(
                            () => MessageBox.Show(envelope.Result.ErrorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error)
                        );
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.Current.Dispatcher.Invoke(
                    () => MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error)
                );
            }
        }

        /// <summary>
        /// Does the same as EnableAccount with the DisableAccount action; only the prompt text,
        /// action name and success message differ.
        /// </summary>
        private async Task DisableAccount(string userName, string domain, IObvilixClientFactory clientFactory)
        {
            // For an enabled account named user1, the prompt reads 'user1 is enabled. Do you want
            // to disable the account?', and Cancel ends the process with the account unchanged.
            if (MessageBox.Show(userName + " is enabled. Do you want to disable the account?", "Are you sure?", MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
            {
                return;
            }

            List<Dictionary<string, object>> parameters = new List<Dictionary<string, object>>()
            {
                new Dictionary<string, object>()
                {
                    ["SamAccountName"] = userName,
                    ["Domain"] = domain
                }
            };

            var client = clientFactory.CreateClient();
            try
            {
                // Nothing is returned, so the caller cannot tell whether the change succeeded; the
                // outcome is visible only in the message boxes.
                var result = await client.RunAction("ActiveDirectory", "DisableAccount", parameters);
                foreach (ObvilixResultEnvelope envelope in result)
                {
                    if (envelope.Result.IsSuccessful)
                    {
                        MessageBox.Show("Successfully disabled " + userName);

                    }
                    else
                    {
                        Application.Current.Dispatcher.Invoke(
                            () => MessageBox.Show(envelope.Result.ErrorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error)
                        );
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.Current.Dispatcher.Invoke(
                    () => MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error)
                );
            }
        }
    }
}
