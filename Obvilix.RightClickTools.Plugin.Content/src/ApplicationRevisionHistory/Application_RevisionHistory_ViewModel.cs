/*
 * Shows how an application stored in the SMS site WMI namespace changed across its revisions,
 * inside a WPF window. AppRevisionHistory creates the window and starts a worker thread running
 * GetRevisionsBackgroundThread. That worker reads every revision's SDMPackageXML through
 * ReadApplicationXMLValue into ApplicationInformation records and every deployment type into
 * DeploymentTypeInformation records, then stores them in the concurrent dictionaries. Picking a
 * revision or a deployment type on the UI thread calls ShowApplicationRevision or
 * ShowDeploymentTypeRevision, which first clear old marks and then pass each old/new value pair
 * through TryUpdate. TryUpdate writes the new value into its control and paints changes yellow;
 * new grid rows get a Highlight flag that HighlightDataGridRows paints once WPF has generated the
 * rows.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;

namespace Obvilix.RightClickTools.Plugin.Content.ApplicationRevisionHistory
{
	/// <summary>
	/// One instance serves one window opened by AppRevisionHistory. Every member except
	/// GetRevisionsBackgroundThread touches WPF controls directly and so must run on the UI thread.
	/// The worker reaches the window only through Application.Current.Dispatcher.Invoke.
	/// </summary>
	public class Application_RevisionHistory_ViewModel
	{
		#region Members
		/// <summary>
		/// Created in AppRevisionHistory before the worker starts. Every other method dereferences
		/// it, so none may run before that call.
		/// </summary>
		ApplicationRevisionHistory window;
		/// <summary>
		/// Worker that fills the dictionaries. It is started once and never joined, and an
		/// exception inside it ends in a single log entry written by AppRevisionHistory.
		/// </summary>
		Thread GetRevisionsThread;
		/// <summary>
		/// True until the first revision has been displayed. ShowApplicationRevision uses it to
		/// wipe the marks produced by comparing against the still-empty controls.
		/// </summary>
		private bool firstClick = true;
        private readonly ILogger<Application_RevisionHistory_ViewModel> _logger;

        #endregion

        #region Properties (UI Visible)
        /// <summary>
        /// Set once in AppRevisionHistory before DataContext is assigned. The class raises no
        /// change notification, so a binding reads it only at that point.
        /// </summary>
        public string Title { get; private set; }
		public string RevAppName { get; set; }
		/// <summary>
		/// CIVersion strings in the order the WMI query returned them. The worker replaces the list
		/// and later copies it into List_Revision as ListBoxItems.
		/// </summary>
		public IList<string> Revisions { get; set; }
		/// <summary>
		/// Keyed by the revision's CIVersion text, which is also the text shown in List_Revision,
		/// so a selected item's content can be used directly as the key.
		/// </summary>
		public ConcurrentDictionary<string, ApplicationInformation> ApplicationData { get; set; }
		/// <summary>
		/// Keyed by AuthoringScopeId/LogicalName/Version of a deployment type; scope S, logical
		/// name DT_1 and version 3 give "S/DT_1/3". The same text is stored in
		/// DeploymentTypeApplicationTab.UniqueID and looked up among the CI_UniqueID values
		/// returned by WMI.
		/// </summary>
		public ConcurrentDictionary<string, DeploymentTypeInformation> DeploymentTypeDictionary { get; set; }
		/// <summary>
		/// Last deployment type version displayed for each logical name (ID), used as the
		/// comparison baseline. A plain Dictionary is enough because only the UI thread reads or
		/// writes it.
		/// </summary>
		public Dictionary<string, DeploymentTypeInformation> OldDeploymentTypeDictionary { get; set; }
		/// <summary>
		/// Cache from category instance unique ID to localized name, shared by all revisions of one
		/// run, so an ID that WMI resolves is queried only once.
		/// </summary>
		public ConcurrentDictionary<string, string> CategoryNames { get; set; }

		#endregion

		#region Classes
		/// <summary>
		/// One row of the supersedence grid. ModelName is filled only on the worker's lookup-cache
		/// entries, and Highlight is written by TryUpdate and read by HighlightDataGridRows.
		/// </summary>
		public class SupersedenceTab
		{
			public string Application { get; set; }
			public string OldDT { get; set; }
			public string ReplacementDT { get; set; }
			public string Active { get; set; }
			public string Uninstall { get; set; }
			public string ModelName { get; set; }
			public bool Highlight { get; set; }
		}
		/// <summary>
		/// Everything shown on the deployment type pages for one version of a deployment type. Most
		/// strings hold display text that the worker has already mapped from the XML codes.
		/// </summary>
		public class DeploymentTypeInformation
		{
			#region Properties
			public string ID { get; set; }
			public string Name { get; set; }
			public string Technology { get; set; }
			public string AdministratorComments { get; set; }
			public string Languages { get; set; }
			public string CreatedDate { get; set; }
			public string CreatedBy { get; set; }
			public string ModifiedDate { get; set; }
			public string ModifiedBy { get; set; }

			//Content Page
			public string ContentLocation { get; set; }
			public bool PersistContent { get; set; }
			public bool ShareContent { get; set; }
			public bool FallbackSource { get; set; }
			public string DeploymentOptions { get; set; }

			//Program Page
			public string InstallationProgram { get; set; }
			public string InstallStartIn { get; set; }
			public string UninstallProgram { get; set; }
			public string UninstallStartIn { get; set; }
			public bool RunAs3264Bit { get; set; }
			public string ProductCode { get; set; }

			//Detection Method Page
			public bool ConfigureRules { get; set; }
			/// <summary>
			/// Filled only for product-code detection, with a single row; enhanced detection sets
			/// ConfigureRules but leaves this empty.
			/// </summary>
			public ObservableCollection<DeploymentTypeRules> Rules { get; set; }
			public bool CustomScript { get; set; }
			public string ScriptType { get; set; }
			/// <summary>
			/// Line count of the detection script, kept as text.
			/// </summary>
			public string ScriptLength { get; set; }

			//User Experience Page
			public string InstallationBehavior { get; set; }
			public string LogonRequirement { get; set; }
			public string InstallationVisibility { get; set; }
			public bool AllowUsersInteract { get; set; }
			public string MaxRunTime { get; set; }
			public string EstimatedRunTime { get; set; }
			/// <summary>
			/// Holds the post-install behaviour text chosen from PostInstallBehavior.
			/// </summary>
			public string EnforceReturnCodes { get; set; }

			//Requirements Page
			public ObservableCollection<DeploymentTypeRequirements> Requirements { get; set; }

			//Return Codes Page
			public ObservableCollection<DeploymentTypeReturnCodes> ReturnCodes { get; set; }

			//Dependencies Page
			public ObservableCollection<DeploymentTypeDependencies> Dependencies { get; set; }

			#endregion
			/// <summary>
			/// Creates all four collections empty, so the worker and TryUpdate can add to them or
			/// iterate them without null checks. A fresh instance therefore serves as an all-empty
			/// baseline in ShowDeploymentTypeRevision.
			/// </summary>
			public DeploymentTypeInformation()
			{
				Rules = new ObservableCollection<DeploymentTypeRules>();
				Requirements = new ObservableCollection<DeploymentTypeRequirements>();
				ReturnCodes = new ObservableCollection<DeploymentTypeReturnCodes>();
				Dependencies = new ObservableCollection<DeploymentTypeDependencies>();
			}
		}

		/// <summary>
		/// Row of the application's deployment type grid. Priority is the 1-based position of the
		/// deployment type in the revision XML, UniqueID keys DeploymentTypeDictionary, and ID (the
		/// logical name) is what TryUpdate uses to keep the selected row across revisions.
		/// </summary>
		public class DeploymentTypeApplicationTab
		{
			public int Priority { get; set; }
			public string Name { get; set; }
			public string Type { get; set; }
			public string Languages { get; set; }
			public string UniqueID { get; set; }
			public bool Highlight { get; set; }
			public string ID { get; set; }
		}

		/// <summary>
		/// Row of the dependencies grid. One row is built per dependency rule, holding the names
		/// resolved for that rule's operands.
		/// </summary>
		public class DeploymentTypeDependencies
		{
			public string Name { get; set; }
			public string Application { get; set; }
			public string DT { get; set; }
			public string AutoInstall { get; set; }
			public bool Highlight { get; set; }
		}

		/// <summary>
		/// Row of the return codes grid. Value and CodeType come from the Code and Class attributes
		/// of an ExitCode element.
		/// </summary>
		public class DeploymentTypeReturnCodes
		{
			public string Value { get; set; }
			public string CodeType { get; set; }
			public string Name { get; set; }
			public string Description { get; set; }
			public bool Highlight { get; set; }
		}

		/// <summary>
		/// Row of the detection rules grid. The worker fills only Clause, so the other text fields
		/// stay null in every row it builds.
		/// </summary>
		public class DeploymentTypeRules
		{
			public string Clause { get; set; }
			public string Connector { get; set; }
			public string ParamOpen { get; set; }
			public string ParamClose { get; set; }
			public string ID { get; set; }
			public bool Highlight { get; set; }
		}

		/// <summary>
		/// Row of the requirements grid. Type holds one requirement's display name and is also the
		/// only field TryUpdate compares.
		/// </summary>
		public class DeploymentTypeRequirements
		{
			public string Type { get; set; }
			public bool Highlight { get; set; }
		}

		/// <summary>
		/// Everything shown on the application pages for one revision, filled by the worker from
		/// the WMI instance and its SDMPackageXML.
		/// </summary>
		public class ApplicationInformation
		{
			//General Properties Page
			public string Name { get; set; }
			public string AdministratorComments { get; set; }
			public string Manufacturer { get; set; }
			public string Version { get; set; }
			public string OptionalReference { get; set; }
			public string Categories { get; set; }
			public string DatePublished { get; set; }
			/// <summary>
			/// True only when the AutoInstall text is exactly "true".
			/// </summary>
			public bool InstallFromTaskSequence { get; set; }
			public string Owners { get; set; }
			public string SupportContacts { get; set; }
			public string CreatedDate { get; set; }
			public string Revision { get; set; }
			public string CreatedBy { get; set; }
			/// <summary>
			/// "Retired" or "Active", derived from IsExpired.
			/// </summary>
			public string Status { get; set; }
			public string ModifiedDate { get; set; }
			public string Superseded { get; set; }
			public string ModifiedBy { get; set; }
			//Catalog Properties Page
			public string SelectedLanguage { get; set; }
			public string LocalizedName { get; set; }
			/// <summary>
			/// Localized category names, each followed by ';'.
			/// </summary>
			public string UserCategories { get; set; }
			public string UserDocumentation { get; set; }
			public string LinkText { get; set; }
			public string PrivacyURL { get; set; }
			public string LocalizedDescription { get; set; }
			public string Keywords { get; set; }
			/// <summary>
			/// Base64 text of the icon, decoded only when the revision is displayed.
			/// </summary>
			public string Icon { get; set; }
			public bool FeaturedApplication { get; set; }

			//Distribtuion Settings Page
			public string DistributionPriority { get; set; }
			public bool PreferredDistributionPoints { get; set; }
			/// <summary>
			/// For a parsed revision exactly one of the three download flags is true.
			/// </summary>
			public bool AutomaticallyDownloadContent { get; set; }
			public bool DeltaDownloadContent { get; set; }
			public bool ManuallyDownloadContent { get; set; }
			/// <summary>
			/// Built fresh for each revision, so TryUpdate can set Highlight on these rows without
			/// touching another revision's rows.
			/// </summary>
			public ObservableCollection<DeploymentTypeApplicationTab> DeploymentTypeGrid { get; set; }
			public ObservableCollection<SupersedenceTab> SupersedenceGrid { get; set; }
		}
		#endregion
		/// <summary>
		/// Stores only the logger. The window and all dictionaries are created later by
		/// AppRevisionHistory, which must run before any other member.
		/// </summary>
		public Application_RevisionHistory_ViewModel(ILogger<Application_RevisionHistory_ViewModel> logger)
		{
			this._logger = logger;
		}

		/// <summary>
		/// Evaluates an XPath against rootNode and returns a string boxed as object. multipleNodes
		/// and attribute choose the output: joined inner texts, joined attribute values, one inner
		/// text or one attribute value. It behaves like ReadApplicationXMLValue except that its
		/// single-node text lookup has no catch, so an XPath error reaches the caller.
		/// </summary>
		public object ReadDeploymentTypeXMLValue(XmlNode rootNode, string path, XmlNamespaceManager namespaceManager, string attribute = "", bool multipleNodes = false)
		{
			if (multipleNodes)
			{
				if (string.IsNullOrEmpty(attribute))
				{
					XmlNodeList nodeList = rootNode.SelectNodes(path, namespaceManager);
					string output = "";
					if (nodeList == null)
					{
						return "";
					}
					foreach (XmlNode item in nodeList)
					{
						// Inner texts are joined with a trailing ';'. For example, nodes "en" and
						// "fr" give "en;fr;", so a caller that splits on ';' gets an empty last
						// entry.
						output = output + item.InnerText + ";";
					}
					return output;
				}
				else
				{
					XmlNodeList nodeList = rootNode.SelectNodes(path, namespaceManager);
					string output = "";
					if (nodeList == null)
					{
						return "";
					}
					foreach (XmlElement item in nodeList)
					{
						// GetAttribute returns an empty string for a missing attribute, so such an
						// element adds just "; ". Attribute values are separated by semicolon and
						// space, unlike the text branch.
						string itemValue = item.GetAttribute(attribute);
						if (itemValue != null)
						{
							output = output + itemValue + "; ";
						}
					}
					return output;
				}
			}
			else
			{
				if (string.IsNullOrEmpty(attribute))
				{
					XmlNode node = rootNode.SelectSingleNode(path, namespaceManager);
					if (node == null)
					{
						return "";
					}
					return node.InnerText;
				}
				else
				{
					// With one node requested and an attribute, every matching element is still
					// visited and the last one's value wins. For three matches the third element's
					// attribute is returned, even when it is empty.
					XmlNodeList nodeList = rootNode.SelectNodes(path, namespaceManager);
					string output = "";
					if (nodeList == null)
					{
						return "";
					}
					foreach (XmlElement item in nodeList)
					{
						string itemValue = item.GetAttribute(attribute);
						if (itemValue != null)
						{
							output = itemValue;
						}
					}
					return output;
				}
			}
		}
		/// <summary>
		/// The XML reader used throughout the worker, for both application and deployment type XML.
		/// It always returns a non-null string and yields "" when nothing matches, which is why
		/// callers call ToLower, Trim or Split on the result without checks.
		/// </summary>
		public object ReadApplicationXMLValue(XmlNode rootNode, string path, XmlNamespaceManager namespaceManager, string attribute = "", bool multipleNodes = false)
		{
			if (multipleNodes)
			{
				if (string.IsNullOrEmpty(attribute))
				{
					XmlNodeList nodeList = rootNode.SelectNodes(path, namespaceManager);
					string output = "";
					if (nodeList == null)
					{
						return "";
					}
					foreach (XmlNode item in nodeList)
					{
						output = output + item.InnerText + ";";
					}
					return output;
				}
				else
				{
					XmlNodeList nodeList = rootNode.SelectNodes(path, namespaceManager);
					string output = "";
					if (nodeList == null)
					{
						return "";
					}
					foreach (XmlElement item in nodeList)
					{
						string itemValue = item.GetAttribute(attribute);
						if (itemValue != null)
						{
							output = output + itemValue + "; ";
						}
					}
					return output;
				}
			}
			else
			{
				if (string.IsNullOrEmpty(attribute))
				{
					// Only this path catches exceptions, for example from an XPath with an unbound
					// prefix, and turns them into an empty string.
					try
					{
						XmlNode node = rootNode.SelectSingleNode(path, namespaceManager);
						if (node == null)
						{
							return "";
						}
						return node.InnerText;
					}
					catch
					{
						return "";
					}
				}
				else
				{
					XmlNodeList nodeList = rootNode.SelectNodes(path, namespaceManager);
					string output = "";
					if (nodeList == null)
					{
						return "";
					}
					// As in the deployment type reader, the last matching element's attribute is
					// returned, so for a single root element this is simply that root's attribute.
					foreach (XmlElement item in nodeList)
					{
						string itemValue = item.GetAttribute(attribute);
						if (itemValue != null)
						{
							output = itemValue;
						}
					}
					return output;
				}
			}
		}
		/// <summary>
		/// Prepares a value for a single-quoted WQL literal. Backslashes are doubled first and
		/// quotes escaped second, so O'Neil\x becomes O\'Neil\\x; in the other order the backslash
		/// added before the quote would be doubled too. Null passes through unchanged. The LIKE
		/// wildcards % and _ are not escaped, so they keep their pattern meaning in the LIKE
		/// queries below.
		/// </summary>
		private static string EscapeWqlString(string value)
		{
			if (value == null)
			{
				return value;
			}
			return value.Replace("\\", "\\\\").Replace("'", "\\'");
		}
		/// <summary>
		/// Paints each generated row yellow when its item has Highlight set, across the six grids.
		/// ContainerFromItem returns null for rows WPF has not created yet, such as grids on hidden
		/// tabs or rows scrolled out under virtualization, so those rows are skipped. That is why
		/// callers queue this pass at ApplicationIdle, and again on every tab change. This pass
		/// never clears a background.
		/// </summary>
		private void HighlightDataGridRows()
		{
			#region DT Applications
			if (window.Depl_Data_Types.ItemsSource != null)
			{
				// The foreach casts every item to the grid's row type, so each grid's ItemsSource
				// must hold only that type.
				foreach (DeploymentTypeApplicationTab item in window.Depl_Data_Types.ItemsSource)
				{
					DataGridRow row = window.Depl_Data_Types.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
					if (item.Highlight == true && row != null)
					{
						try
						{
							row.Background = Brushes.Yellow;
						}
						catch(Exception ex)
						{
							_logger.LogError("HighlightDataGridRows()", ex);
						}
					}
				}
			}
			#endregion

			#region Supersedence
			if (window.Super_Data_Supersedes.ItemsSource != null)
			{
				foreach (SupersedenceTab item in window.Super_Data_Supersedes.ItemsSource)
				{
					DataGridRow row = window.Super_Data_Supersedes.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
					if (item.Highlight == true && row != null)
					{
						try
						{
							row.Background = Brushes.Yellow;
						}
						catch(Exception ex)
						{
							_logger.LogError("HighlightDataGridRows()", ex);
						}
					}
				}
			}
			#endregion

			#region Deployment Type Rules
			if (window.DeplT_Det_Data_Rules.ItemsSource != null)
			{
				foreach (DeploymentTypeRules item in window.DeplT_Det_Data_Rules.ItemsSource)
				{
					DataGridRow row = window.DeplT_Det_Data_Rules.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
					if (item.Highlight == true && row != null)
					{
						try
						{
							row.Background = Brushes.Yellow;
						}
						catch(Exception ex)
						{
							_logger.LogError("HighlightDataGridRows()", ex);
						}
					}
				}
			}
			#endregion

			#region Deployment Type Requirements
			if (window.DeplT_Req_Data_Requirements.ItemsSource != null)
			{
				foreach (DeploymentTypeRequirements item in window.DeplT_Req_Data_Requirements.ItemsSource)
				{
					DataGridRow row = window.DeplT_Req_Data_Requirements.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
					if (item.Highlight == true && row != null)
					{
						try
						{
							row.Background = Brushes.Yellow;
						}
						catch(Exception ex)
						{
							_logger.LogError("HighlightDataGridRows()", ex);
						}
					}
				}
			}
			#endregion

			#region Deployment Type Return Codes
			if (window.DeplT_Ret_Data_Codes.ItemsSource != null)
			{
				foreach (DeploymentTypeReturnCodes item in window.DeplT_Ret_Data_Codes.ItemsSource)
				{
					DataGridRow row = window.DeplT_Ret_Data_Codes.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
					if (item.Highlight == true && row != null)
					{
						try
						{
							row.Background = Brushes.Yellow;
						}
						catch(Exception ex)
						{
							_logger.LogError("HighlightDataGridRows()", ex);
						}
					}
				}
			}
			#endregion

			#region Deployment Type Dependencies
			if (window.DeplT_Dep_Data_Dependencies.ItemsSource != null)
			{
				foreach (DeploymentTypeDependencies item in window.DeplT_Dep_Data_Dependencies.ItemsSource)
				{
					DataGridRow row = window.DeplT_Dep_Data_Dependencies.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
					if (item.Highlight == true && row != null)
					{
						try
						{
							row.Background = Brushes.Yellow;
						}
						catch(Exception ex)
						{
							_logger.LogError("HighlightDataGridRows()", ex);
						}
					}
				}
			}
			#endregion
		}
		/// <summary>
		/// Compares the value now shown (originalObject) with the value to show (newObject) and
		/// writes newObject into control. A change is marked yellow on the control, or on tempBlock
		/// for RadioButton and Image, and also on mainTab and deploymentTypeTab. The comparison
		/// branch is chosen from the runtime types; a pair that matches no branch, such as a null
		/// on either side of a string pair, is written but not marked.
		/// </summary>
		public void TryUpdate(object originalObject, object newObject, object control, TabItem mainTab, TabItem deploymentTypeTab = null, TextBlock tempBlock = null)
		{
			bool updated = false;
			// Ordinal string comparison; "Install" against "install" counts as a change.
			if (originalObject is string && newObject is string)
			{
				string orginalValue = originalObject as string;
				string newValue = newObject as string;
				if (orginalValue != newValue)
				{
					updated = true;
				}
			}
			else if (originalObject is bool && newObject is bool)
			{
				// CheckBox.IsChecked is a bool?, which boxes to a plain bool when it has a value
				// and so lands here. An indeterminate (null) value matches no branch.
				bool orginalValue = (bool)originalObject;
				bool newValue = (bool)newObject;
				if (orginalValue != newValue)
				{
					updated = true;
				}
			}
			else if (originalObject is BitmapImage || newObject is BitmapImage)
			{
				// Two BitmapImage instances are not compared by reference. Both are encoded as BMP
				// and the byte arrays compared, so the same icon decoded twice counts as
				// unchanged. One side null and the other not counts as a change; both null never
				// enters this branch.
				BitmapImage originalImage = originalObject as BitmapImage;
				BitmapImage newImage = newObject as BitmapImage;
				if (originalImage != null)
				{
					if (newImage != null)
					{
						byte[] orginalValue = new byte[0];
						byte[] newValue = new byte[0];
						try
						{
							BmpBitmapEncoder originalEncoder = new BmpBitmapEncoder();
							BmpBitmapEncoder newEncoder = new BmpBitmapEncoder();
							originalEncoder.Frames.Add(BitmapFrame.Create(originalImage));
							newEncoder.Frames.Add(BitmapFrame.Create(newImage));
							using (MemoryStream stream = new MemoryStream())
							{
								originalEncoder.Save(stream);
								orginalValue = stream.ToArray();
							}
							using (MemoryStream stream = new MemoryStream())
							{
								newEncoder.Save(stream);
								newValue = stream.ToArray();
							}
							if (orginalValue.SequenceEqual(newValue) == false)
							{
								updated = true;
							}
						}
						catch(Exception ex)
						{
							// An encoding failure is only logged and leaves updated false, so the
							// new image is still shown but not marked.
							_logger.LogError("TryUpdate()", ex);
						}
					}
					else
					{
						updated = true;
					}
				}
				else if (newImage != null)
				{
					updated = true;
				}
			}
			else if (newObject is ObservableCollection<SupersedenceTab>)
			{
				// Each new row is marked when no original row equals it on every compared field,
				// regardless of row order. When originalObject is not this collection type, for
				// example a null ItemsSource on first display, no row's Highlight is touched.
				ObservableCollection<SupersedenceTab> orginalValue = originalObject as ObservableCollection<SupersedenceTab>;
				ObservableCollection<SupersedenceTab> newValue = newObject as ObservableCollection<SupersedenceTab>;
				if (orginalValue != null)
				{
					foreach (SupersedenceTab newTab in newValue)
					{
						bool exists = false;
						foreach (SupersedenceTab originalTab in orginalValue)
						{
							if (newTab.Application == originalTab.Application &&
							   newTab.OldDT == originalTab.OldDT &&
							   newTab.ReplacementDT == originalTab.ReplacementDT &&
							   newTab.Active == originalTab.Active &&
							   newTab.Uninstall == originalTab.Uninstall &&
							   newTab.ModelName == originalTab.ModelName &&
							   newTab.OldDT == originalTab.OldDT &&
							   newTab.ReplacementDT == originalTab.ReplacementDT &&
							   newTab.Active == originalTab.Active &&
							   newTab.Uninstall == originalTab.Uninstall &&
							   newTab.ModelName == originalTab.ModelName)
							{
								exists = true;
							}
						}
						if (exists == false)
						{
							newTab.Highlight = true;
							updated = true;
						}
						else
						{
							newTab.Highlight = false;
						}
					}
					// A count difference also sets updated, which is how a removed row is noticed
					// even though removed rows are not displayed.
					if (orginalValue.Count != newValue.Count)
					{
						updated = true;
					}
				}
				// The new collection becomes the grid's ItemsSource; the row flags set above are
				// painted later by HighlightDataGridRows.
				if (control is DataGrid)
				{
					(control as DataGrid).ItemsSource = newValue;
				}
			}
			else if (newObject is ObservableCollection<DeploymentTypeApplicationTab>)
			{
				// Rows match on Languages, Name, Priority and Type. UniqueID and ID are not
				// compared, so a new version of an otherwise unchanged deployment type is not
				// marked.
				ObservableCollection<DeploymentTypeApplicationTab> orginalValue = originalObject as ObservableCollection<DeploymentTypeApplicationTab>;
				ObservableCollection<DeploymentTypeApplicationTab> newValue = newObject as ObservableCollection<DeploymentTypeApplicationTab>;
				if (orginalValue != null)
				{
					foreach (DeploymentTypeApplicationTab newTab in newValue)
					{
						bool exists = false;
						foreach (DeploymentTypeApplicationTab originalTab in orginalValue)
						{
							if (newTab.Languages == originalTab.Languages &&
								newTab.Name == originalTab.Name &&
								newTab.Priority == originalTab.Priority &&
								newTab.Type == originalTab.Type)
							{
								exists = true;
							}
						}
						if (exists == false)
						{
							newTab.Highlight = true;
							updated = true;
						}
						else
						{
							newTab.Highlight = false;
						}
					}
					if (orginalValue.Count != newValue.Count)
					{
						updated = true;
					}
				}
				if (control is DataGrid)
				{
					// Before ItemsSource is replaced, the ID of the selected row is remembered;
					// afterwards the row with the same ID in the new collection is selected again.
					// For example, with DT_1 selected in revision 5, switching to revision 4
					// reselects revision 4's DT_1 row. Setting SelectedItem raises the grid's
					// SelectionChanged, which shows that version through
					// ShowDeploymentTypeRevision.
					string uniqueID = "";
					DataGrid dgControl = control as DataGrid;
					if(dgControl.ItemsSource != null)
					{
						foreach (DeploymentTypeApplicationTab dtTab in dgControl.ItemsSource)
						{
							DataGridRow row = dgControl.ItemContainerGenerator.ContainerFromItem(dtTab) as DataGridRow;
							try
							{
								// Only a row whose container has been generated can report
								// IsSelected, so the selection is found only when that container
								// exists.
								if (row != null && row.IsSelected == true)
								{
									uniqueID = dtTab.ID;
								}
							}
							catch(Exception ex)
							{
								_logger.LogError("TryUpdate()", ex);
							}
						}
					}
					dgControl.ItemsSource = newValue;
					// i counts positions while enumerating, so Items[i] is the item currently
					// being enumerated.
					int i = 0;
					if(dgControl.ItemsSource != null)
					{
						foreach (DeploymentTypeApplicationTab dtTab in dgControl.ItemsSource)
						{
							DataGridRow row = dgControl.ItemContainerGenerator.ContainerFromItem(dtTab) as DataGridRow;
							if (uniqueID == dtTab.ID)
							{
								try
								{
									dgControl.SelectedItem = dgControl.Items[i];
								}
								catch(Exception ex)
								{
									_logger.LogError("TryUpdate()", ex);
								}
							}
							i++;
						}
					}
				}
			}
			else if (newObject is ObservableCollection<DeploymentTypeRules>)
			{
				// Rules match on Clause, Connector, ID and both parenthesis fields. The worker
				// fills only Clause, so in practice the clause text decides.
				ObservableCollection<DeploymentTypeRules> orginalValue = originalObject as ObservableCollection<DeploymentTypeRules>;
				ObservableCollection<DeploymentTypeRules> newValue = newObject as ObservableCollection<DeploymentTypeRules>;
				if (orginalValue != null)
				{
					foreach (DeploymentTypeRules newTab in newValue)
					{
						bool exists = false;
						foreach (DeploymentTypeRules originalTab in orginalValue)
						{
							if (newTab.Clause == originalTab.Clause &&
							   newTab.Connector == originalTab.Connector &&
							   newTab.ID == originalTab.ID &&
							   newTab.ParamClose == originalTab.ParamClose &&
							   newTab.ParamOpen == originalTab.ParamOpen)
							{
								exists = true;
							}
						}
						if (exists == false)
						{
							newTab.Highlight = true;
							updated = true;
						}
						else
						{
							newTab.Highlight = false;
						}
					}
					if (orginalValue.Count != newValue.Count)
					{
						updated = true;
					}
				}
				if (control is DataGrid)
				{
					(control as DataGrid).ItemsSource = newValue;
				}
			}
			else if (newObject is ObservableCollection<DeploymentTypeRequirements>)
			{
				// Requirements match on Type alone. Two rows with the same display name both count
				// as present when the original has that name once, but the differing count still
				// sets updated.
				ObservableCollection<DeploymentTypeRequirements> orginalValue = originalObject as ObservableCollection<DeploymentTypeRequirements>;
				ObservableCollection<DeploymentTypeRequirements> newValue = newObject as ObservableCollection<DeploymentTypeRequirements>;
				if (orginalValue != null)
				{
					foreach (DeploymentTypeRequirements newTab in newValue)
					{
						bool exists = false;
						foreach (DeploymentTypeRequirements originalTab in orginalValue)
						{
							if (newTab.Type == originalTab.Type)
							{
								exists = true;
							}
						}
						if (exists == false)
						{
							newTab.Highlight = true;
							updated = true;
						}
						else
						{
							newTab.Highlight = false;
						}
					}
					if (orginalValue.Count != newValue.Count)
					{
						updated = true;
					}
				}
				if (control is DataGrid)
				{
					(control as DataGrid).ItemsSource = newValue;
				}
			}
			else if (newObject is ObservableCollection<DeploymentTypeReturnCodes>)
			{
				// Match on all four fields. Description is never filled by the worker, so it is
				// null on both sides.
				ObservableCollection<DeploymentTypeReturnCodes> orginalValue = originalObject as ObservableCollection<DeploymentTypeReturnCodes>;
				ObservableCollection<DeploymentTypeReturnCodes> newValue = newObject as ObservableCollection<DeploymentTypeReturnCodes>;
				if (orginalValue != null)
				{
					foreach (DeploymentTypeReturnCodes newTab in newValue)
					{
						bool exists = false;
						foreach (DeploymentTypeReturnCodes originalTab in orginalValue)
						{
							if (newTab.CodeType == originalTab.CodeType &&
							   newTab.Description == originalTab.Description &&
							   newTab.Name == originalTab.Name &&
							   newTab.Value == originalTab.Value)
							{
								exists = true;
							}
						}
						if (exists == false)
						{
							newTab.Highlight = true;
							updated = true;
						}
						else
						{
							newTab.Highlight = false;
						}
					}
					if (orginalValue.Count != newValue.Count)
					{
						updated = true;
					}
				}
				if (control is DataGrid)
				{
					(control as DataGrid).ItemsSource = newValue;
				}
			}
			else if (newObject is ObservableCollection<DeploymentTypeDependencies>)
			{
				// Match on Application, AutoInstall, DT and Name.
				ObservableCollection<DeploymentTypeDependencies> orginalValue = originalObject as ObservableCollection<DeploymentTypeDependencies>;
				ObservableCollection<DeploymentTypeDependencies> newValue = newObject as ObservableCollection<DeploymentTypeDependencies>;
				if (orginalValue != null)
				{
					foreach (DeploymentTypeDependencies newTab in newValue)
					{
						bool exists = false;
						foreach (DeploymentTypeDependencies originalTab in orginalValue)
						{
							if (newTab.Application == originalTab.Application &&
								newTab.AutoInstall == originalTab.AutoInstall &&
								newTab.DT == originalTab.DT &&
								newTab.Name == originalTab.Name)
							{
								exists = true;
							}
						}
						if (exists == false)
						{
							newTab.Highlight = true;
							updated = true;
						}
						else
						{
							newTab.Highlight = false;
						}
					}
					if (orginalValue.Count != newValue.Count)
					{
						updated = true;
					}
				}
				if (control is DataGrid)
				{
					(control as DataGrid).ItemsSource = newValue;
				}
			}
			// For a TextBox the new value must be a string; anything else sets Text to null. The
			// box's own background carries the mark.
			if (control is TextBox)
			{
				TextBox cControl = control as TextBox;
				if (updated == true)
				{
					cControl.Background = Brushes.Yellow;
				}
				cControl.Text = newObject as string;
			}
			else if (control is CheckBox)
			{
				// The CheckBox's own background carries the mark and tempBlock is ignored here.
				// newObject must be a bool, because the unboxing cast throws for null or any other
				// type.
				CheckBox cControl = control as CheckBox;
				if (updated == true)
				{
					cControl.Background = Brushes.Yellow;
				}
				_logger.LogDebug("TryUpdate() - " + cControl.Name + " - New Object = " + ((bool)newObject).ToString());
				cControl.IsChecked = (bool)newObject;
				_logger.LogDebug("TryUpdate() - " + cControl.Name + " - IsChecked = " + cControl.IsChecked.ToString());
			}
			else if (control is RadioButton)
			{
				// For a RadioButton the mark goes on tempBlock, which callers must pass whenever a
				// change is possible. newObject must be a bool.
				RadioButton cControl = control as RadioButton;
				if (updated == true)
				{
					tempBlock.Background = Brushes.Yellow;
				}
				cControl.IsChecked = (bool)newObject;
			}
			else if (control is Label)
			{
				Label cControl = control as Label;
				if (updated == true)
				{
					cControl.Background = Brushes.Yellow;
				}
				cControl.Content = newObject as string;
			}
			else if (control is Image)
			{
				// Marked through tempBlock as for RadioButton. A null newObject clears the image.
				Image cControl = control as Image;
				if (updated == true)
				{
					tempBlock.Background = Brushes.Yellow;
				}
				BitmapImage cImage = newObject as BitmapImage;
				cControl.Source = cImage;
			}
			// Any change also marks the page's tab and, for deployment type fields, the deployment
			// type sub-tab. An unchanged value never clears these marks; RestApplicationColors and
			// ResetDTColors do that before each display.
			if (updated == true)
			{
				mainTab.Background = Brushes.Yellow;
				if (deploymentTypeTab != null)
				{
					deploymentTypeTab.Background = Brushes.Yellow;
				}
			}
		}
		/// <summary>
		/// Recursively removes highlight colours. A TextBox goes back to White, a TabItem header to
		/// LightGray, and Label and TextBlock backgrounds are cleared, including a TextBlock used
		/// as the content of a Label, CheckBox or RadioButton. It descends only through Border,
		/// DockPanel and StackPanel; any other element type, such as a Grid or DataGrid, is neither
		/// changed nor descended into.
		/// </summary>
		public void ResetObjectColor(object child)
		{
			if (child is TextBox)
			{
				(child as TextBox).Background = System.Windows.Media.Brushes.White;
			}
			else if(child is Border)
			{
				Border cControl = child as Border;
				ResetObjectColor(cControl.Child);
			}
			else if (child is Label)
			{
				Label cControl = child as Label;
				object cControlObject = cControl.Content;
				if(cControlObject is TextBlock)
				{
					(cControlObject as TextBlock).Background = null;
				}
				cControl.Background = null;
			}
			else if (child is TextBlock)
			{
				(child as TextBlock).Background = null;
			}
			else if (child is CheckBox)
			{
				CheckBox cControl = child as CheckBox;
				object cControlObject = cControl.Content;
				if (cControlObject is TextBlock)
				{
					(cControlObject as TextBlock).Background = null;
				}
			}
			else if (child is RadioButton)
			{
				RadioButton cControl = child as RadioButton;
				object cControlObject = cControl.Content;
				if (cControlObject is TextBlock)
				{
					(cControlObject as TextBlock).Background = null;
				}
			}
			else if (child is TabItem)
			{
				(child as TabItem).Background = System.Windows.Media.Brushes.LightGray;
			}
			else if(child is DockPanel)
			{
				DockPanel cControl = child as DockPanel;
				foreach (var grandchild in cControl.Children)
				{
					ResetObjectColor(grandchild);
				}
			}
			else if (child is StackPanel)
			{
				StackPanel cControl = child as StackPanel;
				foreach (var grandchild in cControl.Children)
				{
					ResetObjectColor(grandchild);
				}
			}
		}

		/// <summary>
		/// Clears marks on the General, Catalog and Distribution Settings pages and on every
		/// top-level tab header. This runs before a revision is shown, so only differences from the
		/// previous revision remain yellow afterwards.
		/// </summary>
		public void RestApplicationColors()
		{
			foreach (var child in window.Grid_General.Children)
			{
				ResetObjectColor(child);
			}
			foreach (var child in window.Grid_Catalog.Children)
			{
				ResetObjectColor(child);
			}
			foreach (var child in window.Grid_DistributionSettings.Children)
			{
				ResetObjectColor(child);
			}
			foreach (var child in window.Tab_Control.Items)
			{
				ResetObjectColor(child);
			}
		}
		/// <summary>
		/// Walks only the General, Content, Program, Detection and User Experience deployment type
		/// grids, plus every deployment type sub-tab header.
		/// </summary>
		public void ResetDTColors()
		{
			foreach (var child in window.Grid_Depl_General.Children)
			{
				ResetObjectColor(child);
			}
			foreach (var child in window.Grid_Depl_Content.Children)
			{
				ResetObjectColor(child);
			}
			foreach (var child in window.Grid_Depl_Program.Children)
			{
				ResetObjectColor(child);
			}
			foreach (var child in window.Grid_Depl_Detection.Children)
			{
				ResetObjectColor(child);
			}
			foreach (var child in window.Grid_Depl_UserExperience.Children)
			{
				ResetObjectColor(child);
			}
			foreach (var child in window.TabControl_DeploymentTypes.Items)
			{
				ResetObjectColor(child);
			}
		}
		/// <summary>
		/// Runs on the worker thread and works in two passes. The first pass builds one
		/// ApplicationInformation per revision from SDMPackageXML and collects every deployment
		/// type's XML along the way. The second pass builds one DeploymentTypeInformation per
		/// collected XML and adds creation and modification data from WMI. Each Dispatcher.Invoke
		/// blocks until the UI thread has run its action. Any exception ends the run, is logged by
		/// the caller and leaves the dictionaries partly filled.
		/// </summary>
		public void GetRevisionsBackgroundThread(string modelID, string server, string siteCode)
		{
			Application.Current.Dispatcher.Invoke(() => { window.Lbl_Status.Content = "Querying WMI for Application Information..."; });
			// Ends holding the ModelName of the last revision enumerated; the second pass uses it
			// to find all of the application's deployment types.
			string appModelName = "";

			// Raw DeploymentType XML from every revision, one entry per deployment type per
			// revision, so a deployment type appears once for each revision that contains it.
			List<string> deploymentXMLs = new List<string>();
			string wmiQuery = "Select * from SMS_Application where ModelID='" + EscapeWqlString(modelID) + "'";
			// The same scope serves every later query in this run, including the category,
			// supersedence, deployment type and dependency lookups.
			ManagementScope wmiScope = new ManagementScope(@"\\" + server + @"\root\sms\site_" + siteCode + "");
			ObjectQuery wmiObjectQuery = new ObjectQuery(wmiQuery);
			ManagementObjectSearcher wmiObjectSearcher = new ManagementObjectSearcher(wmiScope, wmiObjectQuery);
			_logger.LogDebug("GetRevisionsBackgroundThread() - Query = " + wmiQuery);
			ManagementObjectCollection wmiObjects = wmiObjectSearcher.Get();
			Revisions = new List<string>();
			// Cache of superseded deployment types already resolved through WMI, matched by
			// ModelName and kept across all revisions, so each one is queried only once per run.
			List<SupersedenceTab> oldSupersedence = new List<SupersedenceTab>();
			Application.Current.Dispatcher.Invoke(() => { window.Lbl_Status.Content = "Parsing revision data..."; });
			_logger.LogDebug("GetRevisionsBackgroundThread() - Number of revisions = " + wmiObjects.Count);
			foreach (ManagementObject wmiObject in wmiObjects)
			{
				appModelName = wmiObject["ModelName"] as string;
				_logger.LogDebug("GetRevisionsBackgroundThread() - AppModelName = " + appModelName);

				// Reloads the full instance so that all properties can be read before
				// SDMPackageXML and the others are used.
				wmiObject.Get();
				string version = wmiObject["CIVersion"].ToString();
				Application.Current.Dispatcher.Invoke(() => { window.Lbl_Status.Content = "Getting revision " + version + "..."; });
				Revisions.Add(version);
				ApplicationInformation appInfo = new ApplicationInformation();
				XmlDocument sdmPackageXML = new XmlDocument();
				sdmPackageXML.LoadXml(wmiObject["SDMPackageXML"] as string);
				// The digest's default namespace gets the prefix ns because XPath cannot match
				// elements in a default namespace without a prefix.
				XmlNamespaceManager namespaceManager = new XmlNamespaceManager(sdmPackageXML.NameTable);
				namespaceManager.AddNamespace("ns", sdmPackageXML.DocumentElement.NamespaceURI);
				XmlNode rootNode = sdmPackageXML.DocumentElement;
				appInfo.Name = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:Title", namespaceManager) as string;
				appInfo.AdministratorComments = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:Description", namespaceManager) as string;
				appInfo.Manufacturer = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:Publisher", namespaceManager) as string;
				appInfo.Version = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:SoftwareVersion", namespaceManager) as string;
				appInfo.OptionalReference = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:CustomId", namespaceManager) as string;
				// Administrative category names come straight from the WMI instance and are joined
				// with a trailing comma, so ["A","B"] gives "A,B,". Without an array the property
				// stays null.
				string[] categories = wmiObject["LocalizedCategoryInstanceNames"] as string[];
				string categoryString = "";
				if (categories != null)
				{
					foreach (string category in categories)
					{
						categoryString = categoryString + category + ",";
					}
					appInfo.Categories = categoryString;
				}
				appInfo.DatePublished = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:ReleaseDate", namespaceManager) as string;
				// Only the exact lowercase text "true" counts here; several later flags compare
				// case-insensitively instead.
				if ((ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:AutoInstall", namespaceManager) as string) == "true")
				{
					appInfo.InstallFromTaskSequence = true;
				}
				else
				{
					appInfo.InstallFromTaskSequence = false;
				}
				// Owner and contact IDs come from the Id attributes, joined with "; ".
				appInfo.Owners = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:Owners/ns:User", namespaceManager, "Id", true) as string;
				appInfo.SupportContacts = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:Contacts/ns:User", namespaceManager, "Id", true) as string;
				// ManagementDateTimeConverter parses the DMTF datetime string, and the result is
				// stored as text formatted with the current culture.
				DateTime createdTime = ManagementDateTimeConverter.ToDateTime(wmiObject["DateCreated"] as string);
				appInfo.CreatedDate = createdTime.ToString();
				appInfo.CreatedBy = wmiObject["CreatedBy"] as string;
				if ((bool)wmiObject["IsExpired"] == true)
				{
					appInfo.Status = "Retired";
				}
				else
				{
					appInfo.Status = "Active";
				}
				DateTime modifiedTime = ManagementDateTimeConverter.ToDateTime(wmiObject["DateLastModified"] as string);
				appInfo.ModifiedDate = modifiedTime.ToString();
				// IsSuperseded is compared as text, so its boolean value turns into "Yes" or "No".
				appInfo.Superseded = wmiObject["IsSuperseded"].ToString();
				if (appInfo.Superseded.ToLower() == "true")
				{
					appInfo.Superseded = "Yes";
				}
				else
				{
					appInfo.Superseded = "No";
				}
				appInfo.ModifiedBy = wmiObject["LastModifiedBy"] as string;
				// SelectedLanguage is the Language attribute of the last DisplayInfo/Info element,
				// while LocalizedName below comes from the Title of the first Info element.
				appInfo.SelectedLanguage = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:DisplayInfo/ns:Info", namespaceManager, "Language").ToString();
				appInfo.LocalizedName = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:DisplayInfo/ns:Info/ns:Title", namespaceManager).ToString();
				// The Tag inner texts are category instance unique IDs joined with ';'. Each is
				// turned into its localized name, taken from CategoryNames when cached and
				// otherwise fetched by a WMI query whose result is then cached.
				string TempCategories = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:DisplayInfo/ns:Info/ns:UserCategories/ns:Tag", namespaceManager, "", true) as string;
				string userCategories = "";
				foreach (string category in TempCategories.Split(';'))
				{
					// The split also yields an empty last entry from the trailing ';', and that
					// entry goes through the same lookup. An ID the query does not resolve is
					// neither cached nor appended, so it is queried again for later revisions.
					if (CategoryNames.ContainsKey(category) == false)
					{
						wmiQuery = "Select LocalizedCategoryInstanceName from SMS_CategoryInstance where CategoryInstance_UniqueID = '" + EscapeWqlString(category) + "'";
						wmiObjectQuery = new ObjectQuery(wmiQuery);
						wmiObjectSearcher = new ManagementObjectSearcher(wmiScope, wmiObjectQuery);
						foreach (ManagementObject cat in wmiObjectSearcher.Get())
						{
							// If the query returns several rows, every name is appended but the
							// cache keeps only the last.
							CategoryNames[category] = cat["LocalizedCategoryInstanceName"] as string;
							userCategories = userCategories + cat["LocalizedCategoryInstanceName"] + ";";
						}
					}
					else
					{
						userCategories = userCategories + CategoryNames[category] + ";";
					}
				}
				appInfo.UserCategories = userCategories;

				appInfo.UserDocumentation = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:DisplayInfo/ns:Info/ns:InfoUrl", namespaceManager) as string;
				appInfo.LinkText = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:DisplayInfo/ns:Info/ns:InfoUrlText", namespaceManager) as string;
				appInfo.PrivacyURL = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:DisplayInfo/ns:Info/ns:PrivacyUrl", namespaceManager) as string;
				appInfo.LocalizedDescription = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:DisplayInfo/ns:Info/ns:Description", namespaceManager) as string;
				appInfo.Keywords = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:DisplayInfo/ns:Info/ns:Tags/ns:Tag", namespaceManager, "", true) as string;
				appInfo.Icon = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Resources/ns:Icon/ns:Data", namespaceManager) as string;
				// The unboxing cast requires Featured to be a uint; only the value 1 marks the
				// application as featured.
				if ((uint)wmiObject["Featured"] == 1)
				{
					appInfo.FeaturedApplication = true;
				}
				else
				{
					appInfo.FeaturedApplication = false;
				}
				string priority = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:HighPriority", namespaceManager).ToString();
				_logger.LogDebug("GetRevisionsBackgroundThread() - Priority = " + priority);

				// HighPriority maps "3" to Low and "1" to High. Anything else, including "2" or
				// the empty string of a missing element, becomes Medium.
				if (priority == "3")
				{
					appInfo.DistributionPriority = "Low";
				}
				else if (priority == "1")
				{
					appInfo.DistributionPriority = "High";
				}
				else
				{
					appInfo.DistributionPriority = "Medium";
				}
				// Requires the exact lowercase text "true".
				if (ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:SendToProtectedDP", namespaceManager).ToString() == "true")
				{
					appInfo.PreferredDistributionPoints = true;
				}
				else
				{
					appInfo.PreferredDistributionPoints = false;
				}
				string AutoDownload = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:AutoDistribute", namespaceManager).ToString();
				string DeltaDownload = ReadApplicationXMLValue(rootNode, "/ns:AppMgmtDigest/ns:Application/ns:DownloadDelta", namespaceManager).ToString();
				// Exactly one of the three download flags ends up true. AutoDistribute wins over
				// DownloadDelta, and neither being true gives the manual option; if both are
				// "true", only automatic is set.
				if (AutoDownload.ToLower() == "true")
				{
					appInfo.AutomaticallyDownloadContent = true;
					appInfo.DeltaDownloadContent = false;
					appInfo.ManuallyDownloadContent = false;
				}
				else if (DeltaDownload.ToLower() == "true")
				{
					appInfo.AutomaticallyDownloadContent = false;
					appInfo.DeltaDownloadContent = true;
					appInfo.ManuallyDownloadContent = false;
				}
				else
				{
					appInfo.AutomaticallyDownloadContent = false;
					appInfo.DeltaDownloadContent = false;
					appInfo.ManuallyDownloadContent = true;
				}
				// Deployment types in document order; each one's position becomes the Priority
				// shown in the grid.
				XmlNodeList deploymentNodes = rootNode.SelectNodes("/ns:AppMgmtDigest/ns:DeploymentType", namespaceManager);
				uint appPriority = 0;
				if (deploymentNodes != null)
				{

					ObservableCollection<DeploymentTypeApplicationTab> dtICollection = new ObservableCollection<DeploymentTypeApplicationTab>();
					ObservableCollection<SupersedenceTab> suICollection = new ObservableCollection<SupersedenceTab>();
					foreach (XmlNode node in deploymentNodes)
					{

						DeploymentTypeApplicationTab dtInfosTemp = new DeploymentTypeApplicationTab();
						XmlDocument deploymentXML = new XmlDocument();
						// Each deployment type is reparsed as its own document so that absolute
						// paths starting at /dt:DeploymentType resolve from its root. Its raw XML
						// is also kept for the second pass.
						deploymentXML.LoadXml(node.OuterXml);
						deploymentXMLs.Add(node.OuterXml);
						namespaceManager.AddNamespace("dt", deploymentXML.DocumentElement.NamespaceURI);
						XmlElement deploymentRootNode = deploymentXML.DocumentElement;
						// appPriority starts at 0 and is incremented before use, so the first
						// deployment type gets Priority 1.
						appPriority++;
						dtInfosTemp.Name = ReadApplicationXMLValue(deploymentRootNode, "/dt:DeploymentType/dt:Title", namespaceManager) as string;
						dtInfosTemp.Languages = ReadApplicationXMLValue(deploymentRootNode, "/dt:DeploymentType/dt:Languages/dt:Lang", namespaceManager, "", true) as string;
						dtInfosTemp.Type = ReadApplicationXMLValue(deploymentRootNode, "/dt:DeploymentType/dt:Technology", namespaceManager) as string;
						dtInfosTemp.Priority = (int)appPriority;
						string logicalName = ReadApplicationXMLValue(deploymentRootNode, "/dt:DeploymentType", namespaceManager, "LogicalName") as string;
						string appScopeID = ReadApplicationXMLValue(deploymentRootNode, "/dt:DeploymentType", namespaceManager, "AuthoringScopeId") as string;
						string dtVersion = ReadApplicationXMLValue(deploymentRootNode, "/dt:DeploymentType", namespaceManager, "Version") as string;
						// Same key format as DeploymentTypeDictionary; scope S, logical name DT_1
						// and version 3 give "S/DT_1/3".
						string uniqueID = appScopeID + "/" + logicalName + "/" + dtVersion;
						dtInfosTemp.UniqueID = uniqueID;
						dtInfosTemp.ID = logicalName;
						dtICollection.Add(dtInfosTemp);

						// Supersedence is stored inside each deployment type. Every
						// DeploymentTypeRule under Supersedes becomes one row naming this
						// deployment type as the replacement.
						XmlNode superNode = deploymentRootNode.SelectSingleNode("/dt:DeploymentType/dt:Supersedes",namespaceManager);
						if (superNode != null)
						{
							XmlDocument supersedeXML = new XmlDocument();
							supersedeXML.LoadXml(superNode.OuterXml);
							namespaceManager.AddNamespace("su", supersedeXML.DocumentElement.NamespaceURI);
							// The rules prefix sp is bound to a literal namespace URI, while su
							// and st take the namespaces of the reparsed nodes.
							namespaceManager.AddNamespace("sp", "http://schemas.microsoft.com/SystemsCenterConfigurationManager/2009/06/14/Rules");
							foreach (XmlNode supersendingNode in supersedeXML.DocumentElement.SelectNodes("/dt:Supersedes/sp:DeploymentTypeRule", namespaceManager))
							{
								SupersedenceTab suTemp = new SupersedenceTab();
								XmlDocument suXML = new XmlDocument();
								suXML.LoadXml(supersendingNode.OuterXml);
								namespaceManager.AddNamespace("st", suXML.DocumentElement.NamespaceURI);
								XmlElement suRootNode = suXML.DocumentElement;
								// Uninstall shows the Changeable attribute text as it is, and
								// Active is always "Yes" for rows read from the XML.
								string uninstall = (ReadApplicationXMLValue(suRootNode, "/st:DeploymentTypeRule/st:DeploymentTypeIntentExpression/st:DeploymentTypeReference", namespaceManager, "Changeable") as string).ToString();
								suTemp.Uninstall = uninstall;
								suTemp.Active = "Yes";
								suTemp.ReplacementDT = dtInfosTemp.Name;
								string oldDT = (ReadApplicationXMLValue(suRootNode, "/st:DeploymentTypeRule/st:DeploymentTypeIntentExpression/st:DeploymentTypeReference", namespaceManager, "LogicalName") as string).ToString();
								// The superseded deployment type is identified as
								// AuthoringScopeId, underscore, LogicalName. Because _ matches any
								// single character in a WQL LIKE pattern, the query below also
								// matches a stored model name that has another separator in that
								// position.
								string oldDTModelName = (ReadApplicationXMLValue(suRootNode, "/st:DeploymentTypeRule/st:DeploymentTypeIntentExpression/st:DeploymentTypeReference", namespaceManager, "AuthoringScopeId") as string).ToString() + "_" + oldDT;
								bool exists = false;
								try
								{
									// The cache is searched first; on a hit, the names resolved
									// earlier are copied into the row.
									foreach (SupersedenceTab tab in oldSupersedence)
									{
										if (tab.ModelName == oldDTModelName)
										{
											exists = true;
											suTemp.OldDT = tab.OldDT;
											suTemp.Application = tab.Application;
										}
									}
								}
								catch(Exception ex)
								{
									_logger.LogError("GetRevisionsBackgroundThread()", ex);
								}
								if (exists == false)
								{
									// On a miss, the latest SMS_DeploymentType with that model
									// name gives the old deployment type's display name. Its
									// AppModelName, with '/' turned into the _ wildcard, then
									// finds the owning application's display name in
									// SMS_ApplicationLatest. With several rows the last wins; with
									// none both names stay null. The entry is cached either way.
									SupersedenceTab autoSu = new SupersedenceTab();
									autoSu.ModelName = oldDTModelName;
									wmiQuery = "Select LocalizedDisplayName,AppModelName from SMS_DeploymentType where ModelName like '" + EscapeWqlString(oldDTModelName) + "' AND IsLatest = 'True'";
									wmiObjectQuery = new ObjectQuery(wmiQuery);
									wmiObjectSearcher = new ManagementObjectSearcher(wmiScope, wmiObjectQuery);
									foreach (ManagementObject oldDTObj in wmiObjectSearcher.Get())
									{
										autoSu.OldDT = oldDTObj["LocalizedDisplayName"] as string;
										string oldDTAppModelName = oldDTObj["AppModelName"] as string;
										oldDTAppModelName = oldDTAppModelName.Replace('/', '_');
										wmiQuery = "Select LocalizedDisplayName from SMS_ApplicationLatest where ModelName like '" + EscapeWqlString(oldDTAppModelName) + "'";
										wmiObjectQuery = new ObjectQuery(wmiQuery);
										wmiObjectSearcher = new ManagementObjectSearcher(wmiScope, wmiObjectQuery);
										foreach (ManagementObject oldDTAppObj in wmiObjectSearcher.Get())
										{
											autoSu.Application = oldDTAppObj["LocalizedDisplayName"] as string;
										}
									}
									suTemp.Application = autoSu.Application;
									suTemp.OldDT = autoSu.OldDT;
									oldSupersedence.Add(autoSu);
								}
								suICollection.Add(suTemp);
							}
						}
					}
					appInfo.SupersedenceGrid = suICollection;
					appInfo.DeploymentTypeGrid = dtICollection;
				}
				// Each revision's data is stored under its CIVersion; TryAdd is repeated until it
				// returns true.
				bool added = false;
				do
				{
					added = ApplicationData.TryAdd(version, appInfo);
				} while (added == false);
			}
			// Revisions are listed only after all application data is stored, so any revision a
			// user can click already has its ApplicationData entry.
			Application.Current.Dispatcher.Invoke(() =>
			{
				foreach (string revision in Revisions)
				{
					ListBoxItem temp = new ListBoxItem();
					temp.Content = revision;
					window.List_Revision.Items.Add(temp);
				}
			});
			//Get some details from WMI that cannot be found in the XML
			Dictionary<string, ManagementObject> dtDictionary = new Dictionary<string, ManagementObject>();
			// Second pass. dtDictionary holds every SMS_DeploymentType instance of the application
			// keyed by CI_UniqueID and is loaded once, while the first XML is processed. Each
			// stored XML is parsed again with its own namespace manager.
			foreach (string XML in deploymentXMLs)
			{

				DeploymentTypeInformation dtInfo = new DeploymentTypeInformation();


				XmlDocument deploymentXML = new XmlDocument();
				deploymentXML.LoadXml(XML);
				XmlNamespaceManager namespaceManager = new XmlNamespaceManager(deploymentXML.NameTable);
				namespaceManager.AddNamespace("dt", deploymentXML.DocumentElement.NamespaceURI);
				XmlElement rootNode = deploymentXML.DocumentElement;
				string logicalName = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType", namespaceManager, "LogicalName") as string;
				string appScopeID = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType", namespaceManager, "AuthoringScopeId") as string;
				string version = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType", namespaceManager, "Version") as string;
				string uniqueID = appScopeID + "/" + logicalName + "/" + version;
				dtInfo.ID = logicalName;
				dtInfo.Name = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Title", namespaceManager) as string;
				string message = "Getting data for " + dtInfo.Name + " - Version " + version;
				Application.Current.Dispatcher.Invoke(() => { window.Lbl_Status.Content = message; });

				dtInfo.Technology = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Technology", namespaceManager) as string;
				dtInfo.AdministratorComments = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Description", namespaceManager) as string;
				dtInfo.Languages = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Languages/dt:Lang", namespaceManager, "", true) as string;

				if (dtDictionary.Count == 0)
				{
					// Replacing '/' with the single-character wildcard _ lets the LIKE pattern
					// match the stored AppModelName.
					appModelName = appModelName.Replace('/', '_');
					//Query the wmi for all the deployment types so we can more accuratly map the runtime of the deployment
					wmiQuery = "Select * from SMS_DeploymentType where AppModelName like '" + EscapeWqlString(appModelName) + "'";
					wmiObjectQuery = new ObjectQuery(wmiQuery);
					wmiObjectSearcher = new ManagementObjectSearcher(wmiScope, wmiObjectQuery);
					foreach (ManagementObject ci in wmiObjectSearcher.Get())
					{
						dtDictionary.Add(ci["CI_UniqueID"] as string, ci);
					}
				}
				try
				{
					// The uniqueID built from the XML must equal a CI_UniqueID. When it does not,
					// the KeyNotFoundException is logged and the created and modified fields stay
					// null.
					ManagementObject ci = dtDictionary[uniqueID];
					dtInfo.CreatedBy = ci["CreatedBy"] as string;
					DateTime createdTime = ManagementDateTimeConverter.ToDateTime(ci["DateCreated"] as string);
					dtInfo.CreatedDate = createdTime.ToString();
					dtInfo.ModifiedBy = ci["LastModifiedBy"] as string;
					DateTime modifiedTime = ManagementDateTimeConverter.ToDateTime(ci["DateLastModified"] as string);
					dtInfo.ModifiedDate = modifiedTime.ToString();
				}
				catch(Exception ex)
				{
					_logger.LogError("GetRevisionsBackgroundThread()", ex);
				}
				dtInfo.ContentLocation = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:Contents/dt:Content/dt:Location", namespaceManager) as string;
				// Missing elements read as empty strings, so each flag below is false unless its
				// text is "true" in any letter case.
				if ((ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:Contents/dt:Content/dt:PinOnClient", namespaceManager) as string).ToLower() == "true")
				{
					dtInfo.PersistContent = true;
				}
				else
				{
					dtInfo.PersistContent = false;
				}
				if ((ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:Contents/dt:Content/dt:PeerCache", namespaceManager) as string).ToLower() == "true")
				{
					dtInfo.ShareContent = true;
				}
				else
				{
					dtInfo.ShareContent = false;
				}
				if ((ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:Contents/dt:Content/dt:FallbackToUnprotectedDP", namespaceManager) as string).ToLower() == "true")
				{
					dtInfo.FallbackSource = true;
				}
				else
				{
					dtInfo.FallbackSource = false;
				}
				// Only the OnSlowNetwork value "download" selects the download option. Every other
				// value, including an empty one, shows the do-not-download text.
				if ((ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:Contents/dt:Content/dt:OnSlowNetwork", namespaceManager) as string).ToLower() == "download")
				{
					dtInfo.DeploymentOptions = "Download content from distribution point and run locally";
				}
				else
				{
					dtInfo.DeploymentOptions = "Do not download content";
				}
				dtInfo.InstallationProgram = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:CustomData/dt:InstallCommandLine", namespaceManager) as string;
				dtInfo.InstallStartIn = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:CustomData/dt:InstallFolder", namespaceManager) as string;
				dtInfo.UninstallProgram = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:CustomData/dt:UninstallCommandLine", namespaceManager) as string;
				dtInfo.UninstallStartIn = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:CustomData/dt:UninstallFolder", namespaceManager) as string;
				if ((ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:CustomData/dt:RedirectCommandLine", namespaceManager) as string).ToLower() == "true")
				{
					dtInfo.RunAs3264Bit = true;
				}
				else
				{
					dtInfo.RunAs3264Bit = false;
				}
				dtInfo.ProductCode = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:CustomData/dt:SourceUpdateProductCode", namespaceManager) as string;
				string detectionValue = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:CustomData/dt:DetectionMethod", namespaceManager) as string; ;
				_logger.LogDebug("GetRevisionsBackgroundThread() - DetectionMethod = " + detectionValue);

				// DetectionMethod chooses how the detection page is filled. Script fills the
				// script fields and sets CustomScript. ProductCode replaces ProductCode with the
				// detection product code and adds a single rule row. Enhanced sets ConfigureRules
				// without rows. Any other value leaves both radio flags false.
				if (detectionValue.ToLower() == "script")
				{
					dtInfo.CustomScript = true;
					string value = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:CustomData/dt:DetectionScript",namespaceManager) as string;
					// The line count comes from splitting on '\n': "a\nb\nc" gives "3", and an
					// empty script gives "1".
					dtInfo.ScriptLength = value.Split('\n').Length.ToString();
					dtInfo.ScriptType = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:CustomData/dt:DetectionScript", namespaceManager, "Language") as string;
				}
				else if (detectionValue.ToLower() == "productcode")
				{
					dtInfo.ProductCode = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:CustomData/dt:ProductCode", namespaceManager) as string;
					_logger.LogDebug("GetRevisionsBackgroundThread() - Product Code = " + dtInfo.ProductCode);
					DeploymentTypeRules tempDet = new DeploymentTypeRules();
					tempDet.Clause = "MSI Product Code: " + dtInfo.ProductCode;
					dtInfo.Rules.Add(tempDet);
					dtInfo.ConfigureRules = true;
				}
				else if(detectionValue.ToLower() == "enhanced")
				{
					dtInfo.ConfigureRules = true;
				}
				// The Arg element is chosen by its Name attribute and its inner text is read.
				// "System" and "User" map to their own texts; anything else, including a missing
				// Arg, maps to the device-or-user text.
				string userTarget = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:InstallAction/dt:Args/dt:Arg[@Name='ExecutionContext']", namespaceManager) as string;
				if (userTarget.ToLower() == "system")
				{
					dtInfo.InstallationBehavior = "Install for System";
				}
				else if (userTarget.ToLower() == "user")
				{
					dtInfo.InstallationBehavior = "Install for User";
				}
				else
				{
					dtInfo.InstallationBehavior = "Install for system if resource is device; otherwise install for user";
				}
				// "true", "false" and anything else give three different texts, so a missing Arg
				// means "whether or not a user is logged on".
				string requiresLogon = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:InstallAction/dt:Args/dt:Arg[@Name='RequiresLogOn']", namespaceManager) as string;
				if (requiresLogon.ToLower() == "true")
				{
					dtInfo.LogonRequirement = "Only when a user is logged on";
				}
				else if (requiresLogon.ToLower() == "false")
				{
					dtInfo.LogonRequirement = "Only when no user is logged on";
				}
				else
				{
					dtInfo.LogonRequirement = "Whether or not a user is logged on";
				}
				_logger.LogDebug("GetRevisionsBackgroundThread() - Requires Log On = " + dtInfo.LogonRequirement);

				string userInteraction = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:InstallAction/dt:Args/dt:Arg[@Name='UserInteractionMode']", namespaceManager) as string;
				if (string.IsNullOrEmpty(userInteraction))
				{
					userInteraction = "Normal"; //Normal is default
				}
				dtInfo.InstallationVisibility = userInteraction;
				_logger.LogDebug("GetRevisionsBackgroundThread() - Installation Visibility = " + dtInfo.InstallationVisibility);

				string requiresInteraction = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:CustomData/dt:RequiresUserInteraction", namespaceManager) as string;
				// AllowUsersInteract is only ever set to true here; otherwise it keeps the false
				// of the new object. Trim tolerates whitespace around the text.
				if (requiresInteraction.Trim().ToLower() == "true")
				{
					dtInfo.AllowUsersInteract = true;
				}
				_logger.LogDebug("GetRevisionsBackgroundThread() - Requires User Interaction = " + requiresInteraction.ToLower());
				_logger.LogDebug("GetRevisionsBackgroundThread() - Requires User Interaction = " + dtInfo.AllowUsersInteract.ToString());

				string maxRuntime = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:CustomData/dt:MaxExecuteTime", namespaceManager) as string;
				if (string.IsNullOrEmpty(maxRuntime))
				{
					maxRuntime = "120"; //120 is the default
				}
				dtInfo.MaxRunTime = maxRuntime;
				// EstimatedRunTime has no default and stays empty when ExecuteTime is missing.
				string estimatedRuntime = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:CustomData/dt:ExecuteTime", namespaceManager) as string;
				dtInfo.EstimatedRunTime = estimatedRuntime;
				// Any PostInstallBehavior other than the three listed, including an empty one,
				// shows the return-code based text.
				string behavior = ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Installer/dt:CustomData/dt:PostInstallBehavior", namespaceManager) as string;
				if (behavior.ToLower() == "noaction")
				{
					dtInfo.EnforceReturnCodes = "No specific action";
				}
				else if (behavior.ToLower() == "programreboot")
				{
					dtInfo.EnforceReturnCodes = "The software install program might force a device restart";
				}
				else if (behavior.ToLower() == "forcereboot")
				{
					dtInfo.EnforceReturnCodes = "Configuration Manager client will force a mandatory device restart";
				}
				else
				{
					dtInfo.EnforceReturnCodes = "Determine behavior based on return codes";
				}
				// The rule prefix is bound from the namespace of the Requirements children so that
				// the following XPath can address the rule elements.
				XmlNodeList requirementList = rootNode.SelectNodes("/dt:DeploymentType/dt:Requirements",namespaceManager);
				if (requirementList.Count > 0)
				{
					foreach (var node in requirementList)
					{
						foreach (XmlNode child in (node as XmlNode).ChildNodes)
						{
							namespaceManager.AddNamespace("rule", child.NamespaceURI);
						}
					}
					// The Text attributes come back joined with "; ". Splitting on ';', trimming
					// and dropping empty entries turns "OS; RAM; " into the two rows OS and RAM.
					foreach (string requirement in (ReadApplicationXMLValue(rootNode, "/dt:DeploymentType/dt:Requirements/rule:Rule/rule:Annotation/rule:DisplayName", namespaceManager, "Text", true) as string).Split(';'))
					{
						DeploymentTypeRequirements tempReq = new DeploymentTypeRequirements();
						tempReq.Type = requirement.Trim();
						if (string.IsNullOrEmpty(tempReq.Type) == false)
						{
							dtInfo.Requirements.Add(tempReq);
						}
					}

				}

				// Every ExitCode needs both Code and Class attributes, since reading Value from a
				// missing attribute throws and ends the run. Name takes the element's own name.
				foreach (XmlNode returnCodes in rootNode.SelectNodes("/dt:DeploymentType/dt:Installer/dt:CustomData/dt:ExitCodes/dt:ExitCode", namespaceManager))
				{
					DeploymentTypeReturnCodes tempRet = new DeploymentTypeReturnCodes();
					tempRet.Value = returnCodes.Attributes["Code"].Value;
					tempRet.CodeType = returnCodes.Attributes["Class"].Value;
					tempRet.Name = returnCodes.Name;
					dtInfo.ReturnCodes.Add(tempRet);
				}
				// As with requirements, the dr prefix is taken from the Dependencies children
				// before the rule elements are selected.
				XmlNodeList dependencyList = rootNode.SelectNodes("/dt:DeploymentType/dt:Dependencies",namespaceManager);
				if (dependencyList.Count > 0)
				{
					foreach(var node in dependencyList)
					{
						foreach(XmlNode child in (node as XmlNode).ChildNodes)
						{
							namespaceManager.AddNamespace("dr", child.NamespaceURI);
						}
					}
					dependencyList = rootNode.SelectNodes("/dt:DeploymentType/dt:Dependencies/dr:DeploymentTypeRule", namespaceManager);
					foreach (XmlNode dependencies in dependencyList)
					{
						DeploymentTypeDependencies tempDep = new DeploymentTypeDependencies();
						// Child elements are reached by name through XmlNode indexers, so
						// Annotation, DisplayName, DeploymentTypeExpression and Operands must all
						// be present.
						tempDep.Name = dependencies["Annotation"]["DisplayName"].Attributes["Text"].Value;
						// Each operand is resolved into Application, DT and AutoInstall,
						// overwriting the previous operand's values. A rule with several operands
						// therefore yields one row that shows the last operand.
						foreach (XmlNode deptype in dependencies["DeploymentTypeExpression"]["Operands"].ChildNodes)
						{
							string appModelName2 = deptype["DeploymentTypeApplicationReference"].Attributes["LogicalName"].Value;
							// The leading % makes this a suffix match on ModelName, so the logical
							// name alone finds any latest application whose model name ends with
							// it. With several results the last wins.
							wmiQuery = "Select LocalizedDisplayName from SMS_ApplicationLatest where ModelName like '%" + EscapeWqlString(appModelName2) + "'";
							wmiObjectQuery = new ObjectQuery(wmiQuery);
							wmiObjectSearcher = new ManagementObjectSearcher(wmiScope, wmiObjectQuery);
							foreach (ManagementObject result in wmiObjectSearcher.Get())
							{
								tempDep.Application = result["LocalizedDisplayName"].ToString();
							}
							string dependencyDTName = deptype["DeploymentTypeReference"].Attributes["LogicalName"].Value;
							wmiQuery = "Select LocalizedDisplayName from SMS_DeploymentType where ModelName like '%" + EscapeWqlString(dependencyDTName) + "'";
							wmiObjectQuery = new ObjectQuery(wmiQuery);
							wmiObjectSearcher = new ManagementObjectSearcher(wmiScope, wmiObjectQuery);
							foreach (ManagementObject result in wmiObjectSearcher.Get())
							{
								tempDep.DT = result["LocalizedDisplayName"].ToString();
							}
							// AutoInstall reflects the Changeable attribute; "true" in any letter
							// case gives "Yes".
							if (deptype["DeploymentTypeReference"].Attributes["Changeable"].Value.ToLower() == "true")
							{
								tempDep.AutoInstall = "Yes";
							}
							else
							{
								tempDep.AutoInstall = "No";
							}
						}
						dtInfo.Dependencies.Add(tempDep);
					}
				}
				// This status text is set on every pass through the loop, not only after the last
				// deployment type.
				Application.Current.Dispatcher.Invoke(() => { window.Lbl_Status.Content = "Finished gathering data!"; });

				// TryAdd keeps the first entry for a uniqueID, so a deployment type version that
				// appears in several revisions is stored once.
				DeploymentTypeDictionary.TryAdd(uniqueID, dtInfo);

				// The first revision is selected after each deployment type is stored. Only the
				// first such selection raises SelectionChanged, so that revision may be displayed
				// before later deployment types are stored. With no deployment types at all, no
				// revision is selected automatically.
				Application.Current.Dispatcher.Invoke(() =>
				{
					if (window.List_Revision.Items.Count > 0)
					{
						window.List_Revision.SelectedItem = (ListBoxItem)window.List_Revision.Items[0];
					}
				});
			}
		}

		/// <summary>
		/// Compares every value with what the controls show now, so marks show differences from the
		/// previously displayed revision rather than from a fixed base. For example, viewing
		/// revision 3 after revision 5 marks what differs between 5 and 3.
		/// </summary>
		public void ShowApplicationRevision(string revision)
		{
			RestApplicationColors();
			// revision must be a key of ApplicationData; the indexer throws otherwise.
			ApplicationInformation appInfo = ApplicationData[revision];
			TryUpdate(window.Gen_Txt_Name.Text, appInfo.Name, window.Gen_Txt_Name, window.Tab_General);
			TryUpdate(window.Gen_Txt_AdminComment.Text, appInfo.AdministratorComments, window.Gen_Txt_AdminComment, window.Tab_General);
			TryUpdate(window.Gen_Txt_Manufacturer.Text, appInfo.Manufacturer, window.Gen_Txt_Manufacturer, window.Tab_General);
			TryUpdate(window.Gen_Txt_Version.Text, appInfo.Version, window.Gen_Txt_Version, window.Tab_General);
			TryUpdate(window.Gen_Txt_Reference.Text, appInfo.OptionalReference, window.Gen_Txt_Reference, window.Tab_General);
			TryUpdate(window.Gen_Txt_AdminCategory.Text, appInfo.Categories, window.Gen_Txt_AdminCategory, window.Tab_General);
			TryUpdate(window.Gen_Txt_DatePub.Text, appInfo.DatePublished, window.Gen_Txt_DatePub, window.Tab_General);
			// The date-published checkbox has no stored flag of its own; it is checked whenever
			// DatePublished has text.
			if (string.IsNullOrEmpty(appInfo.DatePublished) == false)
			{
				TryUpdate(window.Gen_Chk_DatePub.IsChecked, true, window.Gen_Chk_DatePub, window.Tab_General, null, window.Txt_Chk_DatePub);
			}
			else
			{
				TryUpdate(window.Gen_Chk_DatePub.IsChecked, false, window.Gen_Chk_DatePub, window.Tab_General, null, window.Txt_Chk_DatePub);
			}
			TryUpdate(window.Gen_Chk_AppTaskSeq.IsChecked, appInfo.InstallFromTaskSequence, window.Gen_Chk_AppTaskSeq, window.Tab_General, null, window.Txt_Chk_AppTaskSeq);
			TryUpdate(window.Gen_Txt_Owners.Text, appInfo.Owners, window.Gen_Txt_Owners, window.Tab_General);
			TryUpdate(window.Gen_Txt_SupportContacts.Text, appInfo.SupportContacts, window.Gen_Txt_SupportContacts, window.Tab_General);
			// These labels are replaced without any comparison, so they are never marked.
			window.Gen_Lbl_CreateDate.Content = "Created Date:     " + appInfo.CreatedDate;
			window.Gen_Lbl_Revision.Content = "Revision:         " + revision;
			window.Gen_Lbl_CreateBy.Content = "Created By:       " + appInfo.CreatedBy;
			window.Gen_Lbl_Status.Content = "Status:           " + appInfo.Status;
			window.Gen_Lbl_ModifyDate.Content = "Modified Date:    " + appInfo.ModifiedDate;
			window.Gen_Lbl_Superseded.Content = "Superseded:       " + appInfo.Superseded;
			window.Gen_Lbl_ModifyBy.Content = "Modified By:      " + appInfo.ModifiedBy;

			TryUpdate(window.Cat_Txt_SelLanguage.Text, appInfo.SelectedLanguage, window.Cat_Txt_SelLanguage, window.Tab_Catalog);
			TryUpdate(window.Cat_Txt_LocalAppName.Text, appInfo.LocalizedName, window.Cat_Txt_LocalAppName, window.Tab_Catalog);
			TryUpdate(window.Cat_Txt_UserCategories.Text, appInfo.UserCategories, window.Cat_Txt_UserCategories, window.Tab_Catalog);
			TryUpdate(window.Cat_Txt_UserDocumentation.Text, appInfo.UserDocumentation, window.Cat_Txt_UserDocumentation, window.Tab_Catalog);
			TryUpdate(window.Cat_Txt_LinkText.Text, appInfo.LinkText, window.Cat_Txt_LinkText, window.Tab_Catalog);
			TryUpdate(window.Cat_Txt_PrivacyURL.Text, appInfo.PrivacyURL, window.Cat_Txt_PrivacyURL, window.Tab_Catalog);
			TryUpdate(window.Cat_Txt_LocalDescription.Text, appInfo.LocalizedDescription, window.Cat_Txt_LocalDescription, window.Tab_Catalog);
			TryUpdate(window.Cat_Txt_Keywords.Text, appInfo.Keywords, window.Cat_Txt_Keywords, window.Tab_Catalog);
			string image = appInfo.Icon;
			BitmapImage bitmapIcon = new BitmapImage();

			// The base64 icon text is decoded into a new BitmapImage, which TryUpdate compares by
			// encoded bytes with the current image source.
			if (string.IsNullOrEmpty(image) == false)
			{
				byte[] imageBytes = Convert.FromBase64String(image);
				bitmapIcon.BeginInit();
				bitmapIcon.StreamSource = new MemoryStream(imageBytes);
				bitmapIcon.EndInit();
				TryUpdate(window.Cat_Image_Icon.Source, bitmapIcon, window.Cat_Image_Icon, window.Tab_Catalog, null, window.Cat_Txt_Icon);
			}
			else
			{
				// No icon passes null, which TryUpdate marks only if an image was shown before.
				TryUpdate(window.Cat_Image_Icon.Source, null, window.Cat_Image_Icon, window.Tab_Catalog, null, window.Cat_Txt_Icon);
			}
			TryUpdate(window.Cat_Chk_FeaturedApp.IsChecked, appInfo.FeaturedApplication, window.Cat_Chk_FeaturedApp, window.Tab_Catalog, null, window.Cat_Txt_FeaturedApp);
			TryUpdate(window.Dist_Txt_Priority.Text, appInfo.DistributionPriority, window.Dist_Txt_Priority, window.Tab_DistributionSettings);
			TryUpdate(window.Dist_Chk_PreferredDPs.IsChecked, appInfo.PreferredDistributionPoints, window.Dist_Chk_PreferredDPs, window.Tab_DistributionSettings, null, window.Dist_Txt_PreferredDPs);
			// The three download options are compared separately but share one TextBlock for their
			// mark.
			TryUpdate(window.Dist_Combo_Pre_Auto.IsChecked, appInfo.AutomaticallyDownloadContent, window.Dist_Combo_Pre_Auto, window.Tab_DistributionSettings, null, window.Dist_Txt_Prestage);
			TryUpdate(window.Dist_Combo_Pre_Changes.IsChecked, appInfo.DeltaDownloadContent, window.Dist_Combo_Pre_Changes, window.Tab_DistributionSettings, null, window.Dist_Txt_Prestage);
			TryUpdate(window.Dist_Combo_Pre_Manual.IsChecked, appInfo.ManuallyDownloadContent, window.Dist_Combo_Pre_Manual, window.Tab_DistributionSettings, null, window.Dist_Txt_Prestage);
			TryUpdate(window.Depl_Data_Types.ItemsSource, appInfo.DeploymentTypeGrid, window.Depl_Data_Types, window.Tab_DeploymentTypes);
			TryUpdate(window.Super_Data_Supersedes.ItemsSource, appInfo.SupersedenceGrid, window.Super_Data_Supersedes, window.Tab_Supersedence);

			// On the first display every control was empty, so everything would count as changed.
			// The marks are wiped and grid rows are left unpainted. On later displays
			// HighlightDataGridRows is queued at ApplicationIdle so the grids have generated rows
			// for their new ItemsSource first.
			if (firstClick == true)
			{
				RestApplicationColors();
				firstClick = false;
			}
			else
			{
				System.Windows.Threading.Dispatcher.CurrentDispatcher
					.BeginInvoke(System.Windows.Threading.DispatcherPriority.ApplicationIdle, new Action(HighlightDataGridRows));
			}
		}

		private void List_Revision_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The selected ListBoxItem's content is the CIVersion text that keys ApplicationData.
			var selectedItem = (sender as ListBox).SelectedItem as ListBoxItem;
			ShowApplicationRevision(selectedItem.Content.ToString());
		}

		/// <summary>
		/// Compares a deployment type version with the last version of the same logical name
		/// displayed, found in OldDeploymentTypeDictionary, and then stores it as the new baseline.
		/// For a deployment type not seen before, the baseline is a fresh empty object. Its null
		/// strings match no TryUpdate branch and stay unmarked, its empty collections mark every
		/// row, and any true flag counts as a change from false.
		/// </summary>
		public void ShowDeploymentTypeRevision(string uniqueDTID)
		{
			DeploymentTypeInformation DTInfo = new DeploymentTypeInformation();
			DeploymentTypeInformation oldDTInfo = new DeploymentTypeInformation();
			// uniqueDTID must be a key of DeploymentTypeDictionary; the only caller in this class
			// catches the exception when it is not.
			DTInfo = DeploymentTypeDictionary[uniqueDTID];

			ResetDTColors();
			if (OldDeploymentTypeDictionary.ContainsKey(DTInfo.ID))
			{
				try
				{
					oldDTInfo = OldDeploymentTypeDictionary[DTInfo.ID];
				}
				catch(Exception ex)
				{
					_logger.LogError("ShowDeploymentTypeRevision()", ex);
				}
			}
			#region General
			TryUpdate(oldDTInfo.Name, DTInfo.Name, window.DeplT_Gen_Txt_Name, window.Tab_DeploymentTypes, window.Depl_Tab_General);
			TryUpdate(oldDTInfo.AdministratorComments, DTInfo.AdministratorComments, window.DeplT_Gen_Txt_AdminComment, window.Tab_DeploymentTypes, window.Depl_Tab_General);
			TryUpdate(oldDTInfo.Technology, DTInfo.Technology, window.DeplT_Gen_Txt_Tech, window.Tab_DeploymentTypes, window.Depl_Tab_General);
			TryUpdate(oldDTInfo.Languages, DTInfo.Languages, window.DeplT_Gen_Txt_Languages, window.Tab_DeploymentTypes, window.Depl_Tab_General);
			// Creation and modification labels are replaced without comparison.
			window.DeplT_Gen_Lbl_CreateDate.Content = DTInfo.CreatedDate;
			window.DeplT_Gen_Lbl_CreateBy.Content = DTInfo.CreatedBy;
			window.DeplT_Gen_Lbl_ModifiedDate.Content = DTInfo.ModifiedDate;
			window.DeplT_Gen_Lbl_ModifiedBy.Content = DTInfo.ModifiedBy;
			#endregion
			#region Content Page
			TryUpdate(oldDTInfo.ContentLocation, DTInfo.ContentLocation, window.DeplT_Cont_Txt_Location, window.Tab_DeploymentTypes, window.Depl_Tab_Content);
			TryUpdate(oldDTInfo.PersistContent, DTInfo.PersistContent, window.DeplT_Cont_Chk_Persist, window.Tab_DeploymentTypes, window.Depl_Tab_Content, window.DeplT_Cont_Txt_Persist);
			TryUpdate(oldDTInfo.ShareContent, DTInfo.ShareContent, window.DeplT_Cont_Chk_ShareContent, window.Tab_DeploymentTypes, window.Depl_Tab_Content, window.DeplT_Cont_Txt_ShareContent);
			TryUpdate(oldDTInfo.FallbackSource, DTInfo.FallbackSource, window.DeplT_Cont_Chk_Fallback, window.Tab_DeploymentTypes, window.Depl_Tab_Content, window.DeplT_Cont_Txt_Fallback);
			TryUpdate(oldDTInfo.DeploymentOptions, DTInfo.DeploymentOptions, window.DeplT_Cont_Txt_DeplOptions, window.Tab_DeploymentTypes, window.Depl_Tab_Content);
			#endregion
			#region Program
			TryUpdate(oldDTInfo.InstallationProgram, DTInfo.InstallationProgram, window.DeplT_Prg_Txt_InstProg, window.Tab_DeploymentTypes, window.Depl_Tab_Program);
			TryUpdate(oldDTInfo.InstallStartIn, DTInfo.InstallStartIn, window.DeplT_Prg_Txt_InstStartIn, window.Tab_DeploymentTypes, window.Depl_Tab_Program);
			TryUpdate(oldDTInfo.UninstallProgram, DTInfo.UninstallProgram, window.DeplT_Prg_Txt_UnInstProg, window.Tab_DeploymentTypes, window.Depl_Tab_Program);
			TryUpdate(oldDTInfo.UninstallStartIn, DTInfo.UninstallStartIn, window.DeplT_Prg_Txt_UnInstStartIn, window.Tab_DeploymentTypes, window.Depl_Tab_Program);
			TryUpdate(oldDTInfo.RunAs3264Bit, DTInfo.RunAs3264Bit, window.DeplT_Prg_Chk_Run3264, window.Tab_DeploymentTypes, window.Depl_Tab_Program, window.DeplT_Prg_Txt_Run3264);
			TryUpdate(oldDTInfo.ProductCode, DTInfo.ProductCode, window.DeplT_Prg_Txt_ProdCode, window.Tab_DeploymentTypes, window.Depl_Tab_Program);
			#endregion
			#region Detection Method
			// The two detection radio buttons are compared as separate flags, each marking its own
			// TextBlock.
			TryUpdate(oldDTInfo.ConfigureRules, DTInfo.ConfigureRules, window.DeplT_Det_Radio_Rules, window.Tab_DeploymentTypes, window.Depl_Tab_DetMethod, window.DeplT_Det_Txt_Rules);
			TryUpdate(oldDTInfo.Rules, DTInfo.Rules, window.DeplT_Det_Data_Rules, window.Tab_DeploymentTypes, window.Depl_Tab_DetMethod);
			TryUpdate(oldDTInfo.ScriptType, DTInfo.ScriptType, window.DeplT_Det_Txt_ScriptType, window.Tab_DeploymentTypes, window.Depl_Tab_DetMethod);
			TryUpdate(oldDTInfo.ScriptLength, DTInfo.ScriptLength, window.DeplT_Det_Txt_ScriptLength, window.Tab_DeploymentTypes, window.Depl_Tab_DetMethod);
			TryUpdate(oldDTInfo.CustomScript, DTInfo.CustomScript, window.DeplT_Det_Radio_Script, window.Tab_DeploymentTypes, window.Depl_Tab_DetMethod, window.DeplT_Det_Txt_Script);
			#endregion
			#region User Experience
			TryUpdate(oldDTInfo.InstallationBehavior, DTInfo.InstallationBehavior, window.DeplT_Usr_Txt_InstBeh, window.Tab_DeploymentTypes, window.Depl_Tab_UserExperience);
			TryUpdate(oldDTInfo.LogonRequirement, DTInfo.LogonRequirement, window.DeplT_Usr_Txt_LogonReq, window.Tab_DeploymentTypes, window.Depl_Tab_UserExperience);
			TryUpdate(oldDTInfo.InstallationVisibility, DTInfo.InstallationVisibility, window.DeplT_Usr_Txt_Visibility, window.Tab_DeploymentTypes, window.Depl_Tab_UserExperience);

			_logger.LogDebug("ShowDeploymentTypeRevision() - Updating DeplT_Usr_Chk_AllowInter");
			try
			{
				// No TextBlock is passed, so a change is marked only if the control is a type
				// TryUpdate paints directly, such as a CheckBox. A RadioButton or Image here would
				// need one.
				TryUpdate(oldDTInfo.AllowUsersInteract, DTInfo.AllowUsersInteract, window.DeplT_Usr_Chk_AllowInter, window.Tab_DeploymentTypes, window.Depl_Tab_UserExperience);
			}
			catch(Exception ex)
			{
				_logger.LogError("ShowDeploymentTypeRevision()", ex);
			}
			_logger.LogDebug("ShowDeploymentTypeRevision() - Finished Updating DeplT_Usr_Chk_AllowInter");
			TryUpdate(oldDTInfo.MaxRunTime, DTInfo.MaxRunTime, window.DeplT_Usr_Txt_MaxRun, window.Tab_DeploymentTypes, window.Depl_Tab_UserExperience);
			TryUpdate(oldDTInfo.EstimatedRunTime, DTInfo.EstimatedRunTime, window.DeplT_Usr_Txt_EstRun, window.Tab_DeploymentTypes, window.Depl_Tab_UserExperience);
			TryUpdate(oldDTInfo.EnforceReturnCodes, DTInfo.EnforceReturnCodes, window.DeplT_Usr_Txt_Behavior, window.Tab_DeploymentTypes, window.Depl_Tab_UserExperience);
			#endregion
			#region Requirements
			TryUpdate(oldDTInfo.Requirements, DTInfo.Requirements, window.DeplT_Req_Data_Requirements, window.Tab_DeploymentTypes, window.Depl_Tab_Requirements);
			#endregion
			#region Return Codes
			TryUpdate(oldDTInfo.ReturnCodes, DTInfo.ReturnCodes, window.DeplT_Ret_Data_Codes, window.Tab_DeploymentTypes, window.Depl_Tab_ReturnCodes);
			#endregion
			#region Dependencies
			TryUpdate(oldDTInfo.Dependencies, DTInfo.Dependencies, window.DeplT_Dep_Data_Dependencies, window.Tab_DeploymentTypes, window.Depl_Tab_Dependencies);
			try
			{
				// The displayed version becomes the baseline for its logical name. Add throws for
				// an existing key and the catch overwrites the entry, so the result equals
				// assignment through the indexer.
				OldDeploymentTypeDictionary.Add(DTInfo.ID, DTInfo);
			}
			catch
			{
				OldDeploymentTypeDictionary[DTInfo.ID] = DTInfo;
			}
			#endregion
		}

		private void Depl_Data_Types_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Replacing ItemsSource or clearing the selection raises this event with no selected
			// item, which the null check covers. Errors from showing the deployment type, such as
			// a uniqueID the worker has not stored yet, are only logged.
			DeploymentTypeApplicationTab dtTab = (sender as DataGrid).SelectedItem as DeploymentTypeApplicationTab;
			try
			{
				if (dtTab != null && dtTab.UniqueID != null)
				{
					ShowDeploymentTypeRevision(dtTab.UniqueID);
				}
			}
			catch(Exception ex)
			{
				_logger.LogError("Depl_Data_Types_SelectionChanged()", ex);
			}
		}

		/// <summary>
		/// Entry point for one window. The window and the empty stores must exist before Start
		/// because the worker writes to them immediately; the handlers are attached and the window
		/// shown afterwards.
		/// </summary>
		public void AppRevisionHistory(string modelID, string applicationName, string server, string siteCode)
		{
			window = new ApplicationRevisionHistory();
			ApplicationData = new ConcurrentDictionary<string, ApplicationInformation>();
			DeploymentTypeDictionary = new ConcurrentDictionary<string, DeploymentTypeInformation>();
			OldDeploymentTypeDictionary = new Dictionary<string, DeploymentTypeInformation>();
			CategoryNames = new ConcurrentDictionary<string, string>();
			Title = applicationName;
			// Worker exceptions are caught and logged here, so a failed query or parse ends
			// collection while anything already stored stays usable. A new Thread is a foreground
			// thread by default, so the process waits for it to finish.
			GetRevisionsThread = new Thread(() =>
			{
				try
				{
					GetRevisionsBackgroundThread(modelID, server, siteCode);
				}
				catch (Exception ex)
				{
					_logger.LogError("AppRevisionHistory()", ex);
				}
			});
			GetRevisionsThread.Start();
			window.List_Revision.SelectionChanged += List_Revision_SelectionChanged;
			window.Depl_Data_Types.SelectionChanged += Depl_Data_Types_SelectionChanged;
			window.Tab_Control.SelectionChanged += Tab_Control_SelectionChanged;
			// The view model itself is the DataContext, so window bindings can reach Title and the
			// other public properties.
			window.DataContext = this;
			window.Show();
		}

		/// <summary>
		/// SelectionChanged is a bubbling routed event, so this handler also runs when the revision
		/// list or a grid inside the tabs changes selection. Each time, the highlight pass is
		/// queued at ApplicationIdle so rows of the newly shown grids exist first.
		/// </summary>
		private void Tab_Control_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			System.Windows.Threading.Dispatcher.CurrentDispatcher
					.BeginInvoke(System.Windows.Threading.DispatcherPriority.ApplicationIdle, new Action(HighlightDataGridRows));
		}
	}
}
