using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Obvilix.PInvoke
{
    /// <summary>
    /// A private LSA secret of this machine (e.g. the auto-logon "DefaultPassword"), read and written
    /// through the local security policy. Needs administrative rights.
    /// </summary>
    public class LSAValue
    {
        private const uint POLICY_ALL_ACCESS = 0x000F0FFF;

        private readonly string _key;

        public LSAValue(string key)
        {
            _key = key;
        }

        /// <summary>
        /// Returns the secret, or an empty string when none is stored.
        /// </summary>
        public string GetSecret()
        {
            return WithPolicy(policy =>
            {
                var keyName = ToUnicodeString(_key);
                try
                {
                    var status = LsaRetrievePrivateData(policy, ref keyName, out var data);
                    if (status == STATUS_OBJECT_NAME_NOT_FOUND)
                        return string.Empty;
                    Check(status);

                    try
                    {
                        var secret = (LSA_UNICODE_STRING)Marshal.PtrToStructure(data, typeof(LSA_UNICODE_STRING));
                        return secret.Buffer == IntPtr.Zero ? string.Empty : Marshal.PtrToStringUni(secret.Buffer, secret.Length / 2);
                    }
                    finally
                    {
                        LsaFreeMemory(data);
                    }
                }
                finally
                {
                    Marshal.FreeHGlobal(keyName.Buffer);
                }
            });
        }

        /// <summary>
        /// Stores the secret; an empty or null value deletes it.
        /// </summary>
        public void SetSecret(string value)
        {
            WithPolicy(policy =>
            {
                var keyName = ToUnicodeString(_key);
                var secret = string.IsNullOrEmpty(value) ? (LSA_UNICODE_STRING?)null : ToUnicodeString(value);
                var secretPtr = IntPtr.Zero;
                try
                {
                    if (secret.HasValue)
                    {
                        secretPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(LSA_UNICODE_STRING)));
                        Marshal.StructureToPtr(secret.Value, secretPtr, false);
                    }

                    var status = LsaStorePrivateData(policy, ref keyName, secretPtr);
                    if (status != STATUS_OBJECT_NAME_NOT_FOUND || secret.HasValue)
                        Check(status);
                    return true;
                }
                finally
                {
                    Marshal.FreeHGlobal(keyName.Buffer);
                    if (secret.HasValue)
                        Marshal.FreeHGlobal(secret.Value.Buffer);
                    if (secretPtr != IntPtr.Zero)
                        Marshal.FreeHGlobal(secretPtr);
                }
            });
        }

        private static T WithPolicy<T>(Func<IntPtr, T> action)
        {
            var attributes = new LSA_OBJECT_ATTRIBUTES { Length = Marshal.SizeOf(typeof(LSA_OBJECT_ATTRIBUTES)) };
            Check(LsaOpenPolicy(IntPtr.Zero, ref attributes, POLICY_ALL_ACCESS, out var policy));
            try
            {
                return action(policy);
            }
            finally
            {
                LsaClose(policy);
            }
        }

        private static void Check(uint status)
        {
            if (status != 0)
                throw new Win32Exception(LsaNtStatusToWinError(status));
        }

        private static LSA_UNICODE_STRING ToUnicodeString(string value)
        {
            return new LSA_UNICODE_STRING
            {
                Buffer = Marshal.StringToHGlobalUni(value),
                Length = (ushort)(value.Length * 2),
                MaximumLength = (ushort)((value.Length + 1) * 2)
            };
        }

        private const uint STATUS_OBJECT_NAME_NOT_FOUND = 0xC0000034;

        [StructLayout(LayoutKind.Sequential)]
        private struct LSA_UNICODE_STRING
        {
            public ushort Length;
            public ushort MaximumLength;
            public IntPtr Buffer;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct LSA_OBJECT_ATTRIBUTES
        {
            public int Length;
            public IntPtr RootDirectory;
            public IntPtr ObjectName;
            public uint Attributes;
            public IntPtr SecurityDescriptor;
            public IntPtr SecurityQualityOfService;
        }

        [DllImport("advapi32.dll")]
        private static extern uint LsaOpenPolicy(IntPtr systemName, ref LSA_OBJECT_ATTRIBUTES objectAttributes, uint desiredAccess, out IntPtr policyHandle);

        [DllImport("advapi32.dll")]
        private static extern uint LsaRetrievePrivateData(IntPtr policyHandle, ref LSA_UNICODE_STRING keyName, out IntPtr privateData);

        [DllImport("advapi32.dll")]
        private static extern uint LsaStorePrivateData(IntPtr policyHandle, ref LSA_UNICODE_STRING keyName, IntPtr privateData);

        [DllImport("advapi32.dll")]
        private static extern uint LsaFreeMemory(IntPtr buffer);

        [DllImport("advapi32.dll")]
        private static extern uint LsaClose(IntPtr policyHandle);

        [DllImport("advapi32.dll")]
        private static extern int LsaNtStatusToWinError(uint status);
    }
}
