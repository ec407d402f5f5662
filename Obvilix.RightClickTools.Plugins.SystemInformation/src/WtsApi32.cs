/*
 * Wraps the Windows Terminal Services API in wtsapi32.dll to list the sessions on one named
 * computer, show a message box in a session, and log a session off. A single server handle lives
 * in _serverHandle. Each public operation opens it through OpenServer when it is zero, and it
 * stays open until CloseServer or Dispose releases it. GetUserSessions enumerates the session
 * table, queries each session's client name and info block, copies them into SessionInformation
 * objects, and frees every buffer the API allocated. A failing native call surfaces as a
 * Win32Exception carrying the last Win32 error code.
 */
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace Obvilix.RightClickTools.Plugins.SystemInformation
{
    internal sealed class WtsApi32 : IDisposable
    {
        #region Enums

        /// <summary>
        /// The numeric value of a member is what gets passed to WTSQuerySessionInformation, so the
        /// order must not change. Members count from zero, so WTSClientName is 10 and
        /// WTSSessionInfo is 24.
        /// </summary>
        private enum WTS_INFO_CLASS
        {
            WTSInitialProgram,
            WTSApplicationName,
            WTSWorkingDirectory,
            WTSOEMId,
            WTSSessionId,
            WTSUserName,
            WTSWinStationName,
            WTSDomainName,
            WTSConnectState,
            WTSClientBuildNumber,
            WTSClientName,
            WTSClientDirectory,
            WTSClientProductId,
            WTSClientHardwareId,
            WTSClientAddress,
            WTSClientDisplay,
            WTSClientProtocolType,
            WTSIdleTime,
            WTSLogonTime,
            WTSIncomingBytes,
            WTSOutgoingBytes,
            WTSIncomingFrames,
            WTSOutgoingFrames,
            WTSClientInfo,
            WTSSessionInfo,
            WTSSessionInfoEx,
            WTSConfigInfo,
            WTSValidationInfo,
            WTSSessionAddressV4,
            WTSIsRemoteSession
        }

        #endregion Enums

        /// <summary>
        /// Mirrors one entry of the contiguous array that WTSEnumerateSessions returns.
        /// GetUserSessions steps through that array by Marshal.SizeOf of this struct, so adding or
        /// reordering fields would misread every entry after the first.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct WTS_SESSION_INFO
        {
            public Int32 SessionID;

            [MarshalAs(UnmanagedType.LPStr)]
            public String pWinStationName;

            public SessionState State;
        }

        /// <summary>
        /// Overlaid on the buffer returned for WTSSessionInfo. Field order and the fixed array
        /// sizes decide the offsets of every later field, so changing one SizeConst shifts all the
        /// time values after it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct WTSINFOA
        {
            #region Methods

            private const int WINSTATIONNAME_LENGTH = 32;
            private const int DOMAIN_LENGTH = 17;
            private const int USERNAME_LENGTH = 20;

            public SessionState State;
            public int SessionId;
            public int IncomingBytes;
            public int OutgoingBytes;
            public int IncomingFrames;
            public int OutgoingFrames;
            public int IncomingCompressedBytes;
            public int OutgoingCompressedBytes;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = WINSTATIONNAME_LENGTH)]
            public byte[] WinStationNameRaw;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DOMAIN_LENGTH)]
            public byte[] DomainRaw;

            /// <summary>
            /// Holds USERNAME_LENGTH + 1 bytes, which is 21: twenty characters plus a terminator.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = USERNAME_LENGTH + 1)]
            public byte[] UserNameRaw;

            public long ConnectTimeRaw;
            public long DisconnectTimeRaw;
            public long LastInputTimeRaw;
            public long LogonTimeRaw;
            public long CurrentTimeRaw;

            /// <summary>
            /// Decodes the fixed byte array as ASCII and removes every NUL character, not only
            /// trailing ones. A station name stored as "RDP" followed by padding becomes "RDP".
            /// </summary>
            public string WinStationName => Encoding.ASCII.GetString(WinStationNameRaw)?.Replace("\0", "");
            public string Domain => Encoding.ASCII.GetString(DomainRaw)?.Replace("\0", "");
            public string UserName => Encoding.ASCII.GetString(UserNameRaw)?.Replace("\0", "");
            // Value is measured in a FILETIME structure. The FILETIME structure is a 64-bit value that represents the number of 100-nanosecond intervals that have elapsed since January 1, 1601 (UTC)
            public DateTime ConnectTime => DateTime.FromFileTimeUtc(ConnectTimeRaw);
            /// <summary>
            /// FromFileTimeUtc returns a UTC DateTime and throws for negative input. A raw 0 maps
            /// to the FILETIME epoch, which is why GetUserSessions copies only positive raw values.
            /// </summary>
            public DateTime DisconnectTime => DateTime.FromFileTimeUtc(DisconnectTimeRaw);
            public DateTime LastInputTime => DateTime.FromFileTimeUtc(LastInputTimeRaw);
            public DateTime LogonTime => DateTime.FromFileTimeUtc(LogonTimeRaw);
            public DateTime CurrentTime => DateTime.FromFileTimeUtc(CurrentTimeRaw);

            #endregion Methods
        }

        #region Methods

        /// <summary>
        /// The server name is marshalled as an ANSI string. The returned handle is zero on failure.
        /// </summary>
        [DllImport("wtsapi32.dll", SetLastError = true)]
        private static extern IntPtr WTSOpenServer([MarshalAs(UnmanagedType.LPStr)] String pServerName);

        [DllImport("wtsapi32.dll", SetLastError = true)]
        private static extern void WTSCloseServer(IntPtr hServer);

        /// <summary>
        /// On success the API writes a pointer to a buffer it allocated into ppSessionInfo and the
        /// number of entries into pCount. It returns nonzero on success, and the buffer must be
        /// released with WTSFreeMemory.
        /// </summary>
        [DllImport("wtsapi32.dll", SetLastError = true)]
        private static extern Int32 WTSEnumerateSessions(
            IntPtr hServer,
            [MarshalAs(UnmanagedType.U4)] Int32 Reserved,
            [MarshalAs(UnmanagedType.U4)] Int32 Version,
            ref IntPtr ppSessionInfo,
            [MarshalAs(UnmanagedType.U4)] ref Int32 pCount);

        [DllImport("wtsapi32.dll", SetLastError = true)]
        private static extern void WTSFreeMemory(IntPtr pMemory);

        /// <summary>
        /// No CharSet is given, so the default ANSI marshalling binds the ANSI form of the
        /// function. That is why the client name is read with PtrToStringAnsi and the info block as
        /// WTSINFOA. The buffer it returns must be released with WTSFreeMemory.
        /// </summary>
        [DllImport("Wtsapi32.dll", SetLastError = true)]
        private static extern bool WTSQuerySessionInformation(IntPtr hServer, int sessionId, WTS_INFO_CLASS wtsInfoClass, out IntPtr ppBuffer, out uint pBytesReturned);

        /// <summary>
        /// Title and message are marshalled as ANSI strings. The lengths passed come from
        /// String.Length.
        /// </summary>
        [DllImport("Wtsapi32.dll", SetLastError = true)]
        private static extern bool WTSSendMessage(
            IntPtr hServer,
            [MarshalAs(UnmanagedType.I4)] Int32 SessionId,
            String pTitle,
            [MarshalAs(UnmanagedType.U4)] Int32 TitleLength,
            String pMessage,
            [MarshalAs(UnmanagedType.U4)] Int32 MessageLength,
            [MarshalAs(UnmanagedType.U4)] Int32 Style,
            [MarshalAs(UnmanagedType.U4)] Int32 Timeout,
            [MarshalAs(UnmanagedType.U4)] out Int32 pResponse,
            bool bWait);

        [DllImport("Wtsapi32.dll", SetLastError = true)]
        private static extern bool WTSLogoffSession(IntPtr hServer, Int32 sessionId, bool bWait);

        #endregion Methods

        /// <summary>
        /// Keeps an instance from being created without a computer name.
        /// </summary>
        private WtsApi32() { }

        /// <summary>
        /// The name is passed unchanged to WTSOpenServer and is stamped into the Server property of
        /// every session returned.
        /// </summary>
        public WtsApi32(string computerName) => _computerName = computerName;

        private string _computerName;
        /// <summary>
        /// IntPtr.Zero means no connection is open; every method tests against it before using the
        /// handle.
        /// </summary>
        private IntPtr _serverHandle = IntPtr.Zero;

        /// <summary>
        /// Can be called repeatedly because CloseServer resets the handle to zero.
        /// </summary>
        public void Dispose()
        {
            if (_serverHandle != IntPtr.Zero)
                CloseServer();
        }

        public string ComputerName => _computerName;

        /// <summary>
        /// Any existing handle is closed first, so reopening does not leave the old one open. The
        /// new handle is both stored and returned, so callers that assign the result to
        /// _serverHandle write the same value.
        /// </summary>
        public IntPtr OpenServer()
        {
            if (_serverHandle != IntPtr.Zero)
                CloseServer();

            // Opens the desired remote RD Session Host (RD SH) server.
            _serverHandle = WTSOpenServer(_computerName);

            // This failure raises a plain Exception without a Win32 error code, unlike the other
            // native failures in this class.
            if (_serverHandle == IntPtr.Zero)
                throw new Exception($"Failed to open WTS server connection.");

            return _serverHandle;
        }

        public void CloseServer()
        {
            if (_serverHandle != IntPtr.Zero)
            {
                WTSCloseServer(_serverHandle);
                // Zeroing the handle turns a second close, or a later Dispose, into a no-op.
                _serverHandle = IntPtr.Zero;
            }
        }

        public List<SessionInformation> GetUserSessions()
        {
            // The connection is opened lazily on first use and is not closed when the method ends.
            if (_serverHandle == IntPtr.Zero)
                _serverHandle = OpenServer();

            List<SessionInformation> sessions = new List<SessionInformation>();
            IntPtr ppSessionInfo = IntPtr.Zero;
            IntPtr lpClientString = IntPtr.Zero;
            IntPtr lpInfoString = IntPtr.Zero;

            try
            {
                Int32 sessionCount = 0;
                // Reserved is passed as 0 and Version as 1. On success ppSessionInfo points at
                // sessionCount contiguous WTS_SESSION_INFO entries.
                Int32 apiResult = WTSEnumerateSessions(_serverHandle, 0, 1, ref ppSessionInfo, ref sessionCount);
                Int32 dataSize = Marshal.SizeOf(typeof(WTS_SESSION_INFO));
                var currentSession = ppSessionInfo;
                uint bytesReturned = 0;

                // Zero means failure. The loop never runs in that case, so no entry is read from
                // an unset buffer.
                if (apiResult == 0)
                    throw new Win32Exception(Marshal.GetLastWin32Error());

                for (int i = 0; i < sessionCount; i++)
                {
                    // Copies entry i into a managed struct; the pointer is then advanced by one
                    // entry. With a stride of dataSize, entry 2 starts at the base address plus
                    // twice dataSize.
                    var si = (WTS_SESSION_INFO)Marshal.PtrToStructure(currentSession, typeof(WTS_SESSION_INFO));
                    currentSession += dataSize;

                    // A failed query for any single session aborts the whole enumeration. The
                    // finally block still frees whatever buffers are outstanding.
                    if (!WTSQuerySessionInformation(_serverHandle, si.SessionID, WTS_INFO_CLASS.WTSClientName, out lpClientString, out bytesReturned))
                        throw new Win32Exception(Marshal.GetLastWin32Error());

                    if (!WTSQuerySessionInformation(_serverHandle, si.SessionID, WTS_INFO_CLASS.WTSSessionInfo, out lpInfoString, out bytesReturned))
                        throw new Win32Exception(Marshal.GetLastWin32Error());

                    // Reinterprets the raw info buffer through the WTSINFOA layout, copying it
                    // into managed fields.
                    WTSINFOA info = (WTSINFOA)Marshal.PtrToStructure(lpInfoString, typeof(WTSINFOA));

                    SessionInformation tempResult = new SessionInformation
                    {
                        ConnectionState = info.State,
                        SessionId = si.SessionID,
                        IncomingBytes = info.IncomingBytes,
                        OutgoingBytes = info.OutgoingBytes,
                        IncomingFrames = info.IncomingFrames,
                        OutgoingFrames = info.OutgoingFrames,
                        IncomingCompressedBytes = info.IncomingCompressedBytes,
                        OutgoingCompressedBytes = info.OutgoingCompressedBytes,
                        WinStationName = info.WinStationName,
                        Domain = info.Domain,
                        UserName = info.UserName,
                        Client = Marshal.PtrToStringAnsi(lpClientString),
                        Server = _computerName
                    };

                    // some states can return NULL for these values, especially when the session is disconnected.
                    // we don't want to break the entire get-all-sessions method, so if any data is missing, just ignore it and move on

                    if (info.ConnectTimeRaw > 0)
                        tempResult.ConnectTime = info.ConnectTime;
                    if (info.DisconnectTimeRaw > 0)
                        tempResult.DisconnectTime = info.DisconnectTime;
                    if (info.LastInputTimeRaw > 0)
                        tempResult.LastInputTime = info.LastInputTime;
                    if (info.LogonTimeRaw > 0)
                        tempResult.LogonTime = info.LogonTime;
                    if (info.CurrentTimeRaw > 0)
                        tempResult.CurrentTime = info.CurrentTime;

                    sessions.Add(tempResult);

                    // Each buffer is freed inside the loop and its pointer zeroed, so the finally
                    // block does not free the same memory a second time.
                    WTSFreeMemory(lpClientString);
                    lpClientString = IntPtr.Zero;

                    WTSFreeMemory(lpInfoString);
                    lpInfoString = IntPtr.Zero;
                }
                // The array can be freed here because every SessionInformation already holds only
                // managed copies of its data.
                WTSFreeMemory(ppSessionInfo);
                ppSessionInfo = IntPtr.Zero;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Covers an exception thrown mid-loop. Only pointers still nonzero are freed,
                // because the normal path zeroes each one right after freeing it.
                if (lpClientString != IntPtr.Zero) WTSFreeMemory(lpClientString);
                if (lpInfoString != IntPtr.Zero) WTSFreeMemory(lpInfoString);
                if (ppSessionInfo != IntPtr.Zero) WTSFreeMemory(ppSessionInfo);
            }

            return sessions;
        }

        /// <summary>
        /// Style and timeout are passed straight through to WTSSendMessage. A response code that
        /// MessageBoxResult does not define comes back as its default value.
        /// </summary>
        public MessageBoxResult SendMessageToUserSession(int sessionId, string message, string title = "", int style = 0, bool waitForResponse = false, int waitForResponseTime = 0)
        {
            if (_serverHandle == IntPtr.Zero)
                _serverHandle = OpenServer();

            // Title and message must not be null, because reading Length would throw a
            // NullReferenceException before the native call is made.
            int titleLength = title.Length;
            int messageLength = message.Length;

            bool result = WTSSendMessage(_serverHandle, sessionId, title, titleLength, message, messageLength, style, waitForResponseTime, out int response, waitForResponse);
            if (result == false)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }

            // Enum.IsDefined guards the cast, so an unknown response code never becomes an
            // undefined MessageBoxResult value.
            if (Enum.IsDefined(typeof(MessageBoxResult), response))
            {
                return (MessageBoxResult)response;
            }

            return default(MessageBoxResult);
        }

        /// <summary>
        /// Queries the session's client name before logging it off. If that query fails, a
        /// Win32Exception is thrown and no logoff is attempted.
        /// </summary>
        public void LogoffSession(int sessionId, bool waitForResponse = false)
        {
            if (_serverHandle == IntPtr.Zero)
                _serverHandle = OpenServer();

            IntPtr lpClientString = IntPtr.Zero;
            uint bytesReturned;

            try
            {
                if (!WTSQuerySessionInformation(_serverHandle, sessionId, WTS_INFO_CLASS.WTSClientName, out lpClientString, out bytesReturned))
                    throw new Win32Exception(Marshal.GetLastWin32Error());

                // When waitForResponse is true, the call returns only after the logoff has
                // completed.
                if (!WTSLogoffSession(_serverHandle, sessionId, waitForResponse))
                    throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Releases the client-name buffer on both the success and failure paths.
                if (lpClientString != IntPtr.Zero)
                    WTSFreeMemory(lpClientString);
            }
        }
    }
}
