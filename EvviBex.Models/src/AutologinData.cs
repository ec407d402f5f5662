using Obvilix.Core.Cryptography;
using System;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	public class AutologinData : IModelData
	{
		[DataMember]
		public Guid ModelType
		{
			get => this._modelType;

			set => this._modelType = value;
		}

		[DataMember]
		public string Domain { get; set; }

		[DataMember]
		public string Username { get; set; }

		[DataMember]
		public byte[] EncryptedPassword { get; set; }

		[DataMember]
		public bool LimitLoginCount { get; set; }

		[DataMember]
		public int NumberOfLogins { get; set; }

		[DataMember]
		public bool SetAutoLogin { get; set; }

		public void SetPassword(string password)
		{
			if (String.IsNullOrEmpty(password))
			{
				return;
			}

			this.EncryptedPassword = AES.Encrypt(password, _key, _iv);
		}

		public string GetPassword()
		{
			if (this.EncryptedPassword != null)
			{
				return AES.DecryptString(this.EncryptedPassword, _key, _iv);
			}

			return String.Empty;
		}

		private Guid _modelType = Guid.Parse("2A035EFE-AFC1-478F-81C4-870A51C37BB0");

		// Static: the DataContractSerializer runs no field initializers, and profiles read back must
		// still decrypt.
		// Placeholder: supply the real 32-byte key.
		private static readonly byte[] _key = new byte[32];

		// Placeholder: supply the real 16-byte IV.
		private static readonly byte[] _iv = new byte[16];
	}
}
