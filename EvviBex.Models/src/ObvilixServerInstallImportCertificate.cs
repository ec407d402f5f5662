/*
 * Serializable certificate import choices: a file name, an existing certificate hash and three
 * mode flags. The certificate password travels only as AES ciphertext. The key and IV are private
 * fields without DataMember, so only the ciphertext is written.
 */
using EvviBex.Models;
using Obvilix.Core.Cryptography;
using System;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	public class ObvilixServerInstallImportCertificate : IModelData
	{
		[DataMember]
		public Guid ModelType
		{
			get => this._modelType;

			set => this._modelType = value;
		}

		[DataMember]
		public string CertificateFilename { get; set; }

		[DataMember]
		public string ExistingCertificateHash { get; set; }

		[DataMember]
		public bool SelfSignedCertificate { get; set; }

		[DataMember]
		public bool ImportCertificate { get; set; }

		[DataMember]
		public bool UseExistingCertificate { get; set; }

		[DataMember]
		public byte[] EncryptedPassword { get; set; }

		/// <summary>
		/// Null or empty input is ignored, and any earlier ciphertext is kept.
		/// </summary>
		public void SetPassword(String password)
		{
			if (String.IsNullOrEmpty(password))
			{
				return;
			}

			this.EncryptedPassword = AES.Encrypt(password, this._key, this._iv);
		}

		/// <summary>
		/// Returns String.Empty when no ciphertext is stored; otherwise it decrypts with the same
		/// key and IV used by SetPassword.
		/// </summary>
		public String GetPassword()
		{
			if (this.EncryptedPassword != null)
			{
				return AES.DecryptString(this.EncryptedPassword, this._key, this._iv);
			}
			else
			{
				return String.Empty;
			}
		}

		private Guid _modelType = Guid.Parse("4434682B-211D-4AB7-A6E0-72FD354044D5");

		// Placeholder: supply the real 32-byte key.
		private byte[] _key = new byte[32];

		// Placeholder: supply the real 16-byte IV.
		private byte[] _iv = new byte[16];
	}
}
