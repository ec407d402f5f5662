using EvviBex.Models;
using Microsoft.Win32;
using Obvilix.PInvoke;
using System;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Principal;
using System.Threading;
using System.Windows.Controls;
using EvviBex.Node.Base;

// ReSharper disable once CheckNamespace
namespace EvviBex.Node.AutoLogin
{
    public class AutoLoginController : ConfiguratorControllerBase
    {
        public AutoLoginController()
        {
            ModelType = Guid.Parse("2A035EFE-AFC1-478F-81C4-870A51C37BB0");
            _dataModel = new AutologinData();
            _vm = new AutoLoginViewModel();

            GetCurrentValues();
        }

        private readonly AutoLoginViewModel _vm;
        AutologinData _dataModel;
        AutoLoginPage _page;

        private void GetCurrentValues()
        {
            try
            {
                using (var localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                {
                    using (var winlogon = localMachine.OpenSubKey("Software\\Microsoft\\Windows NT\\CurrentVersion\\WinLogon", false))
                    {
                        _vm.SetAutoLogin = winlogon.GetValue("AutoAdminLogon", "").ToString() == "1";
                        _vm.Domain = winlogon.GetValue("DefaultDomainName", "").ToString();
                        _vm.Username = winlogon.GetValue("DefaultUserName", "").ToString();

                        if (winlogon.GetValueNames().Contains("AutoLogonCount"))
                        {
                            _vm.LimitLoginCount = true;
                            _vm.NumberOfLogins = int.Parse(winlogon.GetValue("AutoLogonCount", "0").ToString());
                        }
                    }
                }

                try
                {
                    var secret = new LSAValue("DefaultPassword");

                    if (Environment.OSVersion.Version is { Major: 6, Minor: 1 })
                    {
                        _vm.SetPassword(secret.GetSecret().Substring(0, secret.GetSecret().Length / 2));
                    }
                    else
                    {
                        _vm.SetPassword(secret.GetSecret());
                    }
                }
                catch (Exception)
                {
                    Logger.Debug("Must be elevated to retrieve DefaultPassword.");
                }
            }
            catch (Exception e)
            {
                Logger.Debug("GetCurrentValues() ", e);
            }
        }

        private string GetStuckRectsPath()
        {
            string ret = "StuckRects2";

            using (var masterKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                using (var currentVersionKey = masterKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", false))
                {
                    if (currentVersionKey.GetValue("CurrentMajorVersionNumber", null) != null)
                    {
                        ret = "StuckRects3";
                    }
                }
            }

            return @"Software\Microsoft\Windows\CurrentVersion\Explorer\" + ret;
        }

        private bool UserExists(string strUserName)
        {
            UserPrincipal user = null;

            try
            {
                using (var principalContext = new PrincipalContext(ContextType.Machine, Environment.MachineName))
                {
                    user = UserPrincipal.FindByIdentity(principalContext, IdentityType.SamAccountName, $"{Environment.MachineName}\\{strUserName}");
                }
            }
            catch (Exception)
            {
                // ignored
            }

            if (user == null)
            {
                try
                {
                    using (var principalContext = new PrincipalContext(ContextType.Domain, _vm.Domain))
                    {
                        user = UserPrincipal.FindByIdentity(principalContext, IdentityType.SamAccountName, $"{_vm.Domain}\\{strUserName}");
                    }
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            try
            {
                return user != null;
            }
            finally
            {
                user?.Dispose();
            }
        }

        private bool AddUser()
        {
            if (!UserExists(_vm.Username) && new[] { null, "", " ", ".", Environment.MachineName }.Contains(_vm.Domain))
            {
                using (var principalContext = new PrincipalContext(ContextType.Machine, Environment.MachineName))
                {
                    var user = new UserPrincipal(principalContext)
                    {
                        Name = _vm.Username,
                        PasswordNeverExpires = true
                    };
                    user.SetPassword(_vm.GetPassword());
                    user.Save();

                    // Add user to the local Users group
                    using (var userGroup = GroupPrincipal.FindByIdentity(principalContext, "Users"))
                    {
                        userGroup.Members.Add(user);
                        userGroup.Save();
                    }
                }
            }
            else
            {
                //pre-create the profile as the user (required for DefaultPassword registry key value to work correctly)
                try {
                    var psi = new System.Diagnostics.ProcessStartInfo
                    {
                        UserName = _vm.Username,
                        Password = new NetworkCredential("", _vm.GetPassword()).SecurePassword,
                        LoadUserProfile = true,
                        UseShellExecute = false,
                        FileName = "C:\\Windows\\explorer.exe"
                    };
                    using (System.Diagnostics.Process.Start(psi))
                    {
                    }
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    //autologon may not have sufficient rights to do this and still work
                    Logger.Information("addUser() - Insufficient permissions to precreate the user profile. Skipping.");
                }
                catch (Exception e)
                {
                    Logger.Error("addUser() - Could not precreate user profile: {e}", e);
                }
            }

            //set the autologon registry values
            using (var localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                using (var winlogon = localMachine.OpenSubKey("Software\\Microsoft\\Windows NT\\CurrentVersion\\WinLogon", true))
                {
                    if (winlogon.GetValue("DefaultPassword") != null)
                    {
                        winlogon.DeleteValue("DefaultPassword");
                    }

                    winlogon.SetValue("AutoAdminLogon", 1, RegistryValueKind.String);
                    winlogon.SetValue("DefaultDomainName", _vm.Domain);
                    winlogon.SetValue("DefaultUserName", _vm.Username);

                    if (_vm.NumberOfLogins > 0)
                    {
                        winlogon.SetValue("AutoLogonCount", _vm.NumberOfLogins, RegistryValueKind.DWord);
                    }
                    else
                    {
                        winlogon.DeleteValue("AutoLogonCount", false);
                    }
                }
            }
            return true;
        }
        private bool BuildUserProfile()
        {
            string localCurrentUser;
            using (var currentWindowsIdentity = WindowsIdentity.GetCurrent())
            {
                localCurrentUser = currentWindowsIdentity?.Name.Split('\\').Last();
            }

            if (localCurrentUser.ToLower() == "system")
            {
                Logger.Debug("buildUserProfile() - Running as system.");

                try {
                    //impersonate the user and tell userenv to load the profile
                    IntPtr handle = AdvApi32.LogonUser(_vm.Username, _vm.Domain, _vm.GetPassword(),
                        AdvApi32.LogonSessionType.Interactive, AdvApi32.LogonProvider.Default);

                    if (handle != IntPtr.Zero)
                    {
                        Logger.Debug($"buildUserProfile() - Handle for impersonating user was {handle}.");
                        var registryHandle = UserEnv.LoadUserProfile(handle, _vm.Username);
                        Logger.Debug($"buildUserProfile() - Handle for impersonated user registry was {registryHandle}.");
                    }
                    else
                    {
                        Logger.Debug("buildUserProfile() - Handle for impersonating user was zero, not loading profile via impersonation.");
                    }
                }
                catch (Exception e)
                {
                    Logger.Error("buildUserProfile(): {e}", e);
                }
            }
            else
            {
                Logger.Debug($"buildUserProfile() - Running as {Environment.UserName}.");
                //start a process and tell userenv to load the profile

                using (System.Diagnostics.Process process = new System.Diagnostics.Process())
                {
                    try
                    {
                        var processStartInfo = new System.Diagnostics.ProcessStartInfo
                        {
                            FileName = "cmd.exe",
                            RedirectStandardOutput = true,
                            UseShellExecute = false,
                            CreateNoWindow = true,
                            UserName = _vm.Username
                        };

                        var password = new SecureString();
                        string password_plain = _vm.GetPassword();
                        for (int i = 0; i < password_plain.Length; i++)
                        {
                            char passwordChar = password_plain[i];
                            password.AppendChar(passwordChar);
                        }

                        processStartInfo.Password = password;
                        processStartInfo.Domain = _vm.Domain;
                        processStartInfo.LoadUserProfile = true;

                        process.StartInfo = processStartInfo;
                        process.Start();

                        string autologonSID;
                        if (new[] { " ", "", null, ".", Environment.MachineName }.Contains(_vm.Domain))
                        {
                            Logger.Debug("Local account");

                            using (var principalContext = new PrincipalContext(ContextType.Machine, Environment.MachineName))
                            {
                                using (var userPrincipal = UserPrincipal.FindByIdentity(principalContext, IdentityType.SamAccountName, $"{Environment.MachineName}\\{localCurrentUser}"))
                                {
                                    autologonSID = userPrincipal.Sid.ToString();
                                }
                            }
                            Logger.Debug("autologonSID - " + autologonSID);

                        }
                        else
                        {
                            Logger.Debug("domain account");

                            using (var principalContext = new PrincipalContext(ContextType.Domain, _vm.Domain))
                            {
                                using (var userPrincipal = UserPrincipal.FindByIdentity(principalContext, IdentityType.SamAccountName, $"{_vm.Domain}\\{localCurrentUser}"))
                                {
                                    autologonSID = userPrincipal.Sid.ToString();
                                }
                            }

                            Logger.Debug("Apply() autologonSID - " + autologonSID);
                        }

                        for (var i = 10; i > 0; i--)
                        {
                            Logger.Debug("Waiting for user hive creation.");
                            Thread.Sleep(1000);
                            using (var users = RegistryKey.OpenBaseKey(RegistryHive.Users, RegistryView.Registry64))
                            {
                                using (var userHive = users.OpenSubKey(autologonSID, true))
                                {
                                    //if this key exists we can be reasonably certain the hive is loaded
                                    if (userHive.OpenSubKey(GetStuckRectsPath()) != null)
                                    {
                                        foreach (string subkey in userHive.GetSubKeyNames())
                                        {
                                            Logger.Debug("wait loop subkey: " + subkey);
                                        }
                                        break;
                                    }
                                }
                            }
                        }

                        //pause after seeing the hive created for the autologon sid -
                        //this is to slightly delay process kill so all the things explorer sets in a "fresh" user hive get a chance to land
                        Thread.Sleep(15000);
                    }
                    catch (Exception e)
                    {
                        Logger.Error("StartProcess: {e}", e);
                    }
                    finally
                    {
                        process.Kill();
                    }
                }
            }

            return true;
        }

        public override bool Apply()
        {
            if (!_vm.SetAutoLogin)
                return true;

            if (string.IsNullOrEmpty(_vm.GetPassword()))
                return true;

            var defaultPassword = new LSAValue("DefaultPassword");
            defaultPassword.SetSecret(_vm.GetPassword());

            AddUser();
            BuildUserProfile();

            return true;
        }

        public override bool ApplyUserConfiguration()
        {
            return true;
        }

        public override bool IsApplied()
        {
            if (!_vm.SetAutoLogin)
                return true;

            var applied = true;
            using (var localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                using (var winlogon = localMachine.OpenSubKey("Software\\Microsoft\\Windows NT\\CurrentVersion\\WinLogon"))
                {
                    applied = applied && winlogon.GetValue("AutoAdminLogon", "").ToString() == "1";
                    applied = applied && winlogon.GetValue("DefaultDomainName", "").ToString() == _vm.Domain;
                    applied = applied && winlogon.GetValue("DefaultUserName", "").ToString() == _vm.Username;
                }
            }

            var secret = new LSAValue("DefaultPassword");
            applied = applied && secret.GetSecret() == _vm.GetPassword();

            return applied;
        }

        public override bool IsUserConfigurationApplied()
        {
            return true;
        }

        public override void LoadModelData(IModelData data)
        {
            if (!(data is AutologinData autologindata))
                return;

            _dataModel = autologindata;
            _vm.Domain = string.IsNullOrEmpty(autologindata.Domain) ? "" : autologindata.Domain;
            _vm.EncryptedPassword = autologindata.EncryptedPassword ?? new byte[0];
            _vm.LimitLoginCount = autologindata.LimitLoginCount;
            _vm.NumberOfLogins = autologindata.NumberOfLogins;
            _vm.SetAutoLogin = autologindata.SetAutoLogin;
            _vm.Username = string.IsNullOrEmpty(autologindata.Username) ? "" : autologindata.Username;
        }

        public override void LoadUI()
        {
            _page = new AutoLoginPage { Context = _vm };
            Page = _page;

            IsInputComplete = true;
        }

        public override void NavigateAway()
        {
        }

        public override void NavigateTo()
        {
            _page.Password.Password = _vm.GetPassword();
        }

        public override bool RollBack()
        {
            if (!_vm.SetAutoLogin)
                return true;

            using (var localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                using (var winlogon = localMachine.OpenSubKey("Software\\Microsoft\\Windows NT\\CurrentVersion\\WinLogon", true))
                {
                    winlogon.SetValue("AutoAdminLogon", "0");
                    winlogon.DeleteValue("DefaultDomainName", false);
                    winlogon.DeleteValue("DefaultUserName", false);
                    winlogon.DeleteValue("AutoLogonCount", false);
                }
            }

            var secret = new LSAValue("DefaultPassword");
            secret.SetSecret("");

            return true;
        }

        public override bool RollBackUserConfiguration()
        {
            return true;
        }

        public override IModelData SaveModelData()
        {
            return new AutologinData
            {
                Domain = _vm.Domain,
                EncryptedPassword = _vm.EncryptedPassword,
                LimitLoginCount = _vm.NumberOfLogins > 0,
                NumberOfLogins = _vm.NumberOfLogins,
                Username = _vm.Username,
                SetAutoLogin = _vm.SetAutoLogin
            };
        }
    }
}
