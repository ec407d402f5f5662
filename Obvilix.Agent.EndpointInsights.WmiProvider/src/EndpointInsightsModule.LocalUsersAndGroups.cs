/*
 * Collects local user accounts and local group memberships through WMI queries into
 * caller-supplied lists, and returns a list of error messages instead of throwing. Both public
 * collectors first read DomainRole from Win32_ComputerSystem and do nothing for roles 4 and 5.
 * Group collection runs in two passes: the first joins each membership into a "!"-separated string
 * and uses GetGroupSID to look up its SID and well-known flag; the second splits those strings
 * back into LocalGroup_T records. Exceptions are caught at the account, field, group and member
 * levels, logged, and added to the error list, so one bad record does not end the whole scan. Two
 * smaller helpers read a SQL Server registry string through StdRegProv and look for an instance
 * name already present in a SQL_T list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Reflection;
using Obvilix.Agent.EndpointInsights.WmiUtilities;

namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    public partial class EndpointInsightsModule
    {
        #region Local Users
        /// <summary>
        /// Fills LocalUserList with one LocalUser_T per local account and returns the collected
        /// error messages; the list is appended to, not cleared. Caught NullReferenceExceptions are
        /// logged at level 2 and other exceptions at level 3, and each message is prefixed with
        /// this method's name.
        /// </summary>
        public static List<string> EI_LocalUserDetails(ref List<LocalUser_T> LocalUserList)
        {
            // Holds one message for each caught exception; an empty list means every step finished
            // without an exception.
            List<string> err = new List<string>();

            try
            {
                // The role check runs before the account query so that no accounts are read when
                // the machine's role is 4 or 5.
                ManagementScope scope = new ManagementScope(WmiGlobals.cimv2Scope);
                WqlObjectQuery query = new WqlObjectQuery("select DomainRole from Win32_ComputerSystem");

                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                ManagementObjectCollection queryCollection = searcher.Get();

                // Each row returned here that passes the role check runs the full account query,
                // so every such row appends its own set of users to LocalUserList.
                foreach (ManagementObject m in queryCollection)
                {
                    //Skip Domain Controllers
                    if (Convert.ToInt32(m["DomainRole"]) == 4
                        || Convert.ToInt32(m["DomainRole"]) == 5)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": Skipping Domain Controller", 1, "");
                        continue;
                    }

                    //Continue if not a Domain Controller
                    try
                    {
                        ManagementScope loop_scope = new ManagementScope(WmiGlobals.cimv2Scope);
                        // LocalAccount = true restricts the result to accounts defined on this
                        // machine, leaving out domain accounts that WMI can also list.
                        WqlObjectQuery loop_query = new WqlObjectQuery("select * from Win32_UserAccount where LocalAccount = true");

                        ManagementObjectSearcher loop_searcher = new ManagementObjectSearcher(loop_scope, loop_query);
                        ManagementObjectCollection loop_queryCollection = loop_searcher.Get();
                        foreach (ManagementObject lm in loop_queryCollection)
                        {
                            LocalUser_T newUser;
                            // Reading Domain and Name here is the only step whose failure skips
                            // the account through continue; a failure in any later field still
                            // adds the record.
                            try
                            {
                                Logger.AddLine("....User: " + lm["Domain"] + @"\" + lm["Name"], 1, "");
                            }
                            catch (NullReferenceException nexc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message, 2, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message); continue; } //Just continue and don't add the LocalUser to the list!
                            catch (Exception exc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message, 3, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message); continue; }

                            newUser = new LocalUser_T();
                            // These two reads sit outside any per-field try, so an exception here
                            // is caught by the handler around the account query, and the accounts
                            // after it in that result are not read.
                            newUser.Domain = lm["Domain"].ToString();
                            newUser.Name = lm["Name"].ToString();

                            // Each optional property is read in its own try block; on failure the
                            // field keeps whatever value LocalUser_T gave it, the error is logged
                            // and recorded, and the loop moves on to the next property.
                            Logger.AddLine("........Get Caption", 1, "");
                            try
                            {
                                newUser.Caption = lm["Caption"].ToString();
                            }
                            catch (NullReferenceException nexc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message, 2, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message); }
                            catch (Exception exc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message, 3, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message); }
                            Logger.AddVLine("............Value: " + newUser.Caption, 1);

                            Logger.AddLine("........Get Description", 1, "");
                            try
                            {
                                newUser.Description = lm["Description"].ToString();
                            }
                            catch (NullReferenceException nexc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message, 2, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message); }
                            catch (Exception exc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message, 3, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message); }
                            Logger.AddVLine("............Value: " + newUser.Description, 1);

                            Logger.AddLine("........Get Disabled", 1, "");
                            try
                            {
                                // The value is unboxed to Boolean and stored as text ("True" or
                                // "False"); a null property makes the unboxing throw
                                // NullReferenceException, which lands in the level 2 handler.
                                newUser.Disabled = ((Boolean)lm["Disabled"]).ToString();
                            }
                            catch (NullReferenceException nexc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message, 2, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message); }
                            catch (Exception exc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message, 3, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message); }
                            Logger.AddVLine("............Value: " + newUser.Disabled, 1);

                            Logger.AddLine("........Get FullName", 1, "");
                            try
                            {
                                newUser.FullName = lm["FullName"].ToString();
                            }
                            catch (NullReferenceException nexc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message, 2, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message); }
                            catch (Exception exc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message, 3, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message); }
                            Logger.AddVLine("............Value: " + newUser.FullName, 1);

                            Logger.AddLine("........Get Lockout", 1, "");
                            try
                            {
                                newUser.Lockout = ((Boolean)lm["Lockout"]).ToString();
                            }
                            catch (NullReferenceException nexc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message, 2, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message); }
                            catch (Exception exc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message, 3, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message); }
                            Logger.AddVLine("............Value: " + newUser.Lockout, 1);

                            Logger.AddLine("........Get PasswordChangeable", 1, "");
                            try
                            {
                                newUser.PasswordChangeable = ((Boolean)lm["PasswordChangeable"]).ToString();
                            }
                            catch (NullReferenceException nexc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message, 2, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message); }
                            catch (Exception exc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message, 3, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message); }
                            Logger.AddVLine("............Value: " + newUser.PasswordChangeable, 1);

                            Logger.AddLine("........Get PasswordExpires", 1, "");
                            try
                            {
                                newUser.PasswordExpires = ((Boolean)lm["PasswordExpires"]).ToString();
                            }
                            catch (NullReferenceException nexc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message, 2, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message); }
                            catch (Exception exc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message, 3, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message); }
                            Logger.AddVLine("............Value: " + newUser.PasswordExpires, 1);

                            Logger.AddLine("........Get SID", 1, "");
                            try
                            {
                                // SID has to be read before the well-known check below, which
                                // splits it and compares it; if this read fails, that check throws
                                // on the null SID and logs its own error.
                                newUser.SID = lm["SID"].ToString();
                            }
                            catch (NullReferenceException nexc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message, 2, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message); }
                            catch (Exception exc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message, 3, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message); }
                            Logger.AddVLine("............Value: " + newUser.SID, 1);

                            Logger.AddLine("........Get WellKnownUser", 1, "");
                            try
                            {
                                // The last dash-separated part is the relative ID; for
                                // "S-1-5-21-1-2-3-500" the array ends with "500", which is
                                // compared with the ToString form of each WmiGlobals suffix.
                                string[] sidArray = newUser.SID.Split(new char[] { '-' });
                                //Check for Well Known Users
                                if (sidArray[sidArray.Length - 1] == WmiGlobals.AdministratorSIDSuffix.ToString())
                                {
                                    newUser.WellKnownUser = true.ToString();
                                }
                                else if (sidArray[sidArray.Length - 1] == WmiGlobals.GuestSIDSuffix.ToString())
                                {
                                    newUser.WellKnownUser = true.ToString();
                                }
                                else if (sidArray[sidArray.Length - 1] == WmiGlobals.KrbtgtSIDSuffix.ToString())
                                {
                                    newUser.WellKnownUser = true.ToString();
                                }
                                else if (newUser.SID == WmiGlobals.CreatorOwnerSID.Value)
                                {
                                    newUser.WellKnownUser = true.ToString();
                                }
                                else if (newUser.SID == WmiGlobals.InteractiveSID.Value)
                                {
                                    newUser.WellKnownUser = true.ToString();
                                }
                                else if (newUser.SID == WmiGlobals.AnonymousSID.Value)
                                {
                                    newUser.WellKnownUser = true.ToString();
                                }
                                // WellKnownUser is only ever set to "True" above;
                                // Convert.ToBoolean turns a null string into false, so an
                                // untouched field sends the account on to the name check.
                                if (!Convert.ToBoolean(newUser.WellKnownUser))
                                {
                                    //test if the name is a well known user, sometimes accounts on computers have been renamed,
                                    //however when a computer is imaged the rename is not always tracked, so just in case a
                                    //well known user is found here...
                                    foreach (string wkn in ComputerUtils.WellKnownUserAccounts)
                                    {
                                        // The account name is lowercased before comparing, so a
                                        // match needs the list entry to be lowercase; a second
                                        // match only assigns "True" again.
                                        if (newUser.Name.ToLower() == wkn)
                                        {
                                            newUser.WellKnownUser = true.ToString();
                                        }
                                    }
                                }
                            }
                            catch (NullReferenceException nexc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message, 2, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message); }
                            catch (Exception exc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message, 3, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message); }
                            Logger.AddVLine("............Value: " + newUser.WellKnownUser, 1);

                            // Marks the record as filled in, as opposed to a default instance;
                            // CheckForDuplicate below likewise looks only at entries with __exists
                            // set.
                            newUser.__exists = true;
                            // The record is added even if some fields failed to read, so callers
                            // can get users with missing Caption, SID or other values.
                            LocalUserList.Add(newUser);
                            Logger.AddLine();
                        }
                    }
                    catch (Exception exc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message, 3, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message); }
                }
            }
            catch (Exception exc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message, 3, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message); }

            // Errors from the inner handlers and the outer handler all end up in this one list.
            return err;
        }
        #endregion

        #region Local Groups / Membership
        /// <summary>
        /// Fills LocalGroupList with one LocalGroup_T per group membership, where each record holds
        /// a local group name and one member, and returns the collected error messages. The list is
        /// appended to, not cleared.
        /// </summary>
        public static List<string> EI_LocalGroupDetails(ref List<LocalGroup_T> LocalGroupList)
        {
            List<string> err = new List<string>();
            // Local groups are addressed by a Win32_Group path whose Domain is this machine name;
            // the same name is compared against member paths in the second pass.
            string computerName = System.Environment.MachineName;

            #region Check for Domain Controllers
            try
            {
                ManagementScope dc_scope = new ManagementScope(WmiGlobals.cimv2Scope);
                WqlObjectQuery dc_query = new WqlObjectQuery("select DomainRole from Win32_ComputerSystem");

                ManagementObjectSearcher dc_searcher = new ManagementObjectSearcher(dc_scope, dc_query);
                ManagementObjectCollection dc_queryCollection = dc_searcher.Get();

                // Each row that passes the role check collects memberships into its own groupInfo
                // list and then parses that list before the next row is read.
                foreach (ManagementObject dc in dc_queryCollection)
                {
                    //Skip Domain Controllers
                    if (Convert.ToInt32(dc["DomainRole"]) == 4
                        || Convert.ToInt32(dc["DomainRole"]) == 5)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": Skipping Domain Controller", 1, "");
                        continue;
                    }

                    //Collect Local Groups
                    List<string> groupInfo = new List<string>();
                    // An exception while running or enumerating the group query ends collection
                    // for all groups, but the strings already in groupInfo are still parsed below.
                    try
                    {
                        Logger.AddLine("....Searching Local Groups", 1, "");
                        ManagementScope loop_scope = new ManagementScope(WmiGlobals.cimv2Scope);
                        // localaccount=1 keeps only groups defined on this machine; every
                        // membership query below reuses loop_scope.
                        WqlObjectQuery groupQuery = new WqlObjectQuery("select * from win32_group where localaccount=1");

                        ManagementObjectSearcher wmiData = new ManagementObjectSearcher(loop_scope, groupQuery);
                        ManagementObjectCollection objCol = wmiData.Get();

                        //Loop To Find The Local User Groups
                        foreach (ManagementObject groupInstance in objCol)
                        {
                            try
                            {
                                // The cast to string means a Name that is missing or not a string
                                // throws, and the group's handler logs it and moves to the next
                                // group.
                                Logger.AddLine("........Found Group: " + (string)groupInstance["Name"], 1, "");
                                //Get Associates Qualifiers
                                // The name is escaped twice: once for the object path and once more for
                                // the WQL string that holds it.
                                WqlObjectQuery memberQuery = new WqlObjectQuery("select PartComponent from win32_groupuser where GroupComponent=\"Win32_Group.Domain='" + computerName + "',Name='" + EscapeWqlValue(EscapeWqlValue((string)groupInstance["Name"])) + "'\"");
                                // The using blocks dispose the searcher and the member collection
                                // once all members of this group have been read.
                                using (ManagementObjectSearcher memberSearcher = new ManagementObjectSearcher(loop_scope, memberQuery))
                                using (ManagementObjectCollection memberCollection = memberSearcher.Get())
                                foreach (ManagementObject groupMember in memberCollection)
                                {
                                    // For the PartComponent shown below, splitting on the double
                                    // quote gives [0] the path up to "Domain=", [1] the domain,
                                    // [2] ",Name=", [3] the name and [4] an empty string, so
                                    // indexes 0, 1 and 3 are what the code reads.
                                    try
                                    {
                                        //"\\COMPUTER\root\cimv2:Win32_UserAccount.Domain=\"COMPUTER\",Name=\"Administrator\""
                                        //resulting array of string split on "
                                        string[] splitString = groupMember["PartComponent"].ToString().Split(new char[] { '\"' });
                                        //last part \\COMPUTER\Administrator
                                        string groupUserPart = splitString[1] + "\\" + splitString[3];
                                        //\\COMPUTER\root\cimv2:Win32_UserAccount.Domain=
                                        //\\COMPUTER\root\cimv2 == splitString[0]
                                        Logger.AddLine("............Found Group User: " + groupUserPart, 1, "");

                                        // Both values start empty and stay empty if GetGroupSID
                                        // fails before assigning them; the empty strings are then
                                        // written into the joined record as they are.
                                        string groupSID = "";
                                        string groupWellKnown = "";
                                        //Function grabs the SID and checks for well known groups.
                                        GetGroupSID(groupUserPart, splitString[0], ref groupSID, ref groupWellKnown);

                                        //add [!split]
                                        // LocalGroupName!MemberData!SID!True/False!
                                        groupInfo.Add((string)groupInstance["Name"] + "!" + groupMember["PartComponent"].ToString() + "!" + groupSID + "!" + groupWellKnown );
                                    }
                                    catch (NullReferenceException nexc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message, 2, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message); }
                                    catch (Exception exc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message, 3, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message); } //continue
                                }
                            }
                            catch (NullReferenceException nexc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message, 2, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message); } //continue
                            catch (Exception exc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message, 3, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message); } //continue
                        }
                    }
                    catch (NullReferenceException nexc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message, 2, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message); } //continue
                    catch (Exception exc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message, 3, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message); } //continue
                    Logger.AddLine();

                    // Second pass: each stored string has the form
                    // GroupName!PartComponent!SID!WellKnown, and a failure parsing one entry is
                    // logged without stopping the others. The split relies on no field containing
                    // a "!".
                    foreach (string items in groupInfo)
                    {
                        try
                        {
                            // A new record is made for every membership, so a group with three
                            // members yields three LocalGroup_T entries that share LocalGroupName.
                            LocalGroup_T newGroup = new LocalGroup_T();
                            //split out the groupMember (parent)
                            //LocalGroupName!MemberData!SID!WellKnown
                            string[] groupItems = items.Split(new char[] { '!' });
                            //get name
                            string localgroup = groupItems[0];
                            //these are individual components
                            //\\COMPUTER\root\cimv2:Win32_UserAccount.Domain="COMPUTER",Name="Administrator"
                            string[] groupMember = groupItems[1].Split(new char[] { ',' });
                            //uses \\ as separators
                            string[] domainUser = groupMember[0].Split(new char[] { '\\' });
                            // Splitting the part before the comma on backslashes gives "", "", the
                            // machine in the path, "root", and cimv2:Class.Domain="X"; element 4
                            // split on the quote then yields the class prefix at [0] and the
                            // member's domain at [1].
                            string objectDomain = domainUser[4].Split(new char[] { '"' })[1];
                            string userDomain = domainUser[2];
                            string objectName = groupMember[1].Split(new char[] { '"' })[1];
                            // For a user account member this gives
                            // "cimv2:Win32_UserAccount.Domain=", which the category switch below
                            // matches after lowercasing.
                            string groupClass = domainUser[4].Split(new char[] { '"' })[0];
                            Logger.AddLine("....Group User: " + objectDomain + @"\" + objectName, 1, "");
                            //Check to see if we joined a Domain
                            if (domainUser[2].ToLower() == objectDomain.ToLower())
                            {
                                #region Local
                                // A member whose domain matches the machine named in its own WMI
                                // path, ignoring case, counts as Local; for example Domain="PC1"
                                // on path \\PC1 is Local and Domain="CORP" is Domain.
                                newGroup.Type = "Local";
                                #endregion
                            }
                            else
                            {
                                #region Domain
                                newGroup.Type = "Domain";
                                #endregion
                            }
                            //Update User TYpe
                            Logger.AddLine("........Type: " + newGroup.Type, 1, "");
                            //update domain
                            newGroup.UserDomain = objectDomain;
                            Logger.AddLine("........UserDomain: " + newGroup.UserDomain, 1, "");
                            //update name
                            newGroup.UserName = objectName;
                            Logger.AddLine("........UserName: " + newGroup.UserName, 1, "");
                            //update local group name
                            newGroup.LocalGroupName = localgroup;
                            Logger.AddLine("........LocalGroupName: " + newGroup.LocalGroupName, 1, "");
                            //update sid
                            newGroup.SID = groupItems[2];
                            Logger.AddLine("........LocalGroupSID: " + newGroup.SID, 1, "");
                            //Update Logic
                            newGroup.WellKnownGroup = groupItems[3];
                            Logger.AddLine("........LocalGroup Well Known: " + newGroup.WellKnownGroup, 1, "");
                            //update category
                            #region Category
                            switch (groupClass.ToLower())
                            {
                                // The case labels are the lowercased text before the first quote,
                                // so they must include the "cimv2:" prefix and the trailing
                                // "Domain=" to match.
                                case "cimv2:win32_useraccount.domain=":
                                    #region captureUser
                                    newGroup.Category = "User Account";
                                    #endregion
                                    break;
                                case "cimv2:win32_group.domain=":
                                    #region captureGroup
                                    newGroup.Category = "Group";
                                    #endregion
                                    break;
                                case "cimv2:win32_systemaccount.domain=":
                                    #region captureGroup
                                    newGroup.Category = "System Account";
                                    #endregion
                                    break;
                                default:
                                    #region default
                                    // Any other member class, or a path shaped differently, still
                                    // produces a record, with the category "unknown".
                                    newGroup.Category = "unknown";
                                    #endregion
                                    break;
                            };
                            #endregion
                            Logger.AddLine("........Category: " + newGroup.Category, 1, "");

                            // As in the user collector, the flag marks a filled-in record.
                            newGroup.__exists = true;
                            LocalGroupList.Add(newGroup);
                            Logger.AddLine();
                        }
                        catch (NullReferenceException nexc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message, 2, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message); }
                        catch (Exception exc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message, 3, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message); }
                    }
                }
            }
            catch (NullReferenceException nexc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message, 2, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message); }
            catch (Exception exc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message, 3, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message); }
            #endregion

            // Role-check and query errors from the outer handler are added to the same list as the
            // per-member errors.
            return err;
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Used to collect Local Group Members SID and check.  .
        /// </summary>
        /// <param name="sInfoIn">Group User Member.</param>
        /// <param name="sClass">Group Class (user account vs. group).</param>
        /// <param name="sSID">Group Member SID.</param>
        /// <param name="sWellKnown">Tracks if ID is Well Known.  Used for report logic.</param>
        private static void GetGroupSID(string sInfoIn, string sClass, ref string sSID, ref string sWellKnown)
        {
            try
            {
                // sInfoIn is Domain\Name, so for "PC1\Administrator" the array is ["PC1",
                // "Administrator"]; a value without a backslash makes infoArray[1] throw, which
                // the catch below only logs.
                string[] infoArray = sInfoIn.Split(new char[] { '\\' });
                // sClass is the part of the path before the first quote;
                // "\\PC1\root\cimv2:Win32_UserAccount.Domain=" splits on the colon to
                // "Win32_UserAccount.Domain=", and then on the dot to "Win32_UserAccount", which
                // becomes the class queried.
                string[] classArray = sClass.Split(new char[] { ':' });
                sClass = classArray[1];
                classArray = sClass.Split(new char[] { '.' });
                WqlObjectQuery wmiQuery;
                // The query reads SID from the member's own class, so a user, a group or a system
                // account is looked up in Win32_UserAccount, Win32_Group or Win32_SystemAccount
                // respectively.
                wmiQuery = new WqlObjectQuery("select SID from " + classArray[0] + " where Domain='" + EscapeWqlValue(infoArray[0]) + "' and Name='" + EscapeWqlValue(infoArray[1]) + "'");

                using (ManagementObjectSearcher sidSearcher = new ManagementObjectSearcher(new ManagementScope(WmiGlobals.cimv2Scope), wmiQuery))
                using (ManagementObjectCollection sidCollection = sidSearcher.Get())
                foreach (ManagementObject item in sidCollection)
                {
                    // If the query returns several rows, the last SID read wins; if it returns
                    // none, sSID keeps the caller's value, which is "" from EI_LocalGroupDetails.
                    using (item) { sSID = item["SID"].ToString(); }
                }
                // The flag is reset to "False" only after the query succeeds; when an exception is
                // thrown earlier, the caller's empty string stays in place.
                sWellKnown = "False";
                //Check for empty SID, just return if the SID is empty.
                if (sSID != null && sSID.Length == 0) { return; }

                {
                    // The part of the SID after the last dash is the relative ID. For example,
                    // "S-1-5-21-...-500" gives "500".
                    string sSidEnd = sSID.Substring(sSID.LastIndexOf('-') + 1);
                    // The relative ID, the text after the last dash, is compared with a fixed set
                    // of values; a hit sets the flag and a miss leaves it at "False".
                    switch (sSidEnd)
                    {
                        case "500":
                            sWellKnown = "True";
                            break;
                        case "501":
                            sWellKnown = "True";
                            break;
                        case "502":
                            sWellKnown = "True";
                            break;
                        case "503":
                            sWellKnown = "True";
                            break;
                        case "512":
                            sWellKnown = "True";
                            break;
                        case "513":
                            sWellKnown = "True";
                            break;
                        case "515":
                            sWellKnown = "True";
                            break;
                        case "519":
                            sWellKnown = "True";
                            break;
                        case "544":
                            sWellKnown = "True";
                            break;
                        case "545":
                            sWellKnown = "True";
                            break;
                        case "547":
                            sWellKnown = "True";
                            break;
                        case "548":
                            sWellKnown = "True";
                            break;
                        case "549":
                            sWellKnown = "True";
                            break;
                        case "550":
                            sWellKnown = "True";
                            break;
                        case "551":
                            sWellKnown = "True";
                            break;
                        default:
                            break;
                    }
                    // These cases need the whole SID to match, which covers short SIDs that have
                    // no domain part; this check runs after the relative-ID check and can only set
                    // the flag to "True".
                    switch (sSID)
                    {
                        case "S-1-5":
                            sWellKnown = "True";
                            break;
                        case "S-1-5-2":
                            sWellKnown = "True";
                            break;
                        case "S-1-5-6":
                            sWellKnown = "True";
                            break;
                        case "S-1-5-18":
                            sWellKnown = "True";
                            break;
                        case "S-1-5-19":
                            sWellKnown = "True";
                            break;
                        case "S-1-5-20":
                            sWellKnown = "True";
                            break;
                        default:
                            break;
                    }

                    //Test to see if any other well known group users exist.
                    foreach (string wkn in ComputerUtils.WellKnownGroupAccounts)
                    {
                        // The entire Domain\Name string is lowercased and compared, so a list
                        // entry matches only if it is that exact lowercase Domain\Name text.
                        // Exceptions in this method are logged but are not added to any error
                        // list.
                        if (sInfoIn.ToLower() == wkn) {
                            sWellKnown = "True";
                        }
                    }
                }
            }
            catch (Exception exc) { Logger.AddLine("Error in GetGroupSID: " + exc.Message, 3, ""); }
        }
        /// <summary>
        /// Makes a string usable inside a single-quoted WQL literal; a null value is returned
        /// unchanged.
        /// </summary>
        private static string EscapeWqlValue(string value)
        {
            if (value == null) { return value; }
            // Backslashes are doubled before quotes are escaped; in the other order, the backslash
            // added in front of a quote would itself be doubled. For example, O'Neil becomes
            // O\'Neil and a\b becomes a\\b.
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }
        /// <summary>
        /// Reads one string value under HKEY_LOCAL_MACHINE through the StdRegProv class and returns
        /// null when the read throws. Failures are logged and also added to the caller's err list.
        /// </summary>
        private static string GatherRegInformation(ref List<string> err, WmiGlobals.ArchType arch, string strInstance, string subPath, string strValue)
        {
            string strBase = "Software\\Microsoft\\Microsoft SQL Server\\";
            string outResult = null;
            ManagementClass objRegistry = new ManagementClass(new ManagementScope(WmiGlobals.defaultScope), new ManagementPath("StdRegProv"), null);

            string subKey = strBase + strInstance + subPath;
            // For the 32-bit case the path is rebuilt under Wow6432Node; in both cases subPath is
            // appended directly, so it has to supply its own leading backslash, as in INST1 plus
            // "\Setup".
            if (arch == WmiGlobals.ArchType.Arch32Bit) { subKey = "Software\\Wow6432Node\\Microsoft\\Microsoft SQL Server\\" + strInstance + subPath; }

            // The parameter order is the hive, then the subkey, then the value name, then an empty
            // slot where GetStringValue writes its output.
            object[] p = new object[] { WmiGlobals.HKEY_LOCAL_MACHINE, subKey, strValue, null };

            try
            {
                objRegistry.InvokeMethod("GetStringValue", p);
                // InvokeMethod writes output parameters back into the array it was given, so the
                // value read appears in p[3]; a missing value leaves it null.
                outResult = (string)p[3];
            }
            catch (NullReferenceException nexc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message, 2, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + nexc.Message); } 
            catch (Exception exc) { Logger.AddLine(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message, 3, ""); err.Add(MethodBase.GetCurrentMethod().Name.ToString() + ": " + exc.Message); }

            return outResult;
        }
        /// <summary>
        /// Returns true when an entry with __exists set has an SQLInstance equal to value, using an
        /// exact, case-sensitive comparison. A null value, or no match, returns false.
        /// </summary>
        private static bool CheckForDuplicate(ref List<SQL_T> sqlList, string value)
        {
            if (value != null)
            {
                foreach (SQL_T sql in sqlList)
                {
                    // Entries whose __exists flag is not set are passed over even if their
                    // instance name matches.
                    if (sql.__exists)
                    {
                        if (sql.SQLInstance == value) { return true; }
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
