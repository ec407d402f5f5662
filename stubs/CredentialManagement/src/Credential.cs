// Stand-in for the CredentialManagement package (namespace CredentialManagement), which is not served here: the
// members Obvilix.Credentials CredentialPrompt, Obvilix.RightClickTools.Plugin.Content and Obvilix.RightClickTools.Plugin call - a Windows Credential Manager entry with Target, Type,
// PersistanceType, Username and Password that can be saved (CredWrite) and looked up (CredRead). Written from the
// callers and the Win32 credential API; it works on Windows only.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CredentialManagement
{
    /// <summary>Kind of stored credential (Win32 CRED_TYPE).</summary>
    public enum CredentialType
    {
        Generic = 1,
        DomainPassword = 2,
    }

    /// <summary>How long a stored credential lasts (Win32 CRED_PERSIST).</summary>
    public enum PersistanceType
    {
        /// <summary>Until the logon session ends.</summary>
        Session = 1,
    }

    /// <summary>
    /// One entry of the Windows Credential Manager.
    /// </summary>
    public class Credential
    {
        public string Target { get; set; }
        public CredentialType Type { get; set; } = CredentialType.Generic;
        public PersistanceType PersistanceType { get; set; } = PersistanceType.Session;
        public string Username { get; set; }
        public string Password { get; set; }

        /// <summary>Writes the entry (replacing one with the same Target and Type); true on success.</summary>
        public bool Save()
        {
            var blob = Encoding.Unicode.GetBytes(Password ?? string.Empty);
            var blobPointer = Marshal.AllocHGlobal(blob.Length == 0 ? 1 : blob.Length);
            try
            {
                Marshal.Copy(blob, 0, blobPointer, blob.Length);
                var native = new NativeCredential
                {
                    Type = (int)Type,
                    TargetName = Target,
                    CredentialBlobSize = blob.Length,
                    CredentialBlob = blobPointer,
                    Persist = (int)PersistanceType,
                    UserName = Username,
                };
                return CredWrite(ref native, 0);
            }
            finally
            {
                Marshal.FreeHGlobal(blobPointer);
            }
        }

        /// <summary>True when an entry with this Target and Type is stored.</summary>
        public bool Exists()
        {
            if (string.IsNullOrEmpty(Target))
                return false;
            if (!CredRead(Target, (int)Type, 0, out var credentialPointer))
                return false;
            CredFree(credentialPointer);
            return true;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct NativeCredential
        {
            public int Flags;
            public int Type;
            public string TargetName;
            public string Comment;
            public long LastWritten;
            public int CredentialBlobSize;
            public IntPtr CredentialBlob;
            public int Persist;
            public int AttributeCount;
            public IntPtr Attributes;
            public string TargetAlias;
            public string UserName;
        }

        [DllImport("advapi32.dll", EntryPoint = "CredWriteW", CharSet = CharSet.Unicode, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool CredWrite(ref NativeCredential credential, int flags);

        [DllImport("advapi32.dll", EntryPoint = "CredReadW", CharSet = CharSet.Unicode, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool CredRead(string target, int type, int flags, out IntPtr credential);

        [DllImport("advapi32.dll")]
        private static extern void CredFree(IntPtr buffer);
    }
}
