/*
 * Provides directory reads and writes for the console. Each call opens its own PrincipalContext or
 * LDAP DirectoryEntry, so no connection or cache is shared between methods. Domain names become a
 * DC= search base through DomainNameToLdapSuffix. Incoming account names are reduced by
 * GetSamAccountName and escaped by EscapeLdapFilterValue before they reach a filter. Raw results
 * become ADUser, ADComputer, ADGroup and ADContainer objects, mostly through PrincipalExtensions.
 * Listing and search methods hand batches of about ten items to an IGenericCallback and return the
 * last partial batch, while LAPS reads decode Windows LAPS data through GetWindowsLapsProperties
 * and fall back to the legacy attributes.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.DirectoryServices.ActiveDirectory;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Extensions;
using Newtonsoft.Json;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Microsoft.Extensions.Configuration.UserSecrets;

using Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions;



namespace Obvilix.RightClickTools.Plugins.ActiveDirectory
{
	/*
	 * A plugin for CRUD operations on Active Directory
	 */
	public class ActiveDirectoryPlugin : IActiveDirectoryPlugin, IObvilixServerPluginInterface
	{
		/// <summary>
		/// Supplies the UseFQDN flag, which decides whether computer names come back as DNS host
		/// names, and the MaximumLapsExpirationTime setting that is checked before any LAPS
		/// expiration write.
		/// </summary>
		private readonly IReadOnlyPluginSettingProvider _settingProvider;
		/// <summary>
		/// Receives debug traces, including account names, search bases and which LAPS source
		/// supplied a password.
		/// </summary>
		private readonly ILogger<ActiveDirectoryPlugin> _logger;

		/// <summary>
		/// Both dependencies are stored as given; no directory connection is opened until a method
		/// is called.
		/// </summary>
		public ActiveDirectoryPlugin(ILogger<ActiveDirectoryPlugin> logger, IReadOnlyPluginSettingProvider settingProvider)
		{
			_settingProvider = settingProvider;
			_logger = logger;
		}

		#region Active Directory Objects

		/// <summary>
		/// Get info for an AD User
		/// </summary>
		/// <param name="domain">Domain name</param>
		/// <param name="SamAccountName">User's SamAccountName</param>
		/// <returns>ADUser type object</returns>
		public ADUser GetADUser(string domain, string SamAccountName)
        {

			// FindByIdentity is called without an IdentityType, so the value is not limited to
			// matching sAMAccountName.
			using (PrincipalContext pc = new PrincipalContext(ContextType.Domain, domain))
			{
				using (UserPrincipal adUser = UserPrincipal.FindByIdentity(pc, SamAccountName))
				{

					// A missing user falls through to the exception below instead of returning
					// null, so callers must catch it.
					if (adUser != null)
					{
						// get details from directory services
						DirectoryEntry de = (DirectoryEntry)adUser.GetUnderlyingObject();
						// Most fields come from UserPrincipal; Company, Department, Location (l),
						// Manager, State (st) and Title are read from the raw DirectoryEntry
						// because UserPrincipal has no properties for them, each becoming null
						// when the attribute holds no value.
						return new ADUser()
						{
							AccountExpirationDate = adUser.AccountExpirationDate,
							AccountLockoutTime = adUser.AccountLockoutTime,
							AllowReversiblePasswordEncryption = adUser.AllowReversiblePasswordEncryption,
							BadLogonCount = adUser.BadLogonCount,
							Company = de.Properties["Company"].Count > 0 ? de.Properties["Company"][0].ToString() : null,
							ContextType = adUser.ContextType,
							DelegationPermitted = adUser.DelegationPermitted,
							Department = de.Properties["Department"].Count > 0 ? de.Properties["Department"][0].ToString() : null,
							Description = adUser.Description,
							DisplayName = adUser.DisplayName,
							DistinguishedName = adUser.DistinguishedName,
							Domain = domain,
							EmailAddress = adUser.EmailAddress,
							EmployeeId = adUser.EmployeeId,
							Enabled = adUser.Enabled,
							GivenName = adUser.GivenName,
							Guid = adUser.Guid,
							HomeDirectory = adUser.HomeDirectory,
							HomeDrive = adUser.HomeDrive,
							LastBadPasswordAttempt = adUser.LastBadPasswordAttempt,
							LastLogon = adUser.LastLogon,
							LastPasswordSet = adUser.LastPasswordSet,
							Location = de.Properties["l"].Count > 0 ? de.Properties["l"][0].ToString() : null,
							Manager = de.Properties["Manager"].Count > 0 ? de.Properties["Manager"][0].ToString() : null,
							MiddleName = adUser.MiddleName,
							Name = adUser.Name,
							PasswordNeverExpires = adUser.PasswordNeverExpires,
							PasswordNotRequired = adUser.PasswordNotRequired,
							PermittedLogonTimes = adUser.PermittedLogonTimes,
							PermittedWorkstations = adUser.PermittedWorkstations,
							SamAccountName = adUser.SamAccountName,
							ScriptPath = adUser.ScriptPath,
							Sid = adUser.Sid.ToString(),
							SmartcardLogonRequired = adUser.SmartcardLogonRequired,
							State = de.Properties["st"].Count > 0 ? de.Properties["st"][0].ToString() : null,
							StructuralObjectClass = adUser.StructuralObjectClass,
							Surname = adUser.Surname,
							Title = de.Properties["title"].Count > 0 ? de.Properties["title"][0].ToString() : null,
							UserCannotChangePassword = adUser.UserCannotChangePassword,
							UserPrincipalName = adUser.UserPrincipalName,
							VoiceTelephoneNumber = adUser.VoiceTelephoneNumber
						};
					}
					throw new Exception("Could not find user " + SamAccountName + " in " + domain + " domain");
				}
			}
        }

		/// <summary>
		/// Get info for an AD Computer object
		/// </summary>
		/// <param name="domain">Domain name</param>
		/// <param name="ComputerName">The computer name</param>
		/// <returns>ADComputer object</returns>
		public ADComputer GetADComputer(string domain, string ComputerName)
        {
			// IdentityType.Name matches the computer's name attribute, so a short name such as
			// pc01 is expected here rather than an FQDN or pc01$.
			using (PrincipalContext pc = new PrincipalContext(ContextType.Domain, domain))
            {
				using (ComputerPrincipal cPrincipal = ComputerPrincipal.FindByIdentity(pc, IdentityType.Name, ComputerName))
                {
					if (cPrincipal != null)
                    {
						// The two-string overload keeps the caller's ComputerName exactly as given
						// in place of the derived name, and the UseFQDN setting is not consulted.
						return cPrincipal.ToADComputer(ComputerName, domain);
                    }
					throw new Exception("Could not find computer " + ComputerName + " in " + domain + " domain");
                }
			}
        }

		/// <summary>
		/// Gets a device with LAPS data
		/// </summary>
		/// <param name="domain">The domain where the device lives</param>
		/// <param name="ComputerName">The name of the device</param>
		/// <returns>ADComputer object with LAPS data</returns>
		public async Task<ADComputer> GetADComputerWithLAPSData(string domain, string ComputerName)
		{
			int pageSize = 10;

			string domainPath = DomainNameToLdapSuffix(domain);
			domainPath = "LDAP://" + domainPath;
			using (DirectoryEntry entry = new DirectoryEntry(domainPath))
			{
				using (DirectorySearcher ds = new DirectorySearcher(entry))
				{
					ds.PageSize = pageSize;
					// Only the first dot-separated label is used and a $ is appended, since
					// computer sAMAccountNames end in $: pc01.corp.example becomes
					// (&(objectCategory=computer)(samaccountname=pc01$)); escaping keeps
					// characters such as * or ( from widening the filter.
					ds.Filter = "(&(objectCategory=computer)(samaccountname=" + EscapeLdapFilterValue(ComputerName.Split('.')[0]) + "$))";
					// Referrals are followed so that objects answered by other naming contexts can
					// still be returned.
					ds.ReferralChasing = ReferralChasingOption.All;

					ds.PropertiesToLoad.Add("samaccountname");
					ds.PropertiesToLoad.Add("distinguishedname");
					ds.PropertiesToLoad.Add("dNSHostName");
					ds.PropertiesToLoad.Add("objectclass");
					ds.PropertiesToLoad.Add("pwdLastSet");
					ds.PropertiesToLoad.Add("operatingSystem");
					ds.PropertiesToLoad.Add("operatingSystemVersion");
					ds.PropertiesToLoad.Add("whenCreated");
					ds.PropertiesToLoad.Add("lastlogontimestamp");

					ds.PropertiesToLoad.Add("msLAPS-PasswordExpirationTime");
					ds.PropertiesToLoad.Add("ms-Mcs-AdmPwdExpirationTime");
					ds.PropertiesToLoad.Add("msLAPS-Password");
					ds.PropertiesToLoad.Add("msLAPS-EncryptedPassword");
					ds.PropertiesToLoad.Add("ms-Mcs-AdmPwd");

					using (SearchResultCollection results = ds.FindAll())
					{
						// Read once before the loop so every result uses the same naming rule.
						bool useFQDN = await _settingProvider.UseFQDN();

						// Stays null when nothing matches, and that null is what the method
						// returns; if several results match, the last one wins because device is
						// reassigned on each pass.
						ADComputer device = null;
						foreach (SearchResult result in results)
						{
							// Results lacking a DN or sAMAccountName are skipped because both are
							// needed to build the ADComputer.
							if (result.Properties.Contains("distinguishedname") && result.Properties.Contains("samaccountname"))
							{
								DateTime? lastPwdSet = null;
								// pwdLastSet is a Windows FILETIME (100-ns ticks since 1601 UTC)
								// that FromFileTime turns into local time; a value that fails the
								// cast or the conversion leaves LastPasswordSet null.
								if (result.Properties["pwdLastSet"].Count > 0)
                                {
									if (!string.IsNullOrEmpty(result.Properties["pwdLastSet"][0]?.ToString()))
                                    {
										try
										{
											lastPwdSet = DateTime.FromFileTime((long)result.Properties["pwdLastSet"][0]);
										}
										catch { }
                                    }

                                }

								DateTime? whencreated = null;			
								if (result.Properties["whenCreated"].Count > 0)
								{
									if (!string.IsNullOrEmpty(result.Properties["whenCreated"][0]?.ToString()))
									{
										try
										{
											// whenCreated goes through its string form and
											// DateTime.Parse with the current culture; a value
											// that does not parse leaves WhenCreated null.
											whencreated = DateTime.Parse(result.Properties["whenCreated"][0].ToString());
										}
										catch { }
									}
								}

								DateTime? lastlogontimestamp = null;
								if (result.Properties["lastlogontimestamp"].Count > 0)
								{
									if (!string.IsNullOrEmpty(result.Properties["lastlogontimestamp"][0]?.ToString()))
                                    {
										try
										{
											// Here the FILETIME goes through Convert.ToInt64 on
											// the string form instead of a direct cast; conversion
											// failures are swallowed in the same way.
											lastlogontimestamp = DateTime.FromFileTime(Convert.ToInt64(result.Properties["lastlogontimestamp"][0].ToString()));
										}
										catch { }
									}
								}

								// Null when the computer has no dNSHostName, in which case
								// GetComputerName falls back to the sAMAccountName without its $.
								string dnsHostName = result.Properties["dNSHostName"].Count > 0 ? result.Properties["dNSHostName"][0].ToString() : null;
								// Built before the LAPS block so that the LAPS fields below can be
								// filled onto the same object.
								device = new ADComputer()
								{
									ComputerName = GetComputerName(result.Properties["samaccountname"][0].ToString(), dnsHostName, useFQDN),
									SamAccountName = result.Properties["samaccountname"][0].ToString(),
									DistinguishedName = result.Properties["distinguishedname"][0].ToString(),
									DNSHostName = dnsHostName,
									StructuralObjectClass = result.Properties["objectclass"][0].ToString(),
									LastPasswordSet = lastPwdSet,
									LastLogonTimestamp = lastlogontimestamp,
									OperatingSystem = result.Properties["operatingSystem"].Count > 0 ? result.Properties["operatingSystem"][0].ToString() : null,
									OperatingSystemVersion = result.Properties["operatingSystemVersion"].Count > 0 ? result.Properties["operatingSystemVersion"][0].ToString() : null,
									Domain = domain,
									WhenCreated = whencreated
								};

								#region LAPS Logic
								// Shared by both LAPS branches, so whichever branch converts
								// successfully last leaves its value here.
								DateTime? lapsPasswordExpiration = null;

								// Windows LAPS
								if(result.Properties["msLAPS-PasswordExpirationTime"].Count > 0)
                                {
									// The Windows LAPS branch runs only when an expiration time is
									// present, so a Windows LAPS password without an expiration
									// attribute is not read here.
									if (!string.IsNullOrEmpty(result.Properties["msLAPS-PasswordExpirationTime"][0]?.ToString()))
                                    {
										try
										{
											// A failed conversion is logged at debug level and
											// leaves the expiration null, but the password is
											// still read afterwards.
											lapsPasswordExpiration = DateTime.FromFileTime((long)result.Properties["msLAPS-PasswordExpirationTime"][0]);
										}
										catch
										{
											_logger.LogDebug("Could not convert the Windows LAPS password expiration time in Active Directory. Time String: " + result.Properties["msLAPS-PasswordExpirationTime"][0]?.ToString());
										}
										device.LAPSPasswordExpiration = lapsPasswordExpiration;

										// Get LAPS password and username
										ResultPropertyValueCollection encryptedResult = result.Properties["msLAPS-EncryptedPassword"];
										ResultPropertyValueCollection clearTextresult = result.Properties["msLAPS-Password"];
										// The encrypted attribute is preferred, and the cleartext
										// attribute is consulted only when no encrypted value
										// exists; a decryption or parse failure inside
										// GetWindowsLapsProperties throws
										// InvalidOperationException out of this whole method.
										if (encryptedResult.Count > 0)
										{
											byte[] encryptedPassword = encryptedResult[0] as byte[];
											var lapsDictionary = GetWindowsLapsProperties(null, encryptedPassword);
											// GetWindowsLapsProperties always returns both keys,
											// so these lookups cannot miss, though the values may
											// be null.
											device.LAPSPassword = lapsDictionary["password"];
											device.LAPSUserName = lapsDictionary["userName"];
										}
										else if (clearTextresult.Count > 0)
										{
											string cleartTextString = clearTextresult[0].ToString();
											var lapsDictionary = GetWindowsLapsProperties(cleartTextString, null);
											device.LAPSPassword = lapsDictionary["password"];
											device.LAPSUserName = lapsDictionary["userName"];
										}
									}
								}

								// Legacy LAPS
								if(device.LAPSPassword == null)
                                {
									// Legacy LAPS is tried only when the Windows LAPS step
									// produced no password, for example when the msLAPS attributes
									// are absent or the Windows expiration was missing.
									if (result.Properties["ms-Mcs-AdmPwdExpirationTime"].Count > 0)
									{
										if (!string.IsNullOrEmpty(result.Properties["ms-Mcs-AdmPwdExpirationTime"][0]?.ToString()))
										{
											try
											{
												// If this conversion fails, lapsPasswordExpiration
												// keeps any value already set by the Windows LAPS
												// step.
												lapsPasswordExpiration = DateTime.FromFileTime((long)result.Properties["ms-Mcs-AdmPwdExpirationTime"][0]);
											}
											catch
											{
												_logger.LogDebug("Could not convert Legacy LAPS password expiration time in Active Directory. Time String: " + result.Properties["ms-Mcs-AdmPwdExpirationTime"][0]?.ToString());
											}
											device.LAPSPasswordExpiration = lapsPasswordExpiration;

											string legacyLapsAvalue = result.Properties["ms-Mcs-AdmPwd"].Count > 0 ? result.Properties["ms-Mcs-AdmPwd"][0]?.ToString() : null;
											device.LAPSPassword = legacyLapsAvalue;
											// Legacy LAPS attributes carry no account name, so a
											// fixed placeholder is returned instead.
											device.LAPSUserName = "Unavailable";
											_logger.LogDebug("LAPS Password retrieved from Legacy LAPS");
										}
									}
								}
								#endregion
							}
						}
						return device;
					}
				}
			}
		}

		/// <summary>
		/// Update Computer LAPS properties
		/// </summary>
		/// <param name="domain">The domain of the device</param>
		/// <param name="ComputerNames">The computer SamAccountNames</param>
		/// <param name="lapsPasswordExpiration">Expiration date for LAPS password</param>
		/// <param name="callback">IGenericCallback for progress updates</param>
		public async Task<IEnumerable<ObvilixResult>> SetLapsPasswordExpiration(string domain, 
																			   IEnumerable<string> ComputerNames, 
																			   DateTime lapsPasswordExpiration, 
																			   IGenericCallback<ObvilixResult> callback)
        {
			// Holds the current batch of results; it is handed to the callback and replaced every
			// ten names.
			List<ObvilixResult> results = new List<ObvilixResult>();

			// check expiration time against maximum allowed in plugin
			TimeSpan maximumTimeSpan = TimeSpan.Parse(await _settingProvider.GetSetting("ActiveDirectory", "MaximumLapsExpirationTime"));
			// The setting goes through TimeSpan.Parse, so it must be in a form such as 30.00:00:00
			// (30 days), and a missing or malformed value throws before any write. For example,
			// with 30 days allowed, an expiration 40 days from now returns a single Failure and
			// changes nothing.
			if(lapsPasswordExpiration - DateTime.Now > maximumTimeSpan)
            {
				results.Add(ObvilixResult.Failure("New expiration time is greater than the maximum allowed in Active Directory plugin setting"));
				return results;
            }

			// Both LAPS schemes store the expiration as a FILETIME integer, so the new date is
			// written as its UTC tick count in decimal text.
			string newExpirationTime = Convert.ToString(lapsPasswordExpiration.ToFileTimeUtc());
			int pageSize = 10;
			int i = 0;
			// Each name gets its own bind and search; only the results list and the counter carry
			// over between iterations.
			foreach (string computerName in ComputerNames)
			{
				// Because i starts at 0, the callback fires before the first name with an empty
				// list, then before names 10, 20 and so on, each time receiving the previous ten
				// results.
				if (i % pageSize == 0)
				{
					await callback.Invoke(results);
					results = new List<ObvilixResult>();
				}

				try
				{
					string domainPath = DomainNameToLdapSuffix(domain);
					domainPath = "LDAP://" + domainPath;
					using (DirectoryEntry entry = new DirectoryEntry(domainPath))
					{
						using (DirectorySearcher ds = new DirectorySearcher(entry))
						{
							ds.PageSize = pageSize;
							// This is the same short-name-plus-$ filter as
							// GetADComputerWithLAPSData, so pc01.corp.example searches for pc01$.
							ds.Filter = "(&(objectCategory=computer)(samaccountname=" + EscapeLdapFilterValue(computerName.Split('.')[0]) + "$))";
							ds.ReferralChasing = ReferralChasingOption.All;

							ds.PropertiesToLoad.Add("samaccountname");
							ds.PropertiesToLoad.Add("distinguishedname");

							ds.PropertiesToLoad.Add("msLAPS-PasswordExpirationTime");
							ds.PropertiesToLoad.Add("ms-Mcs-AdmPwdExpirationTime");
							ds.PropertiesToLoad.Add("msLAPS-Password");
							ds.PropertiesToLoad.Add("ms-Mcs-AdmPwd");


							using (SearchResultCollection lapsResults = ds.FindAll())
							{
								foreach (SearchResult result in lapsResults)
								{
									// The Windows LAPS attribute takes precedence when both exist,
									// so only one expiration is updated per computer.
									if(result.Properties.Contains("msLAPS-PasswordExpirationTime"))
                                    {
										using (DirectoryEntry de = result.GetDirectoryEntry())
										{
											// The new value is sent to the directory only by
											// CommitChanges; Close then releases the entry before
											// the using block disposes of it.
											de.Properties["msLAPS-PasswordExpirationTime"].Value = newExpirationTime;
											de.CommitChanges();
											de.Close();
										}
									}
                                    else if (result.Properties.Contains("ms-Mcs-AdmPwdExpirationTime"))
                                    {
										DateTime lapsExpiration = DateTime.FromFileTime((long)result.Properties["ms-Mcs-AdmPwdExpirationTime"][0]);
										using (DirectoryEntry de = result.GetDirectoryEntry())
										{
											de.Properties["ms-Mcs-AdmPwdExpirationTime"].Value = newExpirationTime;
											de.CommitChanges();
											de.Close();
										}
									}
								}
								// Success is recorded once per name even when no object matched or
								// neither LAPS attribute was present, so it does not prove that a
								// write took place.
								results.Add(ObvilixResult.Success());
							}
						}
					}
				}
				catch (Exception ex)
				{
					// The Failure is added to the local list, and then a new Exception carrying
					// only the message is thrown. The remaining names are not processed, and the
					// caller receives that exception instead of the list.
					results.Add(ObvilixResult.Failure(ex.Message));
					throw new Exception(ex.Message);
				}


				// Advanced only after a name is handled; this counter drives the batch boundary at
				// the top of the loop.
				i++;
			}
			// Returns the last, possibly partial batch; earlier batches have already gone to the
			// callback.
			return results;
		}

		/// <summary>
		/// Get info for an AD group
		/// </summary>
		/// <param name="domain">The domain name</param>
		/// <param name="SamAccountName">Group SamAccountName</param>
		/// <returns>ADGroup object</returns>
		public ADGroup GetADGroup(string domain, string SamAccountName)
        {
			using (PrincipalContext pc = new PrincipalContext(ContextType.Domain, domain))
			{
				// As in GetADUser, FindByIdentity matches the value without a fixed identity type;
				// a miss becomes the exception below.
				using (GroupPrincipal group = GroupPrincipal.FindByIdentity(pc, SamAccountName))
				{

					if (group != null)
					{
						return group.ToADGroup(domain);
					}
					throw new Exception("Could not find group " + SamAccountName + " in " + domain + " domain");
				}
			}
		}

		/// <summary>
		/// Get all AD groups in a target domain
		/// </summary>
		/// <param name="domain">The domain name</param>
		/// <param name="callback">The IGenericCallback for progress updates</param>
		/// <param name="subOu">Optional: Target OU to search in</param>
		public async Task<IEnumerable<ADGroup>> GetADGroups(string domain, IGenericCallback<ADGroup> callback, string subOu = "")
        {
			// Batch size for both LDAP paging and callback flushing.
			int pageSize = 10;

			List<ADGroup> split = new List<ADGroup>();
			string domainPath = DomainNameToLdapSuffix(domain);
			// A non-empty subOu replaces the domain root entirely, so it must be a full DN such as
			// OU=Groups,DC=corp,DC=example, not a relative name.
			if (!string.IsNullOrEmpty(subOu))
            {
				domainPath = subOu;
			}

			domainPath = "LDAP://" + domainPath;
			using (DirectoryEntry entry = new DirectoryEntry(domainPath))
			{
				using (DirectorySearcher ds = new DirectorySearcher(entry))
				{
					ds.PageSize = pageSize;
					// The searcher keeps its default Subtree scope, so groups in nested OUs below
					// the base are included.
					ds.Filter = "(objectCategory=group)";
					ds.ReferralChasing = ReferralChasingOption.All;
					ds.PropertiesToLoad.Add("samaccountname");
					ds.PropertiesToLoad.Add("distinguishedname");
					ds.PropertiesToLoad.Add("name");
					ds.PropertiesToLoad.Add("objectclass");

					// FindAll fetches the results in pages of ten as the loop enumerates them.
					using (SearchResultCollection results = ds.FindAll())
					{
						int i = 0;
						foreach (SearchResult result in results)
						{
							// Flushes before every tenth result; the first call therefore receives
							// an empty list.
							if (i % pageSize == 0)
							{
								await callback.Invoke(split);
								split = new List<ADGroup>();
							}

							if (result.Properties.Contains("distinguishedname") && result.Properties.Contains("samaccountname"))
							{
								// Only sAMAccountName, DN, name and domain are filled; GetADGroup
								// returns the same shape for a single group.
								ADGroup grp_temp = new ADGroup
								{
									SamAccountName = result.Properties["samaccountname"][0].ToString(),
									DistinguishedName = result.Properties["distinguishedname"][0].ToString(),
									Name = result.Properties["name"][0].ToString(),
									Domain = domain
								};
								split.Add(grp_temp);
							}

							i++;
						}
						// Holds only the groups since the last flush, so a caller must combine the
						// callback batches with this return value to get every group.
						return split;
					}
				}
			}
		}

		/// <summary>
		/// Get AD OUs
		/// </summary>
		/// <param name="domain">The domain name</param>
		/// <param name="callback">IGenericCallback for progress updates</param>
		/// <param name="subOu">An OU in the domain to search</param>
		/// <param name="recurse">Search OU tree recursively</param>
		public async Task<IEnumerable<ADContainer>> GetADOUs(string domain, IGenericCallback<ADContainer> callback, string subOu = "", bool recurse = true)
		{
			int pageSize = 10;

			List<ADContainer> split = new List<ADContainer>();

			string domainPath = DomainNameToLdapSuffix(domain);
			// As in GetADGroups, a non-empty subOu must be a full DN and becomes the search base
			// in place of the domain root.
			if (!string.IsNullOrEmpty(subOu))
			{
				domainPath = subOu;
			}

			domainPath = "LDAP://" + domainPath;
			using (DirectoryEntry entry = new DirectoryEntry(domainPath))
			{
				using (DirectorySearcher ds = new DirectorySearcher(entry))
				{
					ds.PageSize = pageSize;
					ds.Filter = "(objectCategory=organizationalunit)";
					ds.ReferralChasing = ReferralChasingOption.All;

					// Specify that we want recursion when searching for AD OUs
					ds.SearchScope = SearchScope.OneLevel;
					// OneLevel returns only OUs directly under the base; Subtree also returns OUs
					// nested at any depth.
					if (recurse)
					{
						ds.SearchScope = SearchScope.Subtree;
					}

					ds.PropertiesToLoad.Add("name");
					ds.PropertiesToLoad.Add("distinguishedname");

					using (SearchResultCollection results = ds.FindAll())
					{
						int i = 0;
						foreach (SearchResult result in results)
						{
							// Same batching rule as the other listings: flush before every tenth
							// OU, starting with an empty list.
							if (i % pageSize == 0)
							{
								await callback.Invoke(split);
								split = new List<ADContainer>();
							}

							// Every result is added without the DN and sAMAccountName presence
							// check used by the user and group listings.
							ADContainer grp = new ADContainer()
							{
								DistinguishedName = result.Properties["distinguishedname"][0].ToString(),
								Domain = domain,
								Name = result.Properties["name"][0].ToString()
							};

							split.Add(grp);
							i++;
						}

						//add the domain itself to the results
						split.Add
						(
							new ADContainer()
							{
								DistinguishedName = domainPath.Substring("LDAP://".Length),
								Domain = domain
							}
						);
					}
					return split;
				}
			}
		}

		/// <summary>
		/// Get all AD users
		/// </summary>
		/// <param name="domain">The domain name</param>
		/// <param name="callback">IGenericCallback for progress updates</param>
		/// <param name="subOu">Optional: an OU in the domain to search in</param>
		public async Task<IEnumerable<ADUser>> GetADUsers(string domain, IGenericCallback<ADUser> callback, string subOu = "")
        {
			int pageSize = 10;
			List<ADUser> results = new List<ADUser>();

			string domainPath = DomainNameToLdapSuffix(domain);
			if (!string.IsNullOrEmpty(subOu))
            {
				domainPath = subOu;
			}
			domainPath = "LDAP://" + domainPath;
			using (DirectoryEntry entry = new DirectoryEntry(domainPath))
			{
				using (DirectorySearcher ds = new DirectorySearcher(entry))
				{
					ds.PageSize = pageSize;
					ds.Filter = "(objectCategory=user)";
					ds.ReferralChasing = ReferralChasingOption.All;
					ds.PropertiesToLoad.Add("samaccountname");
					ds.PropertiesToLoad.Add("distinguishedname");
					ds.PropertiesToLoad.Add("name");
					ds.PropertiesToLoad.Add("objectclass");
					// objectguid is loaded so that each user can carry a Guid, which is read as
					// raw bytes below.
					ds.PropertiesToLoad.Add("objectguid");

					using (SearchResultCollection resultCollection = ds.FindAll())
					{
						// Indexing the collection by position needs Count, which retrieves every
						// page before the first user is processed; the index also drives batching.
						for(int i = 0; i < resultCollection.Count; i++)
                        {
							var result = resultCollection[i];
							// Before every tenth result the accumulated users go to the callback,
							// and then that same list is cleared before new users are added.
							if (i % pageSize == 0)
							{
								await callback.Invoke(results);
								results.Clear();
							}
							if (result.Properties.Contains("distinguishedname") && result.Properties.Contains("samaccountname"))
							{
								var user = new ADUser()
								{
									SamAccountName = result.Properties["samaccountname"][0].ToString(),
									DistinguishedName = result.Properties["distinguishedname"][0].ToString(),
									Name = result.Properties["name"][0].ToString(),
								};
								// When the first objectguid value is available as bytes, it
								// becomes the user's Guid; a conversion failure is swallowed so
								// the user is still returned without one.
								if (result.Properties.TryGetValue("objectguid", out byte[] objectGuidProperty, 0))
								{
									try
									{
										user.Guid = new Guid(objectGuidProperty);
									}
									catch { }
								}
								results.Add(user);
							}
						}
					}
					// Returns only the users gathered since the last flush.
					return results;
				}
			}
		}

		/// <summary>
		/// Search for AD group objects
		/// </summary>
		/// <param name="domain">The domain name</param>
		/// <param name="callback">IGenericCallback for progress updates</param>
		/// <param name="searchString">Search term</param>
		public async Task<IEnumerable<ADGroup>> SearchADGroups(string domain, IGenericCallback<ADGroup> callback, string searchString)
		{
			List<ADGroup> listOfAdGroupInformation = new List<ADGroup>();

			using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain, domain))
			{
				using (GroupPrincipal qbeGroup = new GroupPrincipal(ctx))
				{
					// This is a query by example: both properties are set to the search term, so a
					// group must match it on both sAMAccountName and name, and wildcards such as
					// Sales* pass through to the query.
					qbeGroup.SamAccountName = searchString;
					qbeGroup.Name = searchString;

					using (PrincipalSearcher searcher = new PrincipalSearcher(qbeGroup))
					{
						// Tracks DNs already emitted so that a group returned twice by the
						// searcher appears only once.
						HashSet<string> groups = new HashSet<string>();
						int i = 0;

						using (var searchResult = searcher.FindAll())
						{
							foreach (GroupPrincipal group in searchResult)
							{
								// i advances only for unique groups, so a skipped duplicate does
								// not move the batch counter.
								if (i % 10 == 0)
								{
									await callback.Invoke(listOfAdGroupInformation);
									listOfAdGroupInformation = new List<ADGroup>();
								}

								if (!groups.Contains(group.DistinguishedName))
								{
									listOfAdGroupInformation.Add(group.ToADGroup(domain));
									groups.Add(group.DistinguishedName);
									i++;
								}
							}

							return listOfAdGroupInformation;
						}
					}
				}
			}
		}

		/// <summary>
		/// Search for AD computer objects
		/// </summary>
		/// <param name="domain">The domain name</param>
		/// <param name="callback">IGenericCallback for progress updates</param>
		/// <param name="searchString">The search term</param>
		public async Task<IEnumerable<ADComputer>> SearchADComputers(string domain, IGenericCallback<ADComputer> callback, string searchString)
		{
			List<ADComputer> adComputers = new List<ADComputer>();

			using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain, domain))
			{
				using (ComputerPrincipal qbeComputer = new ComputerPrincipal(ctx))
				{
					// As in SearchADGroups, the term must match both sAMAccountName and name.
					qbeComputer.SamAccountName = searchString;
					qbeComputer.Name = searchString;

					using (PrincipalSearcher searcher = new PrincipalSearcher(qbeComputer))
					{
						// Read once and passed into every ToADComputer conversion below.
						bool useFQDN = await _settingProvider.UseFQDN();
						int i = 0;
						using (var searchResult = searcher.FindAll())
						{
							foreach (ComputerPrincipal adComputer in searchResult)
							{
								if (i % 10 == 0)
								{
									await callback.Invoke(adComputers);
									adComputers = new List<ADComputer>();
								}
								// Converted without a DNS host name argument; the extension reads
								// operating system and timestamp attributes from each result's
								// DirectoryEntry.
								adComputers.Add(adComputer.ToADComputer(domain, useFQDN));
								i++;
							}
							return adComputers;
						}
					}
				}
			}
		}

		/// <summary>
		/// Search for AD user objects
		/// </summary>
		/// <param name="domain">The domain name</param>
		/// <param name="callback">IGenericCallback for progress updates</param>
		/// <param name="searchString">The search term</param>
		public async Task<IEnumerable<ADUser>> SearchADUsers(string domain, IGenericCallback<ADUser> callback, string searchString)
		{
			List<ADUser> adUsers = new List<ADUser>();

			using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain, domain))
			{
				using (UserPrincipal qbeUser = new UserPrincipal(ctx))
				{
					qbeUser.SamAccountName = searchString;
					qbeUser.Name = searchString;

					using (PrincipalSearcher searcher = new PrincipalSearcher(qbeUser))
					{
						int i = 0;
						using (var searchResult = searcher.FindAll())
						{
							foreach (UserPrincipal adUser in searchResult)
							{
								if (i % 10 == 0)
								{
									await callback.Invoke(adUsers);
									adUsers = new List<ADUser>();
								}
								// ToADUser fills the full ADUser, including raw attributes such as
								// Manager and title, whereas GetADUsers fills only names, DN and
								// Guid.
								adUsers.Add(adUser.ToADUser(domain));
								i++;
							}
							return adUsers;
						}
					}
				}
			}
		}


		#endregion

		#region Active Directory Account CRUD

		/// <summary>
		/// Delete an AD account
		/// </summary>
		/// <param name="samAccountName">The account's SamAccountName</param>
		/// <param name="domain">The account's domain</param>
		public void DeleteAccount(string samAccountName, string domain)
        {
			// A DOMAIN\name prefix is dropped, so CORP\pc01$ becomes pc01$.
			string name = GetSamAccountName(samAccountName);
			using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain, domain))
			{
				_logger.LogDebug("DeleteAccount() - Account: " + name);
				_logger.LogDebug("DeleteAccount() - Domain: " + domain);
				// The lookup covers users and computers; for anything else, or no match, the as
				// cast yields null and the account is reported as not found.
				using (var context = AuthenticablePrincipal.FindByIdentity(ctx, name) as AuthenticablePrincipal)
				{
					if (context == null)
					{
						throw new Exception("Failed to find account: " + name);
					}
					DirectoryEntry d = (DirectoryEntry)context.GetUnderlyingObject();
					// DeleteTree removes the object together with all of its child objects, such
					// as BitLocker recovery entries stored under a computer, in one operation.
					d.DeleteTree();
				}
			}
		}

		/// <summary>
		/// Enable an AD account
		/// </summary>
		/// <param name="samAccountName">AD account name/samAccountname</param>
		/// <param name="domain">The domain of the account</param>
		public void EnableAccount(string samAccountName, string domain)
        {
			string name = GetSamAccountName(samAccountName);
			using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain, domain))
            {
				using (var context = AuthenticablePrincipal.FindByIdentity(ctx, name) as AuthenticablePrincipal)
				{
                    if (context == null)
					{
						throw new Exception("Failed to find account: "+ name);
					}
					// The change reaches the directory only through Save; setting Enabled alone
					// writes nothing.
					context.Enabled = true;
					context.Save();
				}
			}
		}

		/// <summary>
		/// Disable an AD account
		/// </summary>
		/// <param name="samAccountName">AD account name/samAccountname</param>
		/// <param name="domain">The domain of the account</param>
		public void DisableAccount(string samAccountName, string domain)
		{
			string name = GetSamAccountName(samAccountName);
			using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain, domain))
			{
				using (var context = AuthenticablePrincipal.FindByIdentity(ctx, name) as AuthenticablePrincipal)
				{
					if (context == null)
					{
						throw new Exception("Failed to find account: " + name);
					}
					context.Enabled = false;
					context.Save();
				}
			}
		}

		/// <summary>
		/// Gets if AD account is enabled
		/// </summary>
		/// <param name="samAccountName">AD account name/samAccountname</param>
		/// <param name="domain">The domain of the account</param>
		/// <returns>True/False</returns>
		public bool? IsAccountEnabled(string samAccountName, string domain)
		{
			string name = GetSamAccountName(samAccountName);
			using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain, domain))
			{
				using (var context = AuthenticablePrincipal.FindByIdentity(ctx, name) as AuthenticablePrincipal)
				{
					if (context == null)
					{
						throw new Exception("Failed to find account: " + name);
					}
					// Returned as bool? because AuthenticablePrincipal.Enabled is nullable.
					return context.Enabled;
				}
			}
		}

		/// <summary>
		/// Reset AD account password
		/// </summary>
		/// <param name="samAccountName">AD account name/samAccountname</param>
		/// <param name="domain">The domain of the account</param>
		/// <param name="password">New password for account</param>
		/// <param name="mustChange">Force user to change password (bool)</param>
		/// <param name="unlock">Unlock the account (bool)</param>
		/// <param name="disablePasswordNeverExpires">Turn off "password never expires" for the account (bool)</param>
		public void ResetPassword(string samAccountName, string domain, string password, bool mustChange = false, bool unlock = false, bool disablePasswordNeverExpires = false)
        {
			
			string name = GetSamAccountName(samAccountName);
			using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain, domain))
            {

				// A name written as host plus domain suffix is cut back to the host, ignoring
				// case: pc01.corp.example with domain corp.example becomes pc01.
				if((name.ToLower()).EndsWith("." + domain.ToLower()))
                {
					name = name.Substring(0, name.Length - (".".Length + domain.Length));
                }

				using (var context = AuthenticablePrincipal.FindByIdentity(ctx, name) as AuthenticablePrincipal)
				{
					if (context == null)
					{
						throw new Exception("Failed to find account: " + name);
					}
					// Clearing never-expires is saved before anything else, so the mustChange
					// check below sees the cleared value.
					if (disablePasswordNeverExpires)
					{
						context.PasswordNeverExpires = false;
						context.Save();
					}
					// SetPassword applies the new password without needing the old one; a password
					// that breaks domain policy surfaces as an exception.
					context.SetPassword(password);
					if (unlock)
					{
						// UnlockAccount writes to the directory itself, so no Save follows it.
						context.UnlockAccount();
					}
					if (mustChange)
					{
						// This check runs after SetPassword, so when never-expires is still set,
						// the new password is already in place by the time the exception is
						// thrown.
						if (context.PasswordNeverExpires)
						{
							throw new Exception("Cannot force password change when the password is set to never expire.");
						}
						// Forces a password change at next logon; like UnlockAccount, it needs no
						// Save.
						context.ExpirePasswordNow();
					}
				}
			}
        }

		/// <summary>
		/// Unlock an AD account
		/// </summary>
		/// <param name="samAccountName">AD account name/samAccountname</param>
		/// <param name="domain">The domain of the account</param>
		public void UnlockAccount(string samAccountName, string domain)
		{
			string name = GetSamAccountName(samAccountName);
			using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain, domain))
			{
				using (var context = AuthenticablePrincipal.FindByIdentity(ctx, name) as AuthenticablePrincipal)
				{
					if (context == null)
					{
						throw new Exception("Failed to find account: " + name);
					}
					context.UnlockAccount();
				}
			}
		}

		/// <summary>
		/// Moves an account to a new AD container
		/// </summary>
		/// <param name="samAccountName">AD account name/samAccountname</param>
		/// <param name="domain">The domain of the account</param>
		/// <param name="ou">Target AD container</param>
		public void MoveAccountToContainer(string samAccountName, string domain, string ou)
		{
			string name = GetSamAccountName(samAccountName);
			using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain, domain))
			{
				using (var context = AuthenticablePrincipal.FindByIdentity(ctx, name) as AuthenticablePrincipal)
				{
					if (context == null)
					{
						throw new Exception("Failed to find account: " + name);
					}

					// The account and the target are each bound by DN through new entries, so ou
					// must be a container DN such as OU=Staff,DC=corp,DC=example.
					using (var d = new DirectoryEntry("LDAP://" + context.DistinguishedName))
					{
						using (var t = new DirectoryEntry("LDAP://" + ou))
						{
							// MoveTo keeps the object's name and changes only its parent
							// container.
							d.MoveTo(t);
						}

					}
				}
			}
		}

		/// <summary>
		/// Splits a computer name (FQDN) into name and domain components -- e.g. pc01.corp.example -> pc01 / corp.example
		/// </summary>
		/// <param name="computerName">Computer name to parse</param>
		/// <returns>DeviceName type object</returns>
		public DeviceName SplitComputerName(string computerName)
		{
			DeviceName dn = new DeviceName();
			// A null or empty name yields an empty ComputerName and Domain instead of throwing.
			if(string.IsNullOrEmpty(computerName))
            {
				_logger.LogWarning("Device name is null when using the 'SplitComputerName' action. This is a rare occurrence where a device does not have an assigned name.");

				dn.ComputerName = string.Empty;
				dn.Domain = string.Empty;

				return dn;
            }

			// Everything after the first dot is the domain: pc01.corp.example gives pc01 and
			// corp.example, while pc01 alone gives an empty Domain.
			string[] split = computerName.Split('.');
			dn.ComputerName = split[0];
			dn.Domain = string.Join(".", split.Skip(1));
			return dn;
		}

		/// <summary>
		/// Add account to AD group
		/// </summary>
		/// <param name="samAccountName">AD account name/samAccountname</param>
		/// <param name="domain">The domain of the account</param>
		/// <param name="group">AD group name</param>
		public void AddAccountToGroup(string samAccountName, string domain, string group)
        {
			string name = GetSamAccountName(samAccountName);
			using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain, domain))
			{
				// Principal.FindByIdentity accepts any principal type, so a user, computer or
				// group can be added as a member.
				using (var context = Principal.FindByIdentity(ctx, name))
				{
					if(context == null)
					{
						throw new Exception("Failed to find account: " + name);

					}
					// The group is matched by FindByIdentity without a fixed identity type, so it need
					// not be given as a sAMAccountName.
					using (var grpContext = Principal.FindByIdentity(ctx, group) as GroupPrincipal)
					{
						if (grpContext == null)
						{
							throw new Exception("Failed to find group: " + group);
						}
						// The membership change is written only when Save is called on the group.
						grpContext.Members.Add(context);
						grpContext.Save();
					}
				}

			}
		}

		/// <summary>
		/// Removes account from AD group
		/// </summary>
		/// <param name="samAccountName">AD account name/samAccountname</param>
		/// <param name="domain">The domain of the account</param>
		/// <param name="group">AD group name</param>
		public void RemoveAccountFromGroup(string samAccountName, string domain, string group)
		{
			string name = GetSamAccountName(samAccountName);
			using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain, domain))
			{
				// The member is looked up as an AuthenticablePrincipal here, so it must be a user
				// or computer.
				using (var context = AuthenticablePrincipal.FindByIdentity(ctx, name) as AuthenticablePrincipal)
				{
					if (context == null)
					{
						throw new Exception("Failed to find account: " + name);
					}
					using (var grpContext = Principal.FindByIdentity(ctx, group) as GroupPrincipal)
					{
						if (grpContext == null)
						{
							throw new Exception("Failed to find account: " + group);
						}
						grpContext.Members.Remove(context);
						grpContext.Save();
					}
				}
			}
		}

		/// <summary>
		/// Gets an account's AD group memebrship
		/// </summary>
		/// <param name="samAccountName">The end user's SamAccountName</param>
		/// <param name="domain">The domain of the account</param>
		/// <param name="recurse">Recursively checks group membership</param>
		/// <returns>List of ADGroupHierarchy type objects</returns>
		public IEnumerable<ADGroupHierarchy> GetAccountGroupMembership(string samAccountName, string domain, bool recurse = false)
        {
			List<ADGroupHierarchy> ADGroups = new List<ADGroupHierarchy>();
			// groups maps each group DN to the DN of the group through which it was found, with
			// null for direct memberships. dnToGroupMapping keeps the GroupPrincipal for each DN
			// so that it can be converted at the end.
			Dictionary<string, string> groups = new Dictionary<string, string>();
			Dictionary<string, GroupPrincipal> dnToGroupMapping = new Dictionary<string, GroupPrincipal>();

			string name = GetSamAccountName(samAccountName);

			// Lowercasing both makes the suffix test below case-insensitive; the lowercase domain
			// is also what opens the context and is stamped on the returned groups.
			name = name.ToLower();
			domain = domain.ToLower();

			// For example, pc01.corp.example with domain corp.example becomes pc01.
			if (name.EndsWith("." + domain))
			{
				name = name.Substring(0, name.LastIndexOf("." + domain));
			}

			_logger.LogDebug("GetAccountGroupMembership() - Finding groups for account " + name);
			using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain, domain))
			{
				using (var context = AuthenticablePrincipal.FindByIdentity(ctx, name) as AuthenticablePrincipal)
				{
					if (context == null)
					{
						throw new Exception("Failed to find account: " + name);
					}
					
					// GetGroups yields the account's direct memberships; nested groups come only
					// from getGroupsForGroup.
					using (var principalGroups = context.GetGroups())
					{
						//store all the nested paths of groups in a dictionary until the recursion is done
						//this will prevent duplication of group entries in the graph
						foreach (GroupPrincipal group in principalGroups)
						{
							// Direct groups are registered first with a null parent, so the
							// recursion never assigns them a nested parent.
							groups.Add(group.DistinguishedName, null);
							dnToGroupMapping.Add(group.DistinguishedName, group);
						}
						// With recurse, the memberships of each direct group are walked. The
						// shared dictionaries record each group DN once, which also stops
						// membership cycles.
						if (recurse)
						{
							foreach (GroupPrincipal group in principalGroups)
							{
								getGroupsForGroup(group, ref groups, ref dnToGroupMapping, null);
							}
						}
						//finally, transform the distinguishednames into names in their own graph structure
						foreach (KeyValuePair<string, GroupPrincipal> kvp in dnToGroupMapping)
						{
							// Produces one ADGroupHierarchy per distinct group, with ParentDN
							// taken from groups: null for a direct group, otherwise the DN of the
							// group through which it was first reached.
							ADGroups.Add
							(
								kvp.Value.ToADGroupHierarchy(domain, groups[kvp.Key])
							);
						}
					}
					return ADGroups;
				}
			}
		}

		/// <summary>
		/// Recursively looks up AD groups a group is a member of
		/// </summary>
		/// <param name="group">AD group to query</param>
		/// <param name="groups">Dictionary of groups in group graph</param>
		/// <param name="dnToGroupPrincipal">Dictionary mapping group DN to groupprincipal</param>
		/// <param name="parent">The base group</param>
		private void getGroupsForGroup(GroupPrincipal group, ref Dictionary<string, string> groups, ref Dictionary<string, GroupPrincipal> dnToGroupPrincipal, string parent)
        {
			// Only the first parent recorded for a DN is kept; later paths to the same group are
			// ignored.
			if (!groups.ContainsKey(group.DistinguishedName))
			{
				groups.Add(group.DistinguishedName, parent);
			}
			if (!dnToGroupPrincipal.ContainsKey(group.DistinguishedName))
			{
				dnToGroupPrincipal.Add(group.DistinguishedName, group);
			}
			// For example, a user in A, with A in B, B in C and C in A, gives A with no parent, B
			// with parent A and C with parent B; the path back to A stops because A is already
			// recorded.
			using (var principalGroups = group.GetGroups())
			{
				foreach (GroupPrincipal principalGroup in principalGroups)
				{
					if (!dnToGroupPrincipal.ContainsKey(principalGroup.DistinguishedName))
					{
						dnToGroupPrincipal.Add(principalGroup.DistinguishedName, principalGroup);
					}
					// Recursion continues only into groups not yet recorded, which bounds the walk
					// by the number of distinct groups.
					if (!groups.ContainsKey(principalGroup.DistinguishedName))
					{
						getGroupsForGroup(principalGroup, ref groups, ref dnToGroupPrincipal, group.DistinguishedName);
					}

				}
			}
		}

		/// <summary>
		/// Get members in an AD group
		/// </summary>
		/// <param name="samAccountName">AD account name/samAccountname</param>
		/// <param name="domain">The domain of the account</param>
		/// <param name="recurse">Recursive group lookup (bool)</param>
		public async Task<IEnumerable<ADPrincipal>> GetGroupMembers(string samAccountName, string domain, bool recurse = false)
        {
			
			List<ADPrincipal> Users = new List<ADPrincipal>();

			// The group may be given as DOMAIN\name; only the part after the backslash is searched
			// for.
			string name = GetSamAccountName(samAccountName);

			using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain, domain))
			{
				using (var context = GroupPrincipal.FindByIdentity(ctx, name))
				{
					if (context == null)
					{
						throw new Exception("Failed to find group: " + name);
					}

					bool useFQDN = await _settingProvider.UseFQDN();

					// With recurse, GetMembers also expands the members of nested groups instead
					// of listing only direct members.
					using (PrincipalSearchResult<Principal> results = context.GetMembers(recurse))
					{
						foreach (Principal p in results)
						{
							// GroupPrincipal is tested first, users and computers are separate
							// AuthenticablePrincipal subtypes, and any other principal falls back
							// to a generic ADPrincipal.
							switch(p)
	                        {
								case GroupPrincipal gp:
									Users.Add(gp.ToADGroup(domain));
									break;
								case UserPrincipal up:
									Users.Add(up.ToADUser(domain));
									break;
								case ComputerPrincipal cp:
									Users.Add(cp.ToADComputer(domain, useFQDN));
									break;
								default:
									Users.Add(p.ToADPrincipal(domain));
									break;
							}
						}
					}
				}
			}
			return Users;
		}

		/// <summary>
		/// Gets a users primary AD group
		/// </summary>
		/// <param name="samAccountName">AD account name/samAccountname</param>
		/// <param name="domain">The domain of the account</param>
		public ADGroup GetPrimaryGroupForAccount(string samAccountName, string domain)
        {
			string name = GetSamAccountName(samAccountName);

			using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain, domain))
			{
				using (var context = AuthenticablePrincipal.FindByIdentity(ctx, name) as AuthenticablePrincipal)
				{
					if (context == null)
					{
						throw new Exception("Failed to find account: " + name);
					}

					// primaryGroupID holds the RID of the primary group, which is matched against
					// the full SIDs of the groups GetGroups returns; for example, 513 matches a
					// group whose SID ends in 513.
					DirectoryEntry d = (DirectoryEntry)context.GetUnderlyingObject();
					var primaryGroupID = d.Properties["primaryGroupID"][0];

					using (PrincipalSearchResult<Principal> principalGroups = context.GetGroups())
					{
						foreach (GroupPrincipal group in principalGroups)
						{
							// The match is made on the end of the SID's text, so the RID must
							// appear as its final dash-separated part.
							if (group.Sid.Value.EndsWith("-" + primaryGroupID.ToString()))
							{
								return group.ToADGroup(domain);
							}
						}

						// Null when none of the returned groups carries that RID.
						return null;
					}
				}
			}
		}

		/// <summary>
		/// Gets a devices bitlocker recovery data from AD
		/// </summary>
		/// <param name="domain">The domain where the account is</param>
		/// <param name="samAccountName">The computer SamAccountName in active directory</param>
		public async Task<IEnumerable<ADBitLockerRecoveryData>> GetBitLockerRecoveryData(string domain, string samAccountName, IGenericCallback<ADBitLockerRecoveryData> callback)
        {
			string ldapPath = DomainNameToLdapSuffix(domain);
			List<ADBitLockerRecoveryData> adBitLockerRecoveryDataList = new List<ADBitLockerRecoveryData>();

			_logger.LogDebug("GetBitLockerRecoveryData() - ComputerName = " + samAccountName);
			_logger.LogDebug("GetBitLockerRecoveryData() - OU = " + ldapPath);
			using (DirectoryEntry entry = new DirectoryEntry("LDAP://" + ldapPath))
			{
				//get all children objects in the Organizational Unit
				var children = entry.Children;

				//recursively query the directory for the computer
				using (DirectorySearcher ds = new DirectorySearcher(entry))
				{
					// Computers are matched on cn rather than sAMAccountName, so no $ is added,
					// and the full name such as pc01.corp.example is tried first.
					ds.Filter = "(&(objectCategory=Computer)(cn=" + EscapeLdapFilterValue(samAccountName) + "))";
					ds.SearchScope = SearchScope.Subtree;
					ds.ReferralChasing = ReferralChasingOption.All;

					//get the target computer
					SearchResult searchResult = ds.FindOne();

					//if nothing was found, search again with the short name
					if(searchResult == null || searchResult.GetDirectoryEntry() == null)
                    {
						// Only a dotted name gets a second try, using its first label (pc01); a
						// short name that missed goes straight to not found.
						if(samAccountName.Contains('.'))
                        {
							ds.Filter = "(&(objectCategory=Computer)(cn=" + EscapeLdapFilterValue(samAccountName.Split('.')[0]) + "))";
							ds.SearchScope = SearchScope.Subtree;
							ds.ReferralChasing = ReferralChasingOption.All;
							searchResult = ds.FindOne();
						}
                    }

					if(searchResult == null)
                    {
						throw new ActiveDirectoryObjectNotFoundException($"Could not find the AD object for '{samAccountName}' in domain '{domain}'.");
                    }

					string distinguishedname = "";
					using (var de = searchResult.GetDirectoryEntry())
					{
						// The DN is read from the bound entry and then used to bind the computer
						// object itself as the base for the recovery search.
						distinguishedname = de.Properties["distinguishedname"].Value.ToString();
					}

					using (DirectoryEntry mDE = new DirectoryEntry("LDAP://" + distinguishedname))
					{
						children = mDE.Children;

						using (DirectorySearcher childDs = new DirectorySearcher(mDE))
						{
							childDs.ReferralChasing = ReferralChasingOption.All;
							// BitLocker recovery entries are msFVE-RecoveryInformation objects
							// stored beneath the computer, so the search is rooted at the
							// computer's DN.
							childDs.Filter = "(objectClass=msFVE-RecoveryInformation)";
							childDs.SearchScope = SearchScope.Subtree;

							using(SearchResultCollection result = childDs.FindAll())
                            {
								if(result.Count > 0)
                                {
									int i = 0;
									foreach(SearchResult sr in result)
                                    {
										// Same batching as the other methods: the callback gets
										// the previous ten entries, and an empty list on the first
										// pass.
										if (i % 10 == 0)
										{
											await callback.Invoke(adBitLockerRecoveryDataList);
											adBitLockerRecoveryDataList = new List<ADBitLockerRecoveryData>();
										}

										// res is the GUID and the password
										using (DirectoryEntry x = sr.GetDirectoryEntry())
                                        {
											// A missing GUID aborts the whole call with
											// KeyNotFoundException, while a missing recovery
											// password is reported as UnauthorizedAccessException,
											// treating an unreadable password as access denied.
											if (x.Properties["msFVE-RecoveryGuid"].Value == null)
											{
												throw new KeyNotFoundException($"Failed to query Bitlocker Data: msFVE-RecoveryGuid is null.");
											}
											if (x.Properties["msFVE-RecoveryPassword"].Value == null)
											{
												throw new UnauthorizedAccessException($"Access Denied: Could not access AD Bitlocker data.");
											}

											// add to our list of keys
											adBitLockerRecoveryDataList.Add(new ADBitLockerRecoveryData()
											{
												SamAccountName = samAccountName,
												Domain = domain,
												BitLockerGUID = new Guid(x.Properties["msFVE-RecoveryGuid"]?.Value as byte[]),
												BitLockerRecoveryPassword = x.Properties["msFVE-RecoveryPassword"]?.Value.ToString(),
												DateCreated = x.Properties["whenCreated"]?.Value as DateTime?,
												DateChanged = x.Properties["whenChanged"]?.Value as DateTime?
											});
										}
										i++;
                                    }
                                }
								// Returns only the entries since the last flush; a computer
								// without recovery children returns an empty list.
								return adBitLockerRecoveryDataList;
                            }
						}
					}
				}
			}
        }

		/// <summary>
		/// Gets active directory computers that have a bitlocker recovery key
		/// </summary>
		/// <param name="domain">The domain name</param>
		/// <param name="callback">IGenericCallback for progress updates</param>
		/// <param name="ou">Optional: an OU in the domain to search in</param>
		public async Task<IEnumerable<ADComputer>> GetADComputersBitLockerStatus(string domain, IGenericCallback<ADComputer> callback, string ou = "")
        {
			List<ADComputer> results = new List<ADComputer>();

			int pageSize = 10;
			string domainPath = DomainNameToLdapSuffix(domain);
			string distinguishedname = "";

			// A non-empty ou replaces the domain root and must be a full DN.
			if (!string.IsNullOrEmpty(ou))
			{
				domainPath = ou;
			}

			domainPath = "LDAP://" + domainPath;
			using (DirectoryEntry entry = new DirectoryEntry(domainPath))
			{
				using (DirectorySearcher ds = new DirectorySearcher(entry))
				{
					ds.PageSize = pageSize;
					ds.Filter = "(objectCategory=Computer)";
					ds.ReferralChasing = ReferralChasingOption.All;
					ds.PropertiesToLoad.Add("cn");
					ds.PropertiesToLoad.Add("samaccountname");
					ds.PropertiesToLoad.Add("distinguishedName");
					ds.PropertiesToLoad.Add("dNSHostName");
					ds.PropertiesToLoad.Add("objectclass");
					ds.PropertiesToLoad.Add("pwdLastSet");
					ds.PropertiesToLoad.Add("operatingSystem");
					ds.PropertiesToLoad.Add("whenCreated");
					ds.PropertiesToLoad.Add("operatingSystemVersion");

					bool useFQDN = await _settingProvider.UseFQDN();
					using (SearchResultCollection resultCollection = ds.FindAll())
					{
						int i = 0;
						foreach (SearchResult result in resultCollection)
						{
							if (i % pageSize == 0)
							{
								await callback.Invoke(results);
								results = new List<ADComputer>();
							}
							distinguishedname = result.Properties["distinguishedname"][0].ToString();
							// Each computer costs a second subtree search under its own DN, so the
							// number of queries grows with the number of computers.
							using (DirectoryEntry mDE = new DirectoryEntry("LDAP://" + distinguishedname))
							{
								using (DirectorySearcher childDs = new DirectorySearcher(mDE))
								{
									childDs.ReferralChasing = ReferralChasingOption.All;
									childDs.Filter = "(objectClass=msFVE-RecoveryInformation)";
									childDs.SearchScope = SearchScope.Subtree;

									using (SearchResultCollection resultCollection2 = childDs.FindAll())
									{
										bool bitlockerKey = false;
										// HasBitLockerKey only shows that at least one recovery
										// object exists; the keys themselves are not read here.
										if (resultCollection2.Count > 0)
                                        {
											bitlockerKey = true;
                                        }

										string whencreated = result.Properties["whenCreated"][0].ToString();
										DateTime? whencreated_parsed = null;
										if (!string.IsNullOrEmpty(whencreated))
										{
											// TryParse leaves WhenCreated null when the string
											// does not parse, instead of throwing as Parse would.
											if (DateTime.TryParse(whencreated, out DateTime dateparse))
											{
												whencreated_parsed = dateparse;
											}
										}

										DateTime? lastPwdSet = null;
										if (result.Properties["pwdLastSet"].Count > 0)
										{
											if (!string.IsNullOrEmpty(result.Properties["pwdLastSet"][0]?.ToString()))
											{
												try
												{
													lastPwdSet = DateTime.FromFileTime((long)result.Properties["pwdLastSet"][0]);
												}
												catch { }
											}

										}

										string dnsHostName = result.Properties["dNSHostName"].Count > 0 ? result.Properties["dNSHostName"][0].ToString() : null;
										results.Add(new ADComputer()
										{
											ComputerName = GetComputerName(result.Properties["samaccountname"][0].ToString(), dnsHostName, useFQDN),
											SamAccountName = result.Properties["samaccountname"][0].ToString(),
											DistinguishedName = result.Properties["distinguishedname"][0].ToString(),
											Domain = domain,
											DNSHostName = dnsHostName,
											Name = result.Properties["cn"][0].ToString(),
											StructuralObjectClass = result.Properties["objectclass"][0].ToString(),
											LastPasswordSet = lastPwdSet,
											OperatingSystem = result.Properties["operatingSystem"].Count > 0 ? result.Properties["operatingSystem"][0].ToString() : null,
											OperatingSystemVersion = result.Properties["operatingSystemVersion"].Count > 0 ? result.Properties["operatingSystemVersion"][0].ToString() : null,
											WhenCreated = whencreated_parsed,
											HasBitLockerKey = bitlockerKey
										});
									}
								}
							}
							i++;
						}
						return results;
					}
				}
			}
		}

		/// <summary>
		/// Get AD computers
		/// </summary>
		/// <param name="domain">The domain name</param>
		/// <param name="callback">IGenericCallback for progress updates</param>
		/// <param name="subOu">Optional: an OU in the domain to search in</param>
		/// <param name="includeLAPS">Includes LAPS expiration properties in searchResults</param>
		public async Task<IEnumerable<ADComputer>> GetADComputers(string domain, IGenericCallback<ADComputer> callback, string subOu = "", bool includeLAPS = false)
		{
			int pageSize = 10;

			List<ADComputer> results = new List<ADComputer>();

			string domainPath = DomainNameToLdapSuffix(domain);
			if (!string.IsNullOrEmpty(subOu))
			{
				domainPath = subOu;
			}

			domainPath = "LDAP://" + domainPath;
			using (DirectoryEntry entry = new DirectoryEntry(domainPath))
			{
				using (DirectorySearcher ds = new DirectorySearcher(entry))
				{
					ds.PageSize = pageSize;
					ds.Filter = "(objectCategory=computer)";
					ds.ReferralChasing = ReferralChasingOption.All;
					ds.PropertiesToLoad.Add("samaccountname");
					ds.PropertiesToLoad.Add("distinguishedname");
					ds.PropertiesToLoad.Add("dNSHostName");
					ds.PropertiesToLoad.Add("objectclass");
					ds.PropertiesToLoad.Add("pwdLastSet");
					ds.PropertiesToLoad.Add("operatingSystem");
					ds.PropertiesToLoad.Add("operatingSystemVersion");
					ds.PropertiesToLoad.Add("whenCreated");
					ds.PropertiesToLoad.Add("lastlogontimestamp");
					ds.PropertiesToLoad.Add("objectguid");

					// Only the expiration attributes are requested; passwords are never read in
					// this listing.
					if (includeLAPS)
                    {
						ds.PropertiesToLoad.Add("msLAPS-PasswordExpirationTime");
						ds.PropertiesToLoad.Add("ms-Mcs-AdmPwdExpirationTime");
					}

					using (SearchResultCollection resultCollection = ds.FindAll())
					{
						bool useFQDN = await _settingProvider.UseFQDN();
						// The index drives batching: before every tenth result the list goes to
						// the callback and is then cleared.
						for (int i = 0; i < resultCollection.Count; i++)
                        {
							var result = resultCollection[i];
							if (i % pageSize == 0)
							{
								await callback.Invoke(results);
								results.Clear();
							}

							if (result.Properties.Contains("distinguishedname") && result.Properties.Contains("samaccountname"))
							{
								// A missing DNS host name becomes an empty string here, which
								// GetComputerName treats the same as null.
								result.Properties.TryGetValue("dNSHostName", out string dnsHostNameProperty, 0);
								string dnsHostName = dnsHostNameProperty ?? string.Empty;

								var computer = new ADComputer()
								{
									ComputerName = GetComputerName(result.Properties["samaccountname"][0].ToString(), dnsHostName, useFQDN),
									SamAccountName = result.Properties["samaccountname"][0].ToString(),
									DistinguishedName = result.Properties["distinguishedname"][0].ToString(),
									DNSHostName = dnsHostName,
									StructuralObjectClass = result.Properties["objectclass"][0].ToString(),
                                    OperatingSystem = result.Properties["operatingSystem"].Count > 0 ? result.Properties["operatingSystem"][0].ToString() : null,
                                    OperatingSystemVersion = result.Properties["operatingSystemVersion"].Count > 0 ? result.Properties["operatingSystemVersion"][0].ToString() : null,
                                    Domain = domain
                                };

								// try get lastPswdSet
								if (result.Properties.TryGetValue("pwdLastSet", out long lastPwdSetProperty, 0))
								{
									// Unlike the other conversions in this loop, a pwdLastSet
									// failure is not swallowed: it throws and ends the whole
									// listing.
									try
									{
										computer.LastPasswordSet = DateTime.FromFileTime(lastPwdSetProperty);
									}
									catch
                                    {
										throw new InvalidOperationException("Could not set the most recent LAPS password for device.");
                                    }
								}

								// try get whenCreated
								if (result.Properties.TryGetValue("whenCreated", out DateTime whenCreatedProperty, 0)) 
								{
									computer.WhenCreated = whenCreatedProperty;
								}

								//try get lastLogonTimestamp
								if (result.Properties.TryGetValue("lastlogontimestamp", out long lastLogonTimestampProperty, 0))
                                {
									try
									{
										computer.LastLogonTimestamp = DateTime.FromFileTime(lastLogonTimestampProperty);
									}
									catch { }
                                }

								// try get object guid
								if (result.Properties.TryGetValue("objectguid", out byte[] objectGuidProperty, 0))
                                {
									try
									{
										computer.Guid = new Guid(objectGuidProperty);
									}
									catch { }
                                }

								// try get the LAPS properties
								if (includeLAPS)
                                {
									// The Windows LAPS expiration is preferred, and the legacy
									// attribute is read only when the Windows one is absent.
									if (result.Properties.TryGetValue("msLAPS-PasswordExpirationTime", out long windowsLapsExpirationProperty, 0))
                                    {
                                        try
                                        {
											computer.LAPSPasswordExpiration = DateTime.FromFileTime(windowsLapsExpirationProperty);
                                        }
										catch { }
                                    }
									else if (result.Properties.TryGetValue("ms-Mcs-AdmPwdExpirationTime", out long EMsLapsLegacyExpirationProperty, 0))
                                    {
										try
										{
											computer.LAPSPasswordExpiration = DateTime.FromFileTime(EMsLapsLegacyExpirationProperty);
										}
										catch { }
									}
								}
								results.Add(computer);
							}
						}
					}
					return results;
				}
			}
		}

		/// <summary>
		/// Gets LAPS history off a target computer
		/// </summary>
		/// <param name="domain">The domain of that the device lives in</param>
		/// <param name="computerName">The computer name</param>
		public async Task<List<LapsCredential>> GetADComputerLapsHistory(string domain, string computerName)
		{
			List<LapsCredential> lapHistory = new List<LapsCredential>();

			string domainPath = DomainNameToLdapSuffix(domain);
			domainPath = "LDAP://" + domainPath;
			using (DirectoryEntry entry = new DirectoryEntry(domainPath))
			{
				using (DirectorySearcher ds = new DirectorySearcher(entry))
				{
					ds.PageSize = 10;
					// Same short-name-plus-$ filter as the other LAPS lookups; referral chasing is
					// left at the searcher's default here.
					ds.Filter = "(&(objectCategory=computer)(samaccountname=" + EscapeLdapFilterValue(computerName.Split('.')[0]) + "$))";

					ds.PropertiesToLoad.Add("samaccountname");
					ds.PropertiesToLoad.Add("distinguishedname");
					ds.PropertiesToLoad.Add("dNSHostName");
					ds.PropertiesToLoad.Add("msLAPS-EncryptedPassword");
					ds.PropertiesToLoad.Add("msLAPS-EncryptedPasswordHistory");

					using (SearchResultCollection results = ds.FindAll())
					{
						bool useFQDN = await _settingProvider.UseFQDN();
						foreach (SearchResult sr in results)
						{

							string dnsHostName = sr.Properties["dNSHostName"].Count > 0 ? sr.Properties["dNSHostName"][0].ToString() : null;
							// A computer is included only when both the history and the current
							// encrypted password exist; the current password itself is not added
							// to the list.
							if (sr.Properties.Contains("msLAPS-EncryptedPasswordHistory") && sr.Properties.Contains("msLAPS-EncryptedPassword"))
							{
								ResultPropertyValueCollection result = sr.Properties["msLAPS-EncryptedPasswordHistory"];
								if (result.Count > 0)
								{
									// Each history value is a separate encrypted blob that is
									// decrypted and parsed on its own, and one failed decryption
									// throws, discarding the entries already gathered.
									for (int x = 0; x < result.Count; x++)
									{
										EncryptedWindowsLapsPassword encLAPS = new EncryptedWindowsLapsPassword(result[x] as byte[]);
										if (string.IsNullOrEmpty(encLAPS.GetLapsString()))
										{
											_logger.LogDebug("Failed to decrypt encrypted Windows LAPS password.");
											throw new InvalidOperationException("Failed to decrypt encrypted Windows LAPS password.");
										}
										// Deserilaize json object
										WindowsLapsPassword deserializedLaps = new WindowsLapsPassword(encLAPS.GetLapsString());

										// The computer name follows the UseFQDN setting; UserName,
										// Password and UpdateTime come from the decrypted record.
										LapsCredential c = new LapsCredential()
										{
											ComputerName = GetComputerName(sr.Properties["samaccountname"][0].ToString(), dnsHostName, useFQDN),
											UserName = deserializedLaps.GetAccount(),
											Password = deserializedLaps.GetPassword(),
											UpdateTime = deserializedLaps.GetUpdateTime()
										};
										lapHistory.Add(c);
									}
								}
							}
						}
					}
				}
			}
			// Empty when the computer is not found or has no encrypted history.
			return lapHistory;
		}

		#endregion

#region Helper Functions

		// supports GetAdContainerByObjectGuid
		private Task<ADContainer> GetAdContainer(string domain, string queryFilter)
		{
			string ldapPath = DomainNameToLdapSuffix(domain);
			using (var entry = new DirectoryEntry("LDAP://" + ldapPath))
			{
				using (var ds = new DirectorySearcher(entry))
				{
					ds.Filter = queryFilter;
					ds.SearchScope = SearchScope.Subtree;
					// SizeLimit 1 stops the search at the first match, so a filter matching
					// several objects returns only the first one sent back.
					ds.SizeLimit = 1;
					ds.PropertiesToLoad.Add("name");
					ds.PropertiesToLoad.Add("distinguishedname");
					ds.PropertiesToLoad.Add("objectguid");

					var result = ds.FindOne();
					if (result != null)
					{
						result.Properties.TryGetValue("DistinguishedName", out string distinguishedName, 0);
						result.Properties.TryGetValue("Name", out string name, 0);
						var org = new ADContainer()
						{
							DistinguishedName = distinguishedName,
							Domain = domain,
							Name = name
						};

						if (result.Properties.TryGetValue("objectguid", out byte[] objectGuidProperty, 0))
                        {
							try
                            {
								org.Guid = new Guid(objectGuidProperty);
							}
							catch { }
                        }

						// The work is synchronous and the result is wrapped in a completed Task,
						// so a miss throws directly from the call rather than through a faulted
						// Task.
						return Task.FromResult(org);
					}
				}
			}
			throw new Exception("AD container not found.");

		}

		// Helper function to convert distinguished name to ldap suffix
		private string DomainNameToLdapSuffix(string domainName)
		{
			// Each dot-separated label becomes a DC component: corp.example builds
			// DC=corp,DC=example, and the trailing comma is then cut off.
			string ldapPath = "";
			foreach (var dom in domainName.Split('.'))
			{
				ldapPath += "DC=" + dom + ",";
			}
			if (ldapPath.Contains(","))
			{
				ldapPath = ldapPath.Substring(0, ldapPath.LastIndexOf(','));
			}
			return ldapPath;
		}

		private string GetSamAccountName(string samAccountName)
        {
			// Only the segment after the first backslash is kept, so CORP\jdoe gives jdoe; a name
			// without a backslash is returned unchanged.
			if(samAccountName.Contains("\\"))
            {
				samAccountName = samAccountName.Split('\\')[1];
				return samAccountName;
			}
			return samAccountName;
        }

		private string GetComputerName(string samAccountName, string fqdn, bool useFqdn)
        {
			// For example, PC01$ with pc01.corp.example gives pc01.corp.example when useFqdn is
			// true and PC01 otherwise; an empty fqdn always gives PC01.
			string name = samAccountName.Replace("$", "");
            if (useFqdn && !string.IsNullOrEmpty(fqdn))
            {
				return fqdn;
            }
			return name;

        }

		public Task<ADContainer> GetAdContainerByObjectGuid(string domain, Guid objectGuid)
        {
			// objectGUID is binary, so it is matched byte by byte, with each of the 16 bytes
			// escaped in the order Guid.ToByteArray produces, which is the same order new
			// Guid(byte[]) reads back elsewhere in this class.
			string guid = ConvertToFilter(objectGuid);
			// Only organizationalUnit or container objects carrying that GUID match.
			var filter = $"(&(objectGUID={guid})(|(objectClass=organizationalUnit)(objectClass=container)))";
			return GetAdContainer(domain, filter);
		}
		public Task<ADGroup> GetAdGroupByObjectGuid(string domain, Guid objectGuid)
        {
			// The GUID's string form goes to FindByIdentity, which matches it without a fixed
			// identity type.
			return GetAdGroup(domain, $"{objectGuid}");
		}

		private Task<ADGroup> GetAdGroup(string domain, string searchId)
        {

			using (PrincipalContext ctx = new PrincipalContext(ContextType.Domain, domain))
			{
				using (GroupPrincipal group = GroupPrincipal.FindByIdentity(ctx, searchId))
				{

					if (group != null)
					{
						// As in GetAdContainer, the result is wrapped in a completed Task, and a
						// miss throws synchronously below.
						return Task.FromResult(group.ToADGroup(domain));
					}
					
				}
			}
			throw new Exception("AD group not found.");
		}

		private string SanitizeDistinguishedName(string distinguishedName)
		{
			return Regex.Replace(distinguishedName, @"[^A-Za-z0-9=,-]", string.Empty);
		}

		private string ConvertToFilter(Guid objectGuid)
		{
			// Each byte becomes a backslash plus two hex digits, such as \01\A2, so a GUID gives
			// 48 characters.
			var octetArray = BitConverter.ToString(objectGuid.ToByteArray())
				.Split('-')
				.Select(x => $@"\{x}");
			return string.Join(string.Empty, octetArray);
		}

		// Escapes the special characters of an LDAP filter value
		private string EscapeLdapFilterValue(string value)
		{
			// Null or empty input is returned as it is.
			if (string.IsNullOrEmpty(value))
			{
				return value;
			}
			StringBuilder sb = new StringBuilder();
			foreach (char c in value)
			{
				// Each character with meaning in a filter is replaced by a backslash and its
				// two-digit hex code, so pc(1)* becomes pc\281\29\2a; all other characters pass
				// through unchanged.
				switch (c)
				{
					case '\\':
						sb.Append(@"\5c");
						break;
					case '*':
						sb.Append(@"\2a");
						break;
					case '(':
						sb.Append(@"\28");
						break;
					case ')':
						sb.Append(@"\29");
						break;
					case '\0':
						sb.Append(@"\00");
						break;
					default:
						sb.Append(c);
						break;
				}
			}
			return sb.ToString();
		}

		internal Dictionary<string, string> GetWindowsLapsProperties(string lapsString = null, byte[] encrytpedLaps = null)
        {
			var lapsDictionary = new Dictionary<string, string>();
			WindowsLapsPassword deserializedLaps;
			string lapsPasswordSource = "unknown";

			// Encrypted data is used only when no cleartext string is given; if both are supplied,
			// the cleartext string wins.
			if (string.IsNullOrEmpty(lapsString) && encrytpedLaps != null)
            {
				EncryptedWindowsLapsPassword encLAPS = new EncryptedWindowsLapsPassword(encrytpedLaps);
				// An empty result from GetLapsString is treated as a failed decryption and turned
				// into InvalidOperationException.
				if (string.IsNullOrEmpty(encLAPS.GetLapsString()))
				{
					_logger.LogDebug("Failed to decrypt encrypted Windows LAPS password.");
					throw new InvalidOperationException("Failed to decrypt encrypted Windows LAPS password.");
				}
				// Deserilaize json object
				deserializedLaps = new WindowsLapsPassword(encLAPS.GetLapsString());
				lapsPasswordSource = "EncryptedPassword";
			}
			else if (!string.IsNullOrEmpty(lapsString))
            {
				deserializedLaps = new WindowsLapsPassword(lapsString);
				lapsPasswordSource = "CleartextPassword";
			}
			else
            {
				// With neither input, both keys are still present with null values, so callers can
				// index the dictionary without checking.
				lapsDictionary.Add("userName", null);
				lapsDictionary.Add("password", null);
				return lapsDictionary;
			}

			// Any failure reading the account or password from the parsed record becomes
			// InvalidOperationException, and the original exception is not kept.
			try
			{
				var userName = deserializedLaps.GetAccount();
				_logger.LogDebug("Windows LAPS Password retrieved from " + lapsPasswordSource);
				var pwd = deserializedLaps.GetPassword();

				// store username and password in the dictionary
				lapsDictionary.Add("userName", userName);
				lapsDictionary.Add("password", pwd);
				return lapsDictionary;
			}
			catch
            {
				_logger.LogDebug("Failed to Extract Windows LAPS password.");
				throw new InvalidOperationException("Failed to Extract Windows LAPS password.");
			}
		}
#endregion
	}
}
