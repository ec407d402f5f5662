/*
 * Serializable delegation credentials. The password is kept only as AES ciphertext in
 * EncryptedPassword, written and read back with this instance's key and IV.
 */
using Obvilix.Core.Cryptography;
using System;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	public class ObvilixServerInstallDelegationSettings : IModelData
	{
		[DataMember]
		public Guid ModelType
		{
			get => this._modelType;

			set => this._modelType = value;
		}

		[DataMember]
		public string SelectedAuthenticationMode { get; set; }

		[DataMember]
		public string Username { get; set; }

		[DataMember]
		public byte[] EncryptedPassword { get; set; }

		[DataMember]
		public string Domain { get; set; }

		/// <summary>
		/// Null or empty input returns early and leaves any earlier ciphertext in place, so this
		/// method cannot clear a stored password.
		/// </summary>
		public void SetPassword(string password)
		{
			if (String.IsNullOrEmpty(password))
			{
				return;
			}

			this.EncryptedPassword = AES.Encrypt(password, this._key, this._iv);
		}

		/// <summary>
		/// Without ciphertext this returns String.Empty instead of calling the decryptor.
		/// </summary>
		public string GetPassword()
		{
			if (this.EncryptedPassword != null)
			{
				return AES.DecryptString(this.EncryptedPassword, this._key, this._iv);
			}

			return String.Empty;
		}

		private Guid _modelType = Guid.Parse("DDCBC29C-84E9-4087-97B7-AFC9039FB46E");

		// Placeholder: supply the real 32-byte key.
		private byte[] _key = new byte[32];

		// Placeholder: supply the real 16-byte IV.
		private byte[] _iv = new byte[16];
	}
}
