using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;

namespace EvviBex.Models
{
	/// <summary>
	/// A whole profile: the node models it holds and the identifier that tells whether this
	/// configuration is the one already applied.
	/// </summary>
	[DataContract]
	public class ModelData
	{
		[DataMember]
		public Guid ConfigurationIdentifier { get; set; }

		[DataMember]
		public IList<IModelData> Data { get; set; }

		public ModelData()
		{
			this.ConfigurationIdentifier = Guid.NewGuid();
			this.Data = new List<IModelData>();
		}

		/// <summary>
		/// Reads a profile written by the DataContractSerializer. Of the given types (callers hand in
		/// every type of this assembly) the concrete node models become the known types; the others,
		/// e.g. compiler-generated attributes, are no data contracts and would make the serializer throw.
		/// </summary>
		public static ModelData Deserialize(string xml, IEnumerable<Type> knownTypes)
		{
			using (var sr = new StringReader(xml))
			using (var xr = XmlReader.Create(sr))
			{
				var modelTypes = knownTypes.Where(t => typeof(IModelData).IsAssignableFrom(t) && !t.IsAbstract);
				var serializer = new DataContractSerializer(typeof(ModelData), modelTypes);
				return (ModelData)serializer.ReadObject(xr, false);
			}
		}
	}
}
