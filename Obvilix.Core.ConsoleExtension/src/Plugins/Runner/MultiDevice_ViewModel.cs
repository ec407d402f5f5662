/*
 * Runs one configured action through a client and sorts the per-target outcomes into a Success and
 * a Failed DataTable, with a running text log and progress figures for binding. The client's
 * progress, error and completion events feed handlers that fold each result into a per-run record
 * in _results, keyed by run ID, holding a Name, the input parameters and a flattened description
 * of the outputs. When a run is reported complete, ProcessCompletion adds any new columns to the
 * matching table and writes the record as a row. Changes to bound state go through the application
 * dispatcher, and RunAction resets tables, log and counters before starting each run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Management.Automation;
using System.Threading;
using System.Windows;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Exceptions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using Obvilix.Core.Plugins.PowerShell.Abstractions;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner
{
	/// <summary>
	/// RefreshCommand starts or restarts the action, CancelCloseCommand drives the shared
	/// Cancel/Close button, and the two column-added events carry the name and one-based position
	/// of each column inserted after a table already had columns.
	/// </summary>
	public class MultiDevice_ViewModel : ObservableObject, IMultiDeviceViewModel, IExecutableViewModel, IViewModel
	{
		/// <summary>
		/// Created once from the factory; its three events are subscribed in the constructor and no
		/// code here unsubscribes them.
		/// </summary>
		private readonly IObvilixClient _client;

		private readonly ILogger<MultiDevice_ViewModel> _logger;

		private string _cancelCloseString;

		/// <summary>
		/// Holds the thread of the latest run; the one built in the constructor is not started
		/// here, and RunAction replaces it with a started background thread.
		/// </summary>
		private Thread _clientThread;

		/// <summary>
		/// Number of runs written as a row to either table; PercentComplete divides it by the
		/// parameter count.
		/// </summary>
		private int _completeCount;

		private bool _executing;

		private string _failedHeader;

		private string _log;

		private string _progressText;

		private string _successHeader;

		/// <summary>
		/// Accumulates one record per run ID across progress and error events until
		/// ProcessCompletion turns it into a row; the record's Success flag decides which table
		/// receives it.
		/// </summary>
		public readonly Dictionary<Guid, TemporaryBuilderActionResultInfo> _results = new Dictionary<Guid, TemporaryBuilderActionResultInfo>();

		/// <summary>
		/// Handlers are attached here, before RunAction can start a run, so the first run's events
		/// reach them.
		/// </summary>
		public MultiDevice_ViewModel(ObvilixAction action, string title, string topLabel, string middleLabel, IObvilixClientFactory clientFactory, IPluginExecutor pluginExecutor, ILogger<MultiDevice_ViewModel> logger)
		{
			this._client = clientFactory.CreateClient();
			this._logger = logger;
			// Routing the menu's Exit to OnRequestClose gives it the same close path the Close
			// button uses when idle.
			this.MainMenu = new MainMenuViewModel(pluginExecutor)
			{
				Exit = new Command(this.OnRequestClose, true)
			};
			this.Success = new DataTable();
			this.Failed = new DataTable();
			this.RefreshCommand = new Command(this.RunAction, true);
			this.CancelCloseCommand = new Command(this.CancelClose, true);
			this.Action = action;
			this.CancelCloseString = "Close";
			this._results = new Dictionary<Guid, TemporaryBuilderActionResultInfo>();
			this.Title = title;
			this.TopLabel = topLabel;
			this.MiddleLabel = middleLabel;
			this.SuccessHeader = "0 Successful";
			this.FailedHeader = "0 Unsuccessful";
			// Each handler marshals its changes to bound properties and tables onto the dispatcher
			// itself.
			this._client.ActionComplete += this.ClientActionComplete;
			this._client.ActionError += this.ClientActionError;
			this._client.ActionProgress += this.ClientActionProgress;
			this._clientThread = new Thread(async () =>
			{
				await this._client.RunAction(this.Action.Plugin, this.Action.Name, this.Action.Parameters, null, null);
			});
		}

		public event EventHandler<ColumnAddedEventArgs> FailedColumnAdded;

		public event EventHandler RequestClose;

		public event EventHandler<ColumnAddedEventArgs> SuccessColumnAdded;

		/// <summary>
		/// Signature shared by OnSuccessColumnAdded and OnFailedColumnAdded, so AddMissingColumns
		/// can report to either table's event.
		/// </summary>
		private delegate void ColumnUpdateDelegate(string columnName, int index);

		public ObvilixAction Action { get; set; }

		public Command CancelCloseCommand { get; set; }

		public string CancelCloseString
		{
			get
			{
				return this._cancelCloseString;
			}
			set
			{
				base.SetProperty<string>(ref this._cancelCloseString, value, "CancelCloseString");
			}
		}

		/// <summary>
		/// PercentComplete is computed from this value, so its change is announced here as well.
		/// </summary>
		public int CompleteCount
		{
			get
			{
				return this._completeCount;
			}
			set
			{
				base.SetProperty<int>(ref this._completeCount, value, "CompleteCount");
				base.NotifyPropertyChanged("PercentComplete");
			}
		}

		public Guid CurrentJob { get; set; }

		/// <summary>
		/// The setter also drives ProgressText, so every path that sets Executing to false,
		/// completion or a start error, leaves "Complete!" showing, replacing the "Canceling..."
		/// text.
		/// </summary>
		public bool Executing
		{
			get
			{
				return this._executing;
			}
			set
			{
				base.SetProperty<bool>(ref this._executing, value, "Executing");
				if (this._executing)
				{
					this.ProgressText = "Please Wait...";
					return;
				}
				this.ProgressText = "Complete!";
			}
		}

		public DataTable Failed { get; set; }

		public string FailedHeader
		{
			get
			{
				return this._failedHeader;
			}
			set
			{
				base.SetProperty<string>(ref this._failedHeader, value, "FailedHeader");
			}
		}

		public string Log
		{
			get
			{
				return this._log;
			}
			set
			{
				base.SetProperty<string>(ref this._log, value, "Log");
			}
		}

		public MainMenuViewModel MainMenu { get; set; }

		public string MiddleLabel { get; set; }

		/// <summary>
		/// Fraction of completed runs over the action's parameter count; for example 3 completed
		/// rows with 12 parameters give 0.25. With no action, no parameters or zero parameters it
		/// returns 0 instead of dividing by zero.
		/// </summary>
		public float PercentComplete
		{
			get
			{
				if (this.Action != null && this.Action.Parameters != null && this.Action.Parameters.Count != 0)
				{
					return (float)this.CompleteCount / (float)this.Action.Parameters.Count;
				}
				return 0f;
			}
		}

		public string ProgressText
		{
			get
			{
				return this._progressText;
			}
			set
			{
				base.SetProperty<string>(ref this._progressText, value, "ProgressText");
			}
		}

		public Command RefreshCommand { get; set; }

		public DataTable Success { get; set; }

		public string SuccessHeader
		{
			get
			{
				return this._successHeader;
			}
			set
			{
				base.SetProperty<string>(ref this._successHeader, value, "SuccessHeader");
			}
		}

		public string Title { get; set; }

		public string TopLabel { get; set; }

		/// <summary>
		/// CancelJobBackground is async void, so this returns once the cancel request reaches its
		/// first await, not when cancellation finishes.
		/// </summary>
		public void CancelJob()
		{
			this.CancelJobBackground();
		}

		/// <summary>
		/// With no subscriber the null-conditional call does nothing.
		/// </summary>
		public void OnRequestClose()
		{
			this.RequestClose?.Invoke(this, new EventArgs());
		}

		/// <summary>
		/// Resets the displayed state synchronously on the dispatcher, then starts a fresh
		/// background thread that awaits the client's run; completion and errors reported by the
		/// client arrive later through the event handlers.
		/// </summary>
		public void RunAction()
		{
			// Any exception from stopping a previous thread is swallowed so a restart always goes
			// on to the reset below.
			if (this._clientThread.IsAlive)
			{
				try
				{
					this._clientThread.Abort();
				}
				catch
				{
				}
			}
			// The reset runs before the new thread starts, so no event from the new run can add
			// rows to tables that are about to be cleared.
			Application.Current.Dispatcher.Invoke(() =>
			{
				this.Log = "";
				this.Success.Clear();
				base.NotifyPropertyChanged("Success");
				this.Failed.Clear();
				base.NotifyPropertyChanged("Failed");
				this.CompleteCount = 0;
				// Headers are rebuilt from the row counts after the clears, giving "0 Successful"
				// and "0 Unsuccessful".
				this.SuccessHeader = this.Success.Rows.Count.ToString() + " Successful";
				this.FailedHeader = this.Failed.Rows.Count.ToString() + " Unsuccessful";
				// Refresh stays disabled and the shared button reads Cancel until
				// ClientActionComplete or the catch below restores both.
				this.RefreshCommand.CanExecute = false;
				this.CancelCloseString = "Cancel";
				this.Executing = true;
				this.Log = this.Log + DateTime.Now.ToLocalTime().ToString() + " - Started\r\n";
			});
			this._clientThread = new Thread(async () =>
			{
				try
				{
					await this._client.RunAction(this.Action.Plugin, this.Action.Name, this.Action.Parameters, null, null);
				}
				catch (Exception e)
				{
					// Exceptions thrown by the client's run call are logged and written to the Log
					// with their stack traces; the dispatcher block then restores the idle state
					// the same way ClientActionComplete does, so the window can be rerun or
					// closed.
					this._logger.LogError(e, "RunAction()");
					Application.Current.Dispatcher.Invoke(() =>
					{
						this.Log = this.Log + "Error: " + e.Message + "\r\n" + e.StackTrace;
						// Walks the InnerException chain; for an exception wrapping A which wraps
						// B, the Log gets the outer message above, then A's, then B's, each with
						// its stack trace.
						for (Exception current = e; current.InnerException != null; current = current.InnerException)
						{
							this.Log = this.Log + current.InnerException.Message + "\r\n" + current.InnerException.StackTrace + "\r\n";
						}
						this.Executing = false;
						this.CancelCloseString = "Close";
						this.RefreshCommand.CanExecute = true;
					});
				}
			})
			{
				// A background thread does not keep the process alive once all foreground threads
				// have ended.
				IsBackground = true
			};
			this._clientThread.Start();
			this.Executing = true;
		}

		/// <summary>
		/// Index is the one-based position AddMissingColumns reports after inserting the column.
		/// </summary>
		protected void OnFailedColumnAdded(string columnName, int index)
		{
			this.FailedColumnAdded?.Invoke(this, new ColumnAddedEventArgs
			{
				ColumnName = columnName,
				Index = index
			});
		}

		protected void OnSuccessColumnAdded(string columnName, int index)
		{
			this.SuccessColumnAdded?.Invoke(this, new ColumnAddedEventArgs
			{
				ColumnName = columnName,
				Index = index
			});
		}

		/// <summary>
		/// Adds each missing column to the table on the dispatcher and reports it through del.
		/// Names of the form "prefix:field", as built by GetActionResultDescription, are placed
		/// within the group of columns sharing that prefix; other names are appended. The set's
		/// order is not defined and each insertion shifts later positions, so final positions
		/// depend on the order of additions.
		/// </summary>
		private void AddMissingColumns(HashSet<string> missingColumns, DataTable table, ColumnUpdateDelegate del)
		{
			foreach (string missingColumn in missingColumns)
			{
				if (missingColumn.Contains(":"))
				{
					int index = 0;
					string prefix = missingColumn.Split(new char[] { ':' })[0];
					// The loop stops at a column with the same prefix that is either last in its
					// group or followed by a name the missing one sorts before. Example: columns
					// Name, A:x, B and missing A:w; Name has another prefix so index becomes 1,
					// A:x matches and B does not, so the loop stops at 1, A:w is set to ordinal 1
					// and reported as position 2. If no column carries the prefix, index ends
					// equal to the column count and the column goes last.
					foreach (DataColumn column in table.Columns)
					{
						string columnName = column.ColumnName;
						if (index + 1 < table.Columns.Count)
						{
							string nextColumnName = table.Columns[index + 1].ColumnName;
							if (columnName.Split(new char[] { ':' })[0] == prefix)
							{
								if (nextColumnName.Split(new char[] { ':' })[0] != prefix)
								{
									break;
								}
								// String.CompareTo is culture-sensitive, so this ordering follows
								// the current culture rather than ordinal code points.
								if (missingColumn.CompareTo(columnName) > 0 && missingColumn.CompareTo(nextColumnName) < 0)
								{
									break;
								}
							}
						}
						index++;
					}
					// Only the table change and the notification run on the dispatcher; the
					// position search above reads the columns on the calling thread.
					Application.Current.Dispatcher.Invoke(() =>
					{
						table.Columns.Add(missingColumn, typeof(string), "").SetOrdinal(index);
						del(missingColumn, index + 1);
					});
				}
				else
				{
					// Plain names go last, and the reported index equals the new column count, the
					// same one-based position the prefixed branch reports.
					Application.Current.Dispatcher.Invoke(() =>
					{
						table.Columns.Add(missingColumn);
						del(missingColumn, table.Columns.Count);
					});
				}
			}
		}

		/// <summary>
		/// While executing it requests cancellation, and since CancelJob does not set Executing to
		/// false the second check then normally does not close; when idle it raises RequestClose.
		/// This matches the button text, which RunAction sets to Cancel and the end paths set back
		/// to Close.
		/// </summary>
		private void CancelClose()
		{
			if (this.Executing)
			{
				try
				{
					this.CancelJob();
				}
				catch
				{
				}
			}
			if (!this.Executing)
			{
				this.OnRequestClose();
			}
		}

		/// <summary>
		/// Writes timestamped log lines before and after awaiting the client's cancel; any failure,
		/// including one from the cancel call, becomes a log line instead of escaping this async
		/// void method.
		/// </summary>
		private async void CancelJobBackground()
		{
			try
			{
				this.ProgressText = "Canceling...";
				Application.Current.Dispatcher.Invoke(() =>
				{
					this.Log = this.Log + DateTime.Now.ToLocalTime().ToString() + " - Canceling job" + Environment.NewLine;
				});
				await this._client.CancelLastAction();
				Application.Current.Dispatcher.Invoke(() =>
				{
					this.Log = this.Log + DateTime.Now.ToLocalTime().ToString() + " - Successfully canceled job " + Environment.NewLine;
				});
			}
			catch (Exception e)
			{
				Application.Current.Dispatcher.Invoke(() =>
				{
					this.Log = this.Log + DateTime.Now.ToLocalTime().ToString() + " - " + e.Message + Environment.NewLine;
				});
			}
		}

		/// <summary>
		/// Marks the end of the whole action: re-enables Refresh, clears Executing (which sets
		/// ProgressText), turns the button back to Close and logs completion. CurrentJob gets a
		/// fresh Guid on every completion.
		/// </summary>
		private void ClientActionComplete(object sender, ObvilixActionCompleteEventArgs e)
		{
			this._logger.LogDebug("_clientActionComplete");
			this.CurrentJob = Guid.NewGuid();
			Application.Current.Dispatcher.Invoke(() =>
			{
				this.RefreshCommand.CanExecute = true;
				this.Executing = false;
				this.CancelCloseString = "Close";
				this.Log = this.Log + DateTime.Now.ToLocalTime().ToString() + " - Complete!";
			});
		}

		/// <summary>
		/// Folds an error result into the per-run record like a progress result, then logs a
		/// one-line message. With a result, the message uses its DisplayName and its NodeName, or
		/// Action when NodeName is blank; with no result but an ErrorMessage, that text fills the
		/// item slot as "Target returned an error on item '&lt;message&gt;'"; with neither, it
		/// reads "Target returned an error on item 'unknown'".
		/// </summary>
		private void ClientActionError(object sender, ObvilixActionErrorEventArgs e)
		{
			string displayName = "Target";
			string itemName = "unknown";
			string errorString = string.Empty;
			if (e.Result != null)
			{
				this._logger.LogDebug("_clientActionError - " + e.Result.GetType());
				if (e.Result is BuilderActionResult actionResult)
				{
					TemporaryBuilderActionResultInfo info;
					// An existing record is flagged failed first; ProcessHiddenResult returns
					// early and keeps that flag, while ProcessResult recomputes it from the
					// envelopes.
					if (this._results.TryGetValue(actionResult.RunID, out info))
					{
						info.Success = false;
					}
					displayName = actionResult.DisplayName;
					itemName = string.IsNullOrWhiteSpace(actionResult.NodeName) ? actionResult.Action : actionResult.NodeName;
					if (actionResult.ShowResults)
					{
						this._logger.LogDebug("_clientActionError - Show results");
						this.ProcessResult(actionResult);
					}
					else
					{
						this._logger.LogDebug("_clientActionError - Hide results");
						this.ProcessHiddenResult(actionResult);
					}
					// Only full results can finish a run here; the partial branch below only
					// updates the record.
					if (actionResult.Complete)
					{
						this._logger.LogDebug("_clientActionError - Complete");
						this.ProcessCompletion(actionResult);
					}
				}
				else if (e.Result is BuilderActionPartialResult partialResult)
				{
					TemporaryBuilderActionResultInfo info;
					if (this._results.TryGetValue(partialResult.RunID, out info))
					{
						info.Success = false;
					}
					displayName = partialResult.DisplayName;
					itemName = string.IsNullOrWhiteSpace(partialResult.NodeName) ? partialResult.Action : partialResult.NodeName;
					if (partialResult.ShowResults)
					{
						this._logger.LogDebug("_clientActionError - Show results");
						this.ProcessResult(partialResult);
					}
					else
					{
						this._logger.LogDebug("_clientActionError - Hide results");
						this.ProcessHiddenResult(partialResult);
					}
				}
			}
			else if (!string.IsNullOrEmpty(e.ErrorMessage))
			{
				errorString = displayName + " returned an error on item '" + e.ErrorMessage + "'";
			}
			if (string.IsNullOrEmpty(errorString))
			{
				errorString = displayName + " returned an error on item '" + itemName + "'";
			}
			Application.Current.Dispatcher.Invoke(() =>
			{
				this._logger.LogDebug("Error: " + errorString);
				this.Log = this.Log + DateTime.Now.ToLocalTime().ToString() + " - " + errorString + Environment.NewLine;
			});
		}

		/// <summary>
		/// Routes each progress result by type: full results update the record and, when Complete,
		/// are written as a row; partial results only update the record; output parameters are
		/// ignored; progress and log results become log lines.
		/// </summary>
		private void ClientActionProgress(object sender, ObvilixActionProgressEventArgs e)
		{
			this._logger.LogDebug("_clientActionProgress - " + e.Result.GetType());
			// ShowResults decides whether the outputs become columns through ProcessResult or only
			// the name and inputs are kept through ProcessHiddenResult.
			if (e.Result is BuilderActionResult actionResult)
			{
				if (actionResult.ShowResults)
				{
					this._logger.LogDebug("_clientActionProgress - Show results");
					this.ProcessResult(actionResult);
				}
				else
				{
					this._logger.LogDebug("_clientActionProgress - Hide results");
					this.ProcessHiddenResult(actionResult);
				}
				this._results[actionResult.RunID].Success = this._results[actionResult.RunID].Success;
				if (actionResult.Complete)
				{
					this._logger.LogDebug("_clientActionProgress - Complete");
					this.ProcessCompletion(actionResult);
				}
				return;
			}
			if (e.Result is BuilderActionPartialResult partialResult)
			{
				if (partialResult.ShowResults)
				{
					this._logger.LogDebug("_clientActionProgress - Show results");
					this.ProcessResult(partialResult);
					return;
				}
				this._logger.LogDebug("_clientActionProgress - Hide results");
				this.ProcessHiddenResult(partialResult);
				return;
			}
			if (!(e.Result is BuilderActionOutputParameters))
			{
				if (e.Result is ProgressResult progressResult)
				{
					Application.Current.Dispatcher.Invoke(() =>
					{
						this.Log += string.Format("{0} - {1}{2}", DateTime.Now.ToLocalTime(), progressResult.ProgressText, Environment.NewLine);
					});
					return;
				}
				if (e.Result is LogResult logResult)
				{
					this.AppendPowerShellLog(logResult);
				}
			}
		}

		/// <summary>
		/// Uses the entry's own Time when it is set and the current local time when it holds the
		/// default value.
		/// </summary>
		private void AppendPowerShellLog(LogResult psLog)
		{
			Application.Current.Dispatcher.Invoke(() =>
			{
				DateTime time = psLog.Time != default(DateTime) ? psLog.Time : DateTime.Now.ToLocalTime();
				this.Log += string.Format("{0} - {1}{2}", time, psLog.Message, Environment.NewLine);
			});
		}

		/// <summary>
		/// Builds the column values one node adds to a run's record, keyed under propertyBaseName
		/// plus a colon so AddMissingColumns can group them. On failure only the first unsuccessful
		/// envelope counts: its ErrorMessage becomes "&lt;base&gt;:Error", or without one, the
		/// flattened envelope minus its Result key. On success, PowerShell output goes through
		/// HandlePowerShellResults first; otherwise one enumerable result gives a count, one object
		/// gives its flattened properties, and several results give a count.
		/// </summary>
		private Dictionary<string, object> GetActionResultDescription(List<ObvilixResultEnvelope> results, bool success, string propertyBaseName, bool isPowerShell)
		{
			Dictionary<string, object> description = new Dictionary<string, object>();
			// The colon yields keys like "Ping:Status" and a bare "Ping:" for summaries;
			// GetUniquePropertyName relies on this form when it checks which base names are taken.
			if (!string.IsNullOrEmpty(propertyBaseName))
			{
				propertyBaseName += ":";
			}
			if (!success)
			{
				if (results == null)
				{
					return description;
				}
				foreach (ObvilixResultEnvelope envelope in results)
				{
					if (envelope.Result.IsSuccessful)
					{
						continue;
					}
					if (string.IsNullOrEmpty(envelope.Result.ErrorMessage))
					{
						// Every flattened key except the one named Result is copied under the base
						// name.
						Dictionary<string, object> flattened = DictionaryExtensions.ToFlattenedDictionary(envelope);
						if (flattened != null)
						{
							foreach (KeyValuePair<string, object> pair in flattened)
							{
								if (!string.Equals(pair.Key, "Result", StringComparison.Ordinal))
								{
									description[propertyBaseName + pair.Key] = pair.Value;
								}
							}
						}
					}
					else
					{
						description[propertyBaseName + "Error"] = envelope.Result.ErrorMessage;
					}
					// The loop ends after the first unsuccessful envelope, whether or not it
					// carried a message.
					break;
				}
				return description;
			}
			if (results == null || results.Count == 0)
			{
				return description;
			}
			if (isPowerShell)
			{
				// An empty PowerShell description falls through to the generic handling below, for
				// example when a single result's value is null.
				Dictionary<string, object> powerShellDescription = this.HandlePowerShellResults(results, propertyBaseName);
				if (powerShellDescription.Count > 0)
				{
					foreach (KeyValuePair<string, object> pair in powerShellDescription)
					{
						description[pair.Key] = pair.Value;
					}
					return description;
				}
			}
			if (results.Count == 1)
			{
				ObvilixResult firstResult = results[0].Result;
				if (firstResult != null && firstResult.Result is IEnumerable enumerable)
				{
					if (propertyBaseName != null)
					{
						// A single enumerable result is summarised by its element count, e.g. a
						// list of 4 entries under base "Ping" gives "Ping:" = "4 items returned".
						description.Add(propertyBaseName, string.Format("{0} items returned", Enumerable.Count(enumerable.Cast<object>())));
					}
					return description;
				}
				Dictionary<string, object> flattened = (firstResult == null || firstResult.Result == null) ? null : DictionaryExtensions.ToFlattenedDictionary(firstResult.Result);
				if (flattened != null)
				{
					foreach (KeyValuePair<string, object> pair in flattened)
					{
						description[propertyBaseName + pair.Key] = pair.Value;
					}
					return description;
				}
			}
			else if (propertyBaseName != null)
			{
				// Several results are counted, not described: 3 envelopes give "3 items returned".
				description.Add(propertyBaseName, string.Format("{0} items returned", results.Count));
			}
			return description;
		}

		/// <summary>
		/// Turns PowerShell output into text for the record. A single result keeps structure where
		/// it can: a string or a lone Result property goes under the base key, other objects spread
		/// into base-prefixed keys, and enumerables become one line per item. Several results are
		/// all reduced to lines joined with newlines under the base key; envelopes "up" and a list
		/// of "a" and "b" give three lines. The dictionary may come back empty, which sends the
		/// caller to its generic handling.
		/// </summary>
		private Dictionary<string, object> HandlePowerShellResults(List<ObvilixResultEnvelope> results, string propertyBaseName)
		{
			Dictionary<string, object> description = new Dictionary<string, object>();
			if (results.Count == 1)
			{
				object value = results[0].Result?.Result;
				// Strings are tested before IEnumerable because a string also enumerates its
				// characters.
				string text = value as string;
				if (text != null)
				{
					if (propertyBaseName != null)
					{
						description[propertyBaseName] = text;
					}
					return description;
				}
				IEnumerable enumerable = value as IEnumerable;
				if (enumerable != null)
				{
					List<string> lines = new List<string>();
					foreach (object item in enumerable)
					{
						if (item == null)
						{
							continue;
						}
						string itemText = item as string;
						if (itemText != null)
						{
							lines.Add(itemText);
							continue;
						}
						Dictionary<string, object> itemProperties = DictionaryExtensions.ToFlattenedDictionary(item);
						if (itemProperties != null && itemProperties.Count > 0)
						{
							object wrapped;
							// An item whose only flattened property is Result is unwrapped to that
							// value's text; otherwise its properties other than Result are joined
							// as "key=value; key=value".
							if (itemProperties.Count == 1 && itemProperties.TryGetValue("Result", out wrapped))
							{
								lines.Add(wrapped?.ToString() ?? string.Empty);
							}
							else
							{
								lines.Add(string.Join("; ", itemProperties.Where(kv => !string.Equals(kv.Key, "Result", StringComparison.Ordinal)).Select(kv => string.Format("{0}={1}", kv.Key, kv.Value))));
							}
						}
						else
						{
							lines.Add(item.ToString());
						}
					}
					if (propertyBaseName != null)
					{
						// An enumerable with no usable items still sets the base key, to an empty
						// string.
						description[propertyBaseName] = lines.Count > 0 ? string.Join(Environment.NewLine, lines) : string.Empty;
					}
					return description;
				}
				Dictionary<string, object> properties = value != null ? DictionaryExtensions.ToFlattenedDictionary(value) : null;
				if (properties != null && properties.Count > 0)
				{
					object wrapped;
					if (properties.Count == 1 && properties.TryGetValue("Result", out wrapped))
					{
						if (propertyBaseName != null)
						{
							description[propertyBaseName] = wrapped?.ToString() ?? string.Empty;
						}
						return description;
					}
					foreach (KeyValuePair<string, object> pair in properties)
					{
						if (!string.Equals(pair.Key, "Result", StringComparison.Ordinal))
						{
							description[propertyBaseName + pair.Key] = pair.Value;
						}
					}
					return description;
				}
				if (value != null && propertyBaseName != null)
				{
					description[propertyBaseName] = value.ToString();
				}
				return description;
			}
			// With several results every envelope contributes lines; null values are skipped.
			List<string> allLines = new List<string>();
			foreach (ObvilixResultEnvelope envelope in results)
			{
				object value = envelope.Result?.Result;
				if (value == null)
				{
					continue;
				}
				string text = value as string;
				if (text != null)
				{
					allLines.Add(text);
					continue;
				}
				IEnumerable enumerable = value as IEnumerable;
				if (enumerable != null)
				{
					foreach (object item in enumerable)
					{
						if (item == null)
						{
							continue;
						}
						string itemText = item as string;
						if (itemText != null)
						{
							allLines.Add(itemText);
						}
						else if (item.GetType().IsValueType)
						{
							// Value types such as numbers and booleans are written with ToString
							// here, without flattening.
							allLines.Add(item.ToString());
						}
						else
						{
							Dictionary<string, object> itemProperties = DictionaryExtensions.ToFlattenedDictionary(item);
							if (itemProperties != null && itemProperties.Count > 0)
							{
								object wrapped;
								if (itemProperties.Count == 1 && itemProperties.TryGetValue("Result", out wrapped))
								{
									allLines.Add(wrapped?.ToString() ?? string.Empty);
								}
								else
								{
									allLines.Add(string.Join("; ", itemProperties.Where(kv => !string.Equals(kv.Key, "Result", StringComparison.Ordinal)).Select(kv => string.Format("{0}={1}", kv.Key, kv.Value))));
								}
							}
							else
							{
								allLines.Add(item.ToString());
							}
						}
					}
					continue;
				}
				Dictionary<string, object> properties = DictionaryExtensions.ToFlattenedDictionary(value);
				if (properties != null && properties.Count > 0)
				{
					object wrapped;
					if (properties.Count == 1 && properties.TryGetValue("Result", out wrapped))
					{
						allLines.Add(wrapped?.ToString() ?? string.Empty);
					}
					else
					{
						allLines.Add(string.Join("; ", properties.Where(kv => !string.Equals(kv.Key, "Result", StringComparison.Ordinal)).Select(kv => string.Format("{0}={1}", kv.Key, kv.Value))));
					}
				}
				else
				{
					allLines.Add(value.ToString());
				}
			}
			if (propertyBaseName != null)
			{
				description[propertyBaseName] = allLines.Count > 0 ? string.Join(Environment.NewLine, allLines) : string.Empty;
			}
			return description;
		}

		/// <summary>
		/// Falls back to the run ID text when no display name is set, so every record gets a
		/// non-empty Name.
		/// </summary>
		private string GetDisplayName(BuilderActionResult result)
		{
			string displayName = result.DisplayName;
			if (string.IsNullOrEmpty(displayName))
			{
				displayName = result.RunID.ToString();
			}
			return displayName;
		}

		/// <summary>
		/// Same fallback for partial results.
		/// </summary>
		private string GetDisplayName(BuilderActionPartialResult result)
		{
			string displayName = result.DisplayName;
			if (string.IsNullOrEmpty(displayName))
			{
				displayName = result.RunID.ToString();
			}
			return displayName;
		}

		/// <summary>
		/// Returns the record's keys, in safe column form, that the table lacks; the record for
		/// runID must already exist, as the dictionary indexer throws otherwise.
		/// </summary>
		private HashSet<string> GetMissingColumns(Guid runID, DataColumnCollection Columns)
		{
			HashSet<string> existing = new HashSet<string>();
			foreach (DataColumn column in Columns)
			{
				existing.Add(column.ColumnName);
			}
			HashSet<string> missing = new HashSet<string>();
			foreach (string key in this._results[runID].Parameters.Keys)
			{
				string columnName = GetSafeColumnName(key);
				if (!missing.Contains(columnName) && !existing.Contains(columnName))
				{
					missing.Add(columnName);
				}
			}
			return missing;
		}

		/// <summary>
		/// Picks the base name for one node's keys in a record: the node name, or plugin and
		/// command joined by a hyphen. A name is taken when it is a key or any key starts with it
		/// plus a colon; then a counter is appended, so with "Ping:Status" present the result is
		/// "Ping1", then "Ping2" and so on.
		/// </summary>
		private string GetUniquePropertyName(string pluginName, string pluginCommand, string nodeName, IDictionary<string, object> dict)
		{
			string name = nodeName;
			if (string.IsNullOrEmpty(name))
			{
				name = pluginName + "-" + pluginCommand;
			}
			string baseName = name;
			int counter = 1;
			while (dict.ContainsKey(name) || dict.Keys.Any(k => k.StartsWith(name + ":", StringComparison.Ordinal)))
			{
				name = baseName + counter.ToString();
				counter++;
			}
			return name;
		}

		/// <summary>
		/// Writes a run's record as a row in Success or Failed according to its flag. An empty
		/// table is replaced by one whose columns are the record's keys; otherwise
		/// GetMissingColumns and AddMissingColumns extend it first. Each column name is turned back
		/// from "__" to "." to find its value, and columns the record lacks get an empty string.
		/// </summary>
		private void ProcessCompletion(BuilderActionResult result)
		{
			if (this._results[result.RunID].Success)
			{
				if (this.Success.Columns.Count == 0)
				{
					Application.Current.Dispatcher.Invoke(() =>
					{
						// A new table instance is assigned, so the property change tells bindings
						// to pick up the replaced object.
						this.Success = new DataTable();
						foreach (KeyValuePair<string, object> pair in this._results[result.RunID].Parameters)
						{
							this.Success.Columns.Add(GetSafeColumnName(pair.Key));
						}
						base.NotifyPropertyChanged("Success");
					});
				}
			}
			else if (this.Failed.Columns.Count == 0)
			{
				Application.Current.Dispatcher.Invoke(() =>
				{
					this.Failed = new DataTable();
					foreach (KeyValuePair<string, object> pair in this._results[result.RunID].Parameters)
					{
						this.Failed.Columns.Add(GetSafeColumnName(pair.Key));
					}
					base.NotifyPropertyChanged("Failed");
				});
			}
			try
			{
				if (this._results[result.RunID].Success)
				{
					HashSet<string> missingColumns = this.GetMissingColumns(result.RunID, this.Success.Columns);
					if (missingColumns.Count > 0)
					{
						// AddMissingColumns dispatches each insertion itself, so it is called from
						// this thread rather than inside a dispatcher block.
						this.AddMissingColumns(missingColumns, this.Success, this.OnSuccessColumnAdded);
					}
					base.NotifyPropertyChanged("Success");
					Application.Current.Dispatcher.Invoke(() =>
					{
						DataRow row = this.Success.NewRow();
						foreach (DataColumn column in this.Success.Columns)
						{
							// Reverses GetSafeColumnName, e.g. column "Disk__Free" reads parameter
							// "Disk.Free".
							string key = column.ColumnName.Replace("__", ".");
							object value;
							if (this._results[result.RunID].Parameters.TryGetValue(key, out value))
							{
								row[column.ColumnName] = value;
							}
							else
							{
								row[column.ColumnName] = "";
							}
						}
						// values[0] is the first value the dictionary enumerates; records are
						// built with Name added first, and the log line uses it to identify the
						// run.
						object[] values = this._results[result.RunID].Parameters.Values.ToArray();
						this.Success.Rows.Add(row);
						base.NotifyPropertyChanged("Success");
						this.CompleteCount = this.CompleteCount + 1;
						this.SuccessHeader = this.Success.Rows.Count.ToString() + " Successful";
						this.Log = this.Log + DateTime.Now.ToLocalTime().ToString() + " - " + values[0]?.ToString() + " was successful\r\n";
					});
				}
				else
				{
					HashSet<string> missingColumns = this.GetMissingColumns(result.RunID, this.Failed.Columns);
					if (missingColumns.Count > 0)
					{
						this.AddMissingColumns(missingColumns, this.Failed, this.OnFailedColumnAdded);
					}
					base.NotifyPropertyChanged("Failed");
					Application.Current.Dispatcher.Invoke(() =>
					{
						DataRow row = this.Failed.NewRow();
						foreach (DataColumn column in this.Failed.Columns)
						{
							string key = column.ColumnName.Replace("__", ".");
							object value;
							if (this._results[result.RunID].Parameters.TryGetValue(key, out value))
							{
								row[column.ColumnName] = value;
							}
							else
							{
								row[column.ColumnName] = "";
							}
						}
						object[] values = this._results[result.RunID].Parameters.Values.ToArray();
						this.Failed.Rows.Add(row);
						base.NotifyPropertyChanged("Failed");
						this.CompleteCount = this.CompleteCount + 1;
						this.FailedHeader = this.Failed.Rows.Count.ToString() + " Failed";
						this.Log = this.Log + DateTime.Now.ToLocalTime().ToString() + " - " + values[0]?.ToString() + " was unsuccessful\r\n";
					});
				}
			}
			catch (Exception ex)
			{
				// Any failure while building the row is shown in a message box with its stack
				// trace instead of propagating back to the client event.
				MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
			}
		}

		/// <summary>
		/// Creates a record for a run whose outputs are hidden, keeping only Name, the input
		/// parameters and a success flag; a run already recorded is left unchanged. The flag is the
		/// AND of every envelope's IsSuccessful, so one failure marks the run failed.
		/// </summary>
		private void ProcessHiddenResult(BuilderActionResult result)
		{
			if (this._results.ContainsKey(result.RunID))
			{
				return;
			}
			bool success = true;
			foreach (ObvilixResultEnvelope envelope in result.Results)
			{
				success &= envelope.Result.IsSuccessful;
			}
			TemporaryBuilderActionResultInfo info = new TemporaryBuilderActionResultInfo();
			info.Parameters.Add("Name", this.GetDisplayName(result));
			info.Success = success;
			Dictionary<string, object> inputParameters = result.ActionInputParameters;
			if (inputParameters != null)
			{
				foreach (KeyValuePair<string, object> pair in inputParameters)
				{
					info.Parameters.Add(pair.Key, pair.Value);
				}
			}
			this._results.Add(result.RunID, info);
		}

		/// <summary>
		/// Same as the full-result version but without input parameters.
		/// </summary>
		private void ProcessHiddenResult(BuilderActionPartialResult result)
		{
			if (this._results.ContainsKey(result.RunID))
			{
				return;
			}
			bool success = true;
			foreach (ObvilixResultEnvelope envelope in result.Results)
			{
				success &= envelope.Result.IsSuccessful;
			}
			TemporaryBuilderActionResultInfo info = new TemporaryBuilderActionResultInfo();
			info.Parameters.Add("Name", this.GetDisplayName(result));
			info.Success = success;
			this._results.Add(result.RunID, info);
		}

		/// <summary>
		/// Merges one node's outputs into the run's record, creating it with Name and input
		/// parameters when absent. Failed envelopes are always kept for the description; successful
		/// ones are dropped when they carry a log or progress entry or, for PowerShell plugins, a
		/// bare Result wrapper. The record's Success flag is overwritten with this node's outcome
		/// each time.
		/// </summary>
		private void ProcessResult(BuilderActionResult result)
		{
			List<ObvilixResultEnvelope> visibleResults = new List<ObvilixResultEnvelope>();
			bool success = true;
			// A plugin counts as PowerShell when its name contains "powershell" in any letter
			// case.
			bool isPowerShell = !string.IsNullOrEmpty(result.Plugin) && result.Plugin.IndexOf("powershell", StringComparison.OrdinalIgnoreCase) >= 0;
			if (result.Results != null)
			{
				foreach (ObvilixResultEnvelope envelope in result.Results)
				{
					success &= envelope.Result.IsSuccessful;
					object value = envelope.Result?.Result;
					bool isLogOrProgress = value is LogResult || value is ProgressResult;
					bool isWrapper = isPowerShell && IsOnlyPowerShellResultWrapper(value);
					if (envelope.Result != null && (!envelope.Result.IsSuccessful || (!isLogOrProgress && !isWrapper)))
					{
						visibleResults.Add(envelope);
					}
				}
			}
			if (this._results.ContainsKey(result.RunID))
			{
				// Choosing a unique base name keeps a second node with the same name from
				// overwriting the first node's keys.
				string propertyName = this.GetUniquePropertyName(result.Plugin, result.Action, result.NodeName, this._results[result.RunID].Parameters);
				foreach (KeyValuePair<string, object> pair in this.GetActionResultDescription(visibleResults, success, propertyName, isPowerShell))
				{
					this._results[result.RunID].Parameters[pair.Key] = pair.Value;
				}
				this._results[result.RunID].Success = success;
				return;
			}
			TemporaryBuilderActionResultInfo info = new TemporaryBuilderActionResultInfo();
			info.Parameters.Add("Name", this.GetDisplayName(result));
			Dictionary<string, object> inputParameters = result.ActionInputParameters;
			if (inputParameters != null)
			{
				foreach (KeyValuePair<string, object> pair in inputParameters)
				{
					info.Parameters.Add(pair.Key, pair.Value);
				}
			}
			// The name is chosen against the new record's keys, which at this point are Name and
			// the inputs.
			string newPropertyName = this.GetUniquePropertyName(result.Plugin, result.Action, result.NodeName, info.Parameters);
			foreach (KeyValuePair<string, object> pair in this.GetActionResultDescription(visibleResults, success, newPropertyName, isPowerShell))
			{
				info.Parameters[pair.Key] = pair.Value;
			}
			info.Success = success;
			this._results.Add(result.RunID, info);
		}

		/// <summary>
		/// Partial-result counterpart of ProcessResult; a new record gets only Name before the
		/// description is added.
		/// </summary>
		private void ProcessResult(BuilderActionPartialResult result)
		{
			List<ObvilixResultEnvelope> visibleResults = new List<ObvilixResultEnvelope>();
			bool success = true;
			bool isPowerShell = !string.IsNullOrEmpty(result.Plugin) && result.Plugin.IndexOf("powershell", StringComparison.OrdinalIgnoreCase) >= 0;
			if (result.Results != null)
			{
				foreach (ObvilixResultEnvelope envelope in result.Results)
				{
					success &= envelope.Result.IsSuccessful;
					object value = envelope.Result?.Result;
					bool isLogOrProgress = value is LogResult || value is ProgressResult;
					bool isWrapper = isPowerShell && IsOnlyPowerShellResultWrapper(value);
					if (envelope.Result != null && (!envelope.Result.IsSuccessful || (!isLogOrProgress && !isWrapper)))
					{
						visibleResults.Add(envelope);
					}
				}
			}
			if (this._results.ContainsKey(result.RunID))
			{
				string propertyName = this.GetUniquePropertyName(result.Plugin, result.Action, result.NodeName, this._results[result.RunID].Parameters);
				foreach (KeyValuePair<string, object> pair in this.GetActionResultDescription(visibleResults, success, propertyName, isPowerShell))
				{
					this._results[result.RunID].Parameters[pair.Key] = pair.Value;
				}
				this._results[result.RunID].Success = success;
				return;
			}
			TemporaryBuilderActionResultInfo info = new TemporaryBuilderActionResultInfo();
			info.Parameters.Add("Name", this.GetDisplayName(result));
			string newPropertyName = this.GetUniquePropertyName(result.Plugin, result.Action, result.NodeName, info.Parameters);
			foreach (KeyValuePair<string, object> pair in this.GetActionResultDescription(visibleResults, success, newPropertyName, isPowerShell))
			{
				info.Parameters[pair.Key] = pair.Value;
			}
			info.Success = success;
			this._results.Add(result.RunID, info);
		}

		/// <summary>
		/// Maps dots to double underscores, e.g. "Disk.Free" becomes "Disk__Free";
		/// ProcessCompletion reverses the mapping to read values.
		/// </summary>
		private static string GetSafeColumnName(string key)
		{
			if (key.Contains('.'))
			{
				return key.Replace(".", "__");
			}
			return key;
		}

		/// <summary>
		/// Reports whether a value holds nothing but a single property named Result. A PSObject is
		/// judged by its own property list, any other object by its flattened dictionary; null and
		/// strings never count.
		/// </summary>
		private static bool IsOnlyPowerShellResultWrapper(object actionResult)
		{
			if (actionResult == null)
			{
				return false;
			}
			if (actionResult is string)
			{
				return false;
			}
			PSObject psObject = actionResult as PSObject;
			if (psObject != null)
			{
				PSPropertyInfo firstProperty = psObject.Properties.OfType<PSPropertyInfo>().FirstOrDefault();
				return Enumerable.Count(psObject.Properties) == 1 && firstProperty != null && string.Equals(firstProperty.Name, "Result", StringComparison.Ordinal);
			}
			Dictionary<string, object> flattened = DictionaryExtensions.ToFlattenedDictionary(actionResult);
			return flattened != null && flattened.Count == 1 && flattened.ContainsKey("Result");
		}
	}
}
