/*
 * Converts ModelData and similar object graphs to and from XML with DataContractSerializer,
 * passing the IModelData implementations as known types so polymorphic entries round-trip. Read
 * failures come back as default(T) instead of exceptions.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using EvviBex.Models;

#endregion

namespace EvviBex.Plugins.Base
{
    public static class ModelDataSerializer
    {
        /// <summary>
        /// Scans only the assembly that defines IModelData, so implementations in other assemblies
        /// are not found. IsAssignableFrom is also true for IModelData itself and for abstract
        /// implementations, so those are in the list too.
        /// </summary>
        public static IList<Type> GetIModelTypes()
        {
            var types = new List<Type>();
            foreach (var t in Assembly.GetAssembly(typeof(IModelData)).GetTypes())
            {
                if (typeof(IModelData).IsAssignableFrom(t))
                {
                    types.Add(t);
                }
            }

            return types;
        }

        public static T Deserialize<T>(string data, IList<Type> knownTypes, bool verify = false)
        {
            var deserializedModel = default(T);

            if (!string.IsNullOrEmpty(data))
            {
                using (var sr = new StringReader(data))
                {
                    using (var reader = XmlReader.Create(sr))
                    {
                        var dc =
                            new DataContractSerializer(typeof(T), knownTypes);
                        try
                        {
                            // verify is passed as verifyObjectName, which makes ReadObject first
                            // check that the reader is on the expected root element.
                            deserializedModel = (T)dc.ReadObject(reader, verify);
                        }
                        catch
                        {
                            return default(T);
                        }
                    }
                }
            }

            return deserializedModel;
        }

        public static string Serialize<T>(T data, IList<Type> knownTypes)
        {
            var xml = "";
            using (var ms = new MemoryStream())
            {
                using (var sr = new StreamReader(ms))
                {
                    var dataContractSerializer = new DataContractSerializer(typeof(T), knownTypes);
                    dataContractSerializer.WriteObject(ms, data);
                    // Rewinds after writing; without this, ReadToEnd would start at the end of the
                    // stream and return an empty string.
                    ms.Position = 0;
                    xml = sr.ReadToEnd();
                }
            }

            return xml;
        }
    }
}
