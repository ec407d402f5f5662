/*
 * An msLAPS-EncryptedPassword(History) value: a 16-byte header (update time as two 32-bit halves of
 * a FILETIME, the length of the encrypted part, flags) followed by a DPAPI-NG (CNG DPAPI) protected
 * blob. Decryption runs NCryptUnprotectSecret as the calling account, which must be one of the
 * blob's authorized decryptors.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Obvilix.RightClickTools.Plugins.ActiveDirectory
{
	internal class EncryptedWindowsLapsPassword
	{
		private const int HeaderLength = 16;
		private const uint NCRYPT_SILENT_FLAG = 0x40;

		private readonly byte[] _value;
		private string _lapsString;

		public EncryptedWindowsLapsPassword(byte[] value)
		{
			_value = value;
		}

		/// <summary>The decrypted record as text; empty when the value is too short or cannot be decrypted.</summary>
		public string GetLapsString()
		{
			if (_lapsString == null)
			{
				_lapsString = Decrypt() ?? string.Empty;
			}
			return _lapsString;
		}

		private string Decrypt()
		{
			if (_value == null || _value.Length <= HeaderLength)
			{
				return null;
			}

			int blobLength = BitConverter.ToInt32(_value, 8);
			if (blobLength <= 0 || blobLength > _value.Length - HeaderLength)
			{
				blobLength = _value.Length - HeaderLength;
			}
			var blob = new byte[blobLength];
			Buffer.BlockCopy(_value, HeaderLength, blob, 0, blobLength);

			IntPtr descriptor = IntPtr.Zero;
			IntPtr data = IntPtr.Zero;
			try
			{
				int status = NCryptUnprotectSecret(out descriptor, NCRYPT_SILENT_FLAG, blob, (uint)blob.Length, IntPtr.Zero, IntPtr.Zero, out data, out uint dataLength);
				if (status != 0 || data == IntPtr.Zero)
				{
					return null;
				}
				var plain = new byte[dataLength];
				Marshal.Copy(data, plain, 0, (int)dataLength);
				return Encoding.Unicode.GetString(plain).TrimEnd('\0');
			}
			catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
			{
				return null;
			}
			finally
			{
				if (data != IntPtr.Zero)
				{
					LocalFree(data);
				}
				if (descriptor != IntPtr.Zero)
				{
					NCryptCloseProtectionDescriptor(descriptor);
				}
			}
		}

		[DllImport("ncrypt.dll")]
		private static extern int NCryptUnprotectSecret(out IntPtr phDescriptor, uint dwFlags, byte[] pbProtectedBlob, uint cbProtectedBlob,
			IntPtr pMemPara, IntPtr hWnd, out IntPtr ppbData, out uint pcbData);

		[DllImport("ncrypt.dll")]
		private static extern int NCryptCloseProtectionDescriptor(IntPtr hDescriptor);

		[DllImport("kernel32.dll")]
		private static extern IntPtr LocalFree(IntPtr hMem);
	}
}
