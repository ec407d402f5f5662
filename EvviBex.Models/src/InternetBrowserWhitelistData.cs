using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	public class InternetBrowserWhitelistData : IModelData
	{
		[DataMember]
		public Guid ModelType
		{
			get => this._modelType;

			set => this._modelType = value;
		}

		[DataMember]
		public IList<UrlList> AvailableUrls { get; set; }

		[DataMember]
		public IList<WhitelistUrl> SiteWhitelist { get; set; }

		[DataMember]
		public bool EnableWhiteList { get; set; }

		private Guid _modelType = Guid.Parse("46F9B48E-6A53-4177-9CE3-6D89D66C0F16");

		public InternetBrowserWhitelistData()
		{
			this.AvailableUrls = new List<UrlList>();
			this.SiteWhitelist = new List<WhitelistUrl>();
		}
	}
}
