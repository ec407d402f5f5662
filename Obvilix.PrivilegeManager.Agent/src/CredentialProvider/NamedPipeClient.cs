using System;
using System.ComponentModel;
using System.IO;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Microsoft.Extensions.Logging;
using Microsoft.Win32.SafeHandles;

namespace Obvilix.PrivilegeManager.Agent.CredentialProvider
{
    /// <summary>
    /// Credential provider named pipe client
    /// </summary>
    public class NamedPipeClient : INamedPipeClient
    {
        /// <summary>
        /// The SDDL to provide access to the named pipe to any authenticated user
        /// </summary>
        private const string SecurityDescriptor = "D:(A;;FRFW;;;AU)";

        /// <summary>
        /// The pipe the credential provider connects to (\\.\pipe\RPAM_scp)
        /// </summary>
        internal const string PipeName = "RPAM_scp";

        /// <summary>
        /// The logger
        /// </summary>
        private readonly ILogger<NamedPipeClient> _log;

        /// <summary>
        /// The marshal
        /// </summary>
        private readonly IMarshal _marshal;

        /// <summary>
        /// The disposed value
        /// </summary>
        private bool _disposedValue;

        /// <summary>
        /// The SECURITY_ATTRIBUTES structure for the named pipe
        /// </summary>
        private SECURITY_ATTRIBUTES _securityAttributes;

        /// <summary>
        /// The named pipe security attributes pointer
        /// </summary>
        protected IntPtr _securityAttributesPtr = IntPtr.Zero;

        /// <summary>
        /// The stream
        /// </summary>
        protected Stream _stream;

        /// <summary>
        /// The win32api
        /// </summary>
        private readonly IWin32Api _win32api;

        /// <summary>
        /// Initializes a new instance of the <see cref="NamedPipeClient"/> class.
        /// </summary>
        /// <param name="marshal">The marshaler.</param>
        /// <param name="win32api">The win32 API.</param>
        /// <param name="logger">The logger.</param>
        public NamedPipeClient(IMarshal marshal, IWin32Api win32api, ILogger<NamedPipeClient> logger)
        {
            _marshal = marshal;
            _win32api = win32api;
            _log = logger;
        }

        /// <summary>
        /// Gets or sets the encoding.
        /// </summary>
        public Encoding Encoding { get; set; } = Encoding.Unicode;

        /// <summary>
        /// Runs the specified message handler.
        /// </summary>
        /// <param name="messageHandler">The message handler.</param>
        public void Run(Func<INamedPipeClient, string, bool> messageHandler)
        {
            var disconnect = false;
            do
            {
                SafeFileHandle clientHandle = null;
                try
                {
                    if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                    {
                        // No CreateNamedPipe off Windows (Mono): the same pipe name through System.IO.Pipes.
                        if (Listen() == false)
                            return;
                    }
                    else
                    {
                        if (Create(ref clientHandle) == false)
                            return;

                        if (Connect(clientHandle) == false)
                            return;

                        //Read Stream
                        _stream = new FileStream(clientHandle, FileAccess.ReadWrite, 4096, false);
                    }

                    _log.LogDebug(Logging.ExecutingContext + ", 12505, Client connected. Listening...");

                    var incomingMessage = Read();

                    if (!string.IsNullOrEmpty(incomingMessage))
                        disconnect = !messageHandler.Invoke(this, incomingMessage);
                }
                catch (Exception ex)
                {
                    _log.LogError(ex, Logging.ExecutingContext + ", 12506, Error.");
                }
                finally
                {
                    // Cleanup
                    _log.LogDebug(Logging.ExecutingContext + ", 12506, Client disconnected. Cleaning up.");
                    _stream?.Dispose();
                    clientHandle?.Dispose();
                    clientHandle = null;
                }
            } while (disconnect == false);
        }

        /// <summary>
        /// Off Windows: waits for a client on the pipe RPAM_scp made with System.IO.Pipes (no security descriptor).
        /// </summary>
        /// <returns>True when a client has connected, otherwise false</returns>
        internal bool Listen()
        {
            NamedPipeServerStream pipe = null;
            try
            {
                pipe = new NamedPipeServerStream(PipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte);
                pipe.WaitForConnection();
                _stream = pipe;
                return true;
            }
            catch (Exception ex)
            {
                pipe?.Dispose();
                _log.LogWarning(ex, Logging.ExecutingContext + ", 12504, Failed to create named pipe: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Creates a new thread bound named pipe using the supplied security attributes
        /// </summary>
        /// <param name="clientHandle">The client handle</param>
        /// <returns>True if the named pipe was created, otherwise false</returns>
        internal bool Create(ref SafeFileHandle clientHandle)
        {
            if (!GetSecurityAttributes())
                return false;

            try
            {
                _log.LogDebug(Logging.ExecutingContext + ", 12505, CreateNamedPipe");
                clientHandle = _win32api.CreateNamedPipe(@"\\.\pipe\" + PipeName, Win32Dll.PIPE_ACCESS_DUPLEX, Win32Dll.PIPE_REJECT_REMOTE_CLIENTS, 1, Win32Dll.BUFFER_SIZE, Win32Dll.BUFFER_SIZE, 10, _securityAttributesPtr);

                if (clientHandle != null && !clientHandle.IsInvalid)
                    return true;

                _log.LogInformation(Logging.ExecutingContext + ", 12502, Failed to create named pipe!");
            }
            catch
            {
                var exception = new Win32Exception(_marshal.GetLastWin32Error());
                _log.LogWarning(exception, Logging.ExecutingContext + ", 12504, Failed to create named pipe: " + exception.ToString());
            }

            return false;
        }

        /// <summary>
        /// Blocks the thread until a named pipe has connected
        /// </summary>
        /// <param name="clientHandle">The client handle</param>
        /// <returns>True if connected, otherwise false</returns>
        internal bool Connect(SafeFileHandle clientHandle)
        {
            try
            {
                _log.LogDebug(Logging.ExecutingContext + ", 12503, Connect to named pipe...");
                var result = _win32api.ConnectNamedPipe(clientHandle, IntPtr.Zero);

                // 535 (ERROR_PIPE_CONNECTED): the client connected before ConnectNamedPipe was called
                if (result != 0 || _marshal.GetLastWin32Error() == 535)
                    return true;

                _log.LogError(Logging.ExecutingContext + ", 12504, Failed to connect client!");
            }
            catch (Exception ex)
            {
                _log.LogError(ex, Logging.ExecutingContext + ", 12503, Failed to connect to named pipe...");
            }

            return false;
        }

        /// <summary>
        /// Gets the named pipe security attributes
        /// </summary>
        /// <returns>True if the security attributes are ready, otherwise falsw</returns>
        internal bool GetSecurityAttributes()
        {
            if (_securityAttributesPtr != IntPtr.Zero)
                return true;

            _log.LogDebug(Logging.ExecutingContext + ", 12505, Prepare named pipe.");

            _log.LogDebug(Logging.ExecutingContext + ", 12505, Converting string format SecurityDescriptor to a Security Descriptor");
            if (!_win32api.ConvertStringSecurityDescriptorToSecurityDescriptor(SecurityDescriptor, 1, out var securityDescriptor, out _))
            {
                var exception = new Win32Exception(_marshal.GetLastWin32Error());
                _log.LogWarning(exception, Logging.ExecutingContext + ", 12514, Failed to convert SDDL string to security descriptor: " + exception.Message);
                return false;
            }

            _log.LogDebug(Logging.ExecutingContext + ", 12505, Setting named pipe security attributes..");
            _securityAttributes = new SECURITY_ATTRIBUTES
            {
                nLength = _marshal.SizeOf(typeof(SECURITY_ATTRIBUTES)),
                bInheritHandle = 1,
                lpSecurityDescriptor = securityDescriptor
            };

            _securityAttributesPtr = _marshal.AllocHGlobal(_securityAttributes.nLength);
            _marshal.StructureToPtr(_securityAttributes, _securityAttributesPtr, false);

            return true;
        }

        /// <summary>
        /// Reads the named pipe as a byte array, and converts it to a string
        /// </summary>
        /// <returns>The converted string is succesful, otherwise an empty string</returns>
        public string Read()
        {
            var messageDataBuffer = new byte[Win32Dll.BUFFER_SIZE];
            try
            {
                var bytesRead = _stream.Read(messageDataBuffer, 0, Win32Dll.BUFFER_SIZE);

                if (bytesRead > 0)
                    return Encoding.GetString(messageDataBuffer, 0, bytesRead);

                _log.LogInformation(Logging.ExecutingContext + ", 12508, Client has disconnected!");
            }
            catch (Exception ex)
            {
                _log.LogInformation(Logging.ExecutingContext + ", 12507, Failed to read message from client!" + ex.ToString());
            }
            return string.Empty;
        }

        /// <summary>
        /// Sends the specified message through the pipe
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>true if successful, otherwise false</returns>
        public bool Send(string message)
        {
            try
            {
                //Writes provided message to the stream
                var bytes = Encoding.GetBytes(message);
                _stream.Write(bytes, 0, bytes.Length);
                _stream.Flush();
                Thread.Sleep(100);
                return true;
            }
            catch (Exception ex)
            {
                _log.LogInformation(ex, Logging.ExecutingContext + ", 12509, Failed to send message to client!" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                _marshal.FreeHGlobal(_securityAttributesPtr);
                _marshal.FreeHGlobal(_securityAttributes.lpSecurityDescriptor);
                _securityAttributes.lpSecurityDescriptor = IntPtr.Zero;
                _disposedValue = true;
            }
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="NamedPipeClient"/> class.
        /// </summary>
        ~NamedPipeClient()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(false);
        }

        // This code added to correctly implement the disposable pattern.
        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
