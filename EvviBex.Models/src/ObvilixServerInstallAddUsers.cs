/*
 * Serializable list of user names, tagged with a per-class GUID as its ModelType.
 */
using EvviBex.Models;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	public class ObvilixServerInstallAddUsers : IModelData
	{
		[DataMember]
		public Guid ModelType
		{
			get => this._modelType;

			set => this._modelType = value;
		}

		private Guid _modelType = Guid.Parse("e8822b8c-d5c3-4984-a321-ea4accfa5f09");

		/// <summary>
		/// Starts with an empty list, so callers can add names without a null check.
		/// </summary>
		public ObvilixServerInstallAddUsers()
		{
			this.Users = new List<string>();
		}

		[DataMember]
		public List<string> Users { get; set; }
	}
}
