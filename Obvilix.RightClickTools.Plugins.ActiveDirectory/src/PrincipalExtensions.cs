/*
 * Converts AccountManagement principals into the plugin's ADUser, ADComputer, ADGroup,
 * ADGroupHierarchy and ADPrincipal objects. Attributes the principal classes do not expose are
 * read from each principal's underlying DirectoryEntry. The plugin calls these after its lookups
 * and searches, so the fields filled here decide what the console shows for each object.
 */
using System;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions;
using Obvilix.Core.Plugins.Base.Extensions;

namespace Obvilix.RightClickTools.Plugins.ActiveDirectory
{
	static class PrincipalExtensions
	{
		/// <summary>
		/// Coverts an AD principal to an ADUser type object
		/// </summary>
		/// <param name="p">AD Principal</param>
		/// <param name="domain">Domain of the AD principal</param>
		/// <returns>ADUser object</returns>
		public static ADUser ToADUser(this UserPrincipal p, string domain)
		{
			// The cast assumes a directory-backed context, such as the Domain contexts the plugin
			// opens.
			DirectoryEntry d = (DirectoryEntry)p.GetUnderlyingObject();
			
			var user = new ADUser()
			{
				AccountExpirationDate = p.AccountExpirationDate,
				AccountLockoutTime = p.AccountLockoutTime,
				AllowReversiblePasswordEncryption = p.AllowReversiblePasswordEncryption,
				BadLogonCount = p.BadLogonCount,
				Company = d.Properties["Company"].Count > 0 ? d.Properties["Company"][0].ToString() : null,
				ContextType = p.ContextType,
				DelegationPermitted = p.DelegationPermitted,
				Department = d.Properties["Department"].Count > 0 ? d.Properties["Department"][0].ToString() : null,
				Description = p.Description,
				DisplayName = p.DisplayName,
				DistinguishedName = p.DistinguishedName,
				Domain = domain,
				EmailAddress = p.EmailAddress,
				EmployeeId = p.EmployeeId,
				Enabled = p.Enabled,
				GivenName = p.GivenName,
				HomeDirectory = p.HomeDirectory,
				HomeDrive = p.HomeDrive,
				LastBadPasswordAttempt = p.LastBadPasswordAttempt,
				LastLogon = p.LastLogon,
				LastPasswordSet = p.LastPasswordSet,
				MiddleName = p.MiddleName,
				Name = p.Name,
				PasswordNeverExpires = p.PasswordNeverExpires,
				PasswordNotRequired = p.PasswordNotRequired,
				PermittedLogonTimes = p.PermittedLogonTimes,
				PermittedWorkstations = p.PermittedWorkstations,
				SamAccountName = p.SamAccountName,
				ScriptPath = p.ScriptPath,
				Sid = p.Sid.ToString(),
				SmartcardLogonRequired = p.SmartcardLogonRequired,
				StructuralObjectClass = p.StructuralObjectClass,
				Surname = p.Surname,
				UserCannotChangePassword = p.UserCannotChangePassword,
				UserPrincipalName = p.UserPrincipalName,
				VoiceTelephoneNumber = p.VoiceTelephoneNumber,
			};

			// new Guid throws when the value is missing or is not 16 bytes, and the catch then
			// leaves MsExchMailboxGuid at its default.
			d.TryGetValue("msExchMailboxGuid", out byte[] msExchMailboxGuidProperty);
            try
            {
				user.MsExchMailboxGuid = new Guid(msExchMailboxGuidProperty);
            }
			catch { }

			// l, st and title hold location, state and job title, while Manager holds the
			// manager's DN as stored; each field receives whatever the lookup leaves in its out
			// variable.
			d.TryGetValue("l", out string locationProperty, 0);
			user.Location = locationProperty;

			d.TryGetValue("Manager", out string managerProperty, 0);
			user.Manager = managerProperty;
			

			d.TryGetValue("st", out string stateProperty, 0);
			user.State = stateProperty;

			d.TryGetValue("title", out string titleProperty, 0);
			user.Title = titleProperty;

			return user;
		}

		public static ADComputer ToADComputer(this ComputerPrincipal p, string domain, bool useFQDN = false, string dnsHostName = null)
		{
			// ComputerName starts as the domain argument and is replaced below; Domain comes from
			// the context name, not from the argument.
			ADComputer computer = new ADComputer()
			{
				ComputerName = domain,
				DistinguishedName = p.DistinguishedName,
				Domain = p.Context.Name,
				Enabled = p.Enabled,
				SamAccountName = p.SamAccountName,
				StructuralObjectClass = p.StructuralObjectClass,
				LastPasswordSet = p.LastPasswordSet,
				Guid = p.Guid,
				// requires the device to have recently talked with the DC
				OperatingSystem = p.Description?.Contains("Windows") == true ? p.Description : null // check the description for OS string
			};


            // With useFQDN the name becomes dnsHostName when one is supplied; without it the name
            // is the sAMAccountName with $ removed, so PC01$ becomes PC01.
            if (useFQDN && !string.IsNullOrEmpty(dnsHostName))
            {
				// set computername property to FQDN from DNSHostName attribute
				computer.ComputerName = dnsHostName;
            }
            else
            {
				// set computername property to SAMAccountName
				computer.ComputerName = p.SamAccountName.Replace("$","");
            }


			// With no DirectoryEntry, the result carries only the principal fields and the
			// description-based OperatingSystem.
			var propertiesCollection = p.GetUnderlyingObject() as DirectoryEntry;
			if(propertiesCollection == null)
            {
				return computer;
            }

			// The operatingSystem attribute, when present, overrides the guess taken from the
			// description.
			if (propertiesCollection.Properties.TryGetValue("operatingSystem", out string osNameProperty, 0))
            {
				computer.OperatingSystem = osNameProperty;
            }

			if (propertiesCollection.Properties.TryGetValue("operatingSystemVersion", out string osVersionProperty, 0))
			{
				computer.OperatingSystemVersion = osVersionProperty;
			}

			if (propertiesCollection.Properties.TryGetValue("whenCreated", out DateTime? whenCreatedProperty, 0))
			{
				computer.WhenCreated = whenCreatedProperty;
			}

			// lastLogonTimestamp is a FILETIME; a conversion error leaves LastLogonTimestamp
			// unset.
			if(propertiesCollection.Properties.TryGetValue("lastlogontimestamp", out long lastLogonTimestampProperty, 0))
            {
				try
				{
					computer.LastLogonTimestamp = DateTime.FromFileTime(lastLogonTimestampProperty);
				}
				catch { }
			}

			return computer;
		}

		public static ADComputer ToADComputer(this ComputerPrincipal p, string computerName, string domain)
		{
			// Calls the first overload with useFQDN false, then overwrites the derived name with
			// computerName exactly as given.
			ADComputer computer = p.ToADComputer(domain);
			computer.ComputerName = computerName;
			return computer;
		}

		public static ADGroup ToADGroup(this GroupPrincipal p, string domain)
		{
			return new ADGroup
			{
				DistinguishedName = p.DistinguishedName,
				Domain = domain,
				Name = p.Name,
				SamAccountName = p.SamAccountName
			};
		}

		public static ADGroupHierarchy ToADGroupHierarchy(this GroupPrincipal p, string domain, string parentDN = null)
		{
			// ParentDN is null for a direct membership and otherwise holds the DN of the group
			// through which this one was reached.
			return new ADGroupHierarchy
			{
				DistinguishedName = p.DistinguishedName,
				Domain = domain,
				Name = p.Name,
				ParentDistinguishedName = parentDN,
				SamAccountName = p.SamAccountName
			};
		}

		public static ADPrincipal ToADPrincipal(this Principal p, string domain)
		{
			// Enabled is read only from authenticable principals such as users and computers, and
			// stays null for groups and other types.
			var principal = new ADPrincipal()
			{
				DistinguishedName = p.DistinguishedName,
				Domain = domain,
				Enabled = (p as AuthenticablePrincipal)?.Enabled,
				Name = p.Name,
				SamAccountName = p.SamAccountName,
				StructuralObjectClass = p.StructuralObjectClass,
			};

			var propertiesCollection = p.GetUnderlyingObject() as DirectoryEntry;
			if (propertiesCollection == null)
			{
				return principal;
			}

			// When the objectguid bytes are available they become Guid; a conversion failure is
			// swallowed so the principal is still returned.
			if (propertiesCollection.Properties.TryGetValue("objectguid", out byte[] objectGuidProperty, 0))
            {
				try
				{
					principal.Guid = new Guid(objectGuidProperty);
				}
				catch { }
            }

			return principal;
		}
	}
}
