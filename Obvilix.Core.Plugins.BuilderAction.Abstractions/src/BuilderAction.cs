using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;

using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions
{
	/// <summary>
	/// An object that represents a single Action in Obvilix
	/// </summary>
	[DataContract]
	public class BuilderAction : IObvilixPluginResult
	{
		/// <summary>
		/// Datacontracts that are known at runtime
		/// </summary>
		public static IEnumerable<Type> KnownTypes = GetKnownTypes();

		/// <summary>
		/// Deserialize a serialized BuilderAction
		/// </summary>
		/// <param name="xml">The XML string of a serialized BuilderAction</param>
		/// <returns>A BuilderAction object</returns>
		/// <exception cref="SerializationException">Thrown when BuilderAction deserialization fails</exception>
		public static BuilderAction Deserialize( string xml )
		{
			BuilderAction fromXml = null;
			if( !string.IsNullOrEmpty( xml ) )
			{
				using( StringReader sr = new StringReader( xml ) )
				{
					using( XmlReader xr = XmlReader.Create( sr ) )
					{
						DataContractSerializer deserializer = null;
						if( KnownTypes != null )
						{
							DataContractSerializerSettings settings = new DataContractSerializerSettings
							{
								KnownTypes = KnownTypes,
								DataContractResolver = new BuilderActionDataContractResolver()
							};

							deserializer = new DataContractSerializer( typeof( BuilderAction ), settings );
						}
						else
						{
							DataContractSerializerSettings settings = new DataContractSerializerSettings
							{
								DataContractResolver = new BuilderActionDataContractResolver()
							};

							deserializer = new DataContractSerializer( typeof( BuilderAction ), settings );
						}

						fromXml = (BuilderAction)deserializer.ReadObject( xr, false );
					}
				}
			}

			if( fromXml == null || fromXml.Graph == null || string.IsNullOrWhiteSpace( fromXml.Name ) || fromXml.Graph.Count == 0 )
			{
				throw new SerializationException( "Failed to deserialize the Builder action." );
			}

			return fromXml;

		}

		/// <summary>
		/// Gets or sets the version a BuilderAction was built with.
		/// </summary>
		[DataMember]
		public Version BuilderVersion { get; set; }

		/// <summary>
		/// Gets or sets the property graph.
		/// </summary>
		[DataMember]
		public Graph<GraphAction> Graph { get; set; }

		/// <summary>
		/// Gets or sets the unique identifier of the BuilderAction
		/// </summary>
		[DataMember]
		public Guid UniqueID { get; set; }

		/// <summary>
		/// Gets or sets the category of the BuilderAction
		/// </summary>
		[DataMember]
		public string Category { get; set; }

		/// <summary>
		/// Gets or sets the name of the BuilderAction
		/// </summary>
		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the parameter name for the value of the result after the BuilderAction is run
		/// </summary>
		[DataMember]
		public string ResultInputParameterName { get; set; }

		/// <summary>
		/// Gets or sets whether or not the BuilderAction uses a dangerous command
		/// </summary>
		[DataMember]
		public bool Dangerous { get; set; }

		/// <summary>
		/// Gets or sets the danger level enum name
		/// </summary>
		[DataMember]
		public string DangerousString { get; set;}

		/// <summary>
		/// Gets or sets the dictionary of inputs parameters
		/// </summary>
		[DataMember]
		public IDictionary<string, SanitizedType> InputParameters { get; set; }

		/// <summary>
		/// Gets or sets the BuilderAction's display type
		/// </summary>
		[DataMember]
		public string DisplayType { get; set; }

		/// <summary>
		/// Gets or sets the type of the BuilderAction action
		/// </summary>
		[DataMember]
		public BuilderActionType Type { get; set; }

		/// <summary>
		/// Serializes the BuilderAction object to XML
		/// </summary>
		/// <returns>BuilderAction action serialized as XML</returns>
		public string Serialize( )
		{
			string serializedResult = "";
			if( this != null )
			{
				using( MemoryStream stream = new MemoryStream() )
				using( StreamReader reader = new StreamReader( stream ) )
				{
					DataContractSerializer serializer = null;
					if( KnownTypes != null )
					{
						DataContractSerializerSettings settings = new DataContractSerializerSettings
						{
							KnownTypes = KnownTypes,
							DataContractResolver = new BuilderActionDataContractResolver()
						};

						serializer = new DataContractSerializer( GetType(), settings );
					}
					else
					{
						DataContractSerializerSettings settings = new DataContractSerializerSettings
						{
							DataContractResolver = new BuilderActionDataContractResolver()
						};

						serializer = new DataContractSerializer( GetType(), settings );
					}

					serializer.WriteObject( stream, this );
					stream.Position = 0;
					serializedResult = reader.ReadToEnd();

					return serializedResult;
				}
			}
			else
				return serializedResult;
		}

		/// <summary>
		/// Helper function to get all known types
		/// </summary>
		/// <returns>An enumerable of unique known types</returns>
		static IEnumerable<Type> GetKnownTypes( )
		{
			// Get all known types
			HashSet<Type> knownTypes = new HashSet<Type>();
			foreach( string pluginAssemblyFile in Directory.GetFiles( Path.GetDirectoryName( Uri.UnescapeDataString( new UriBuilder( Assembly.GetExecutingAssembly().Location ).Path ) ), "Obvilix.*.Plugins.*.Abstractions.dll" ) )
			{
				foreach( Type type in Assembly.LoadFrom( pluginAssemblyFile ).GetExportedTypes() )
				{
					if( typeof( IObvilixPluginResult ).IsAssignableFrom( type ) )
						knownTypes.Add( type );

					if( typeof( IObvilixServerPluginInterface ).IsAssignableFrom( type ) )
					{
						foreach( MethodInfo method in type.GetMethods() )
						{
							foreach( Type knownType in GetKnownTypes( method.ReturnType ) )
								knownTypes.Add( knownType );

							foreach( ParameterInfo parameter in method.GetParameters() )
							{
								foreach( Type knownType in GetKnownTypes( parameter.ParameterType ) )
									knownTypes.Add( knownType );
							}
						}
					}
				}
			}

			return knownTypes;
		}

		/// <summary>
		/// Recursive helper function to get all known types
		/// </summary>
		/// <param name="t">The type to recurse through</param>
		/// <returns>An enumerable of unique known types</returns>
		static HashSet<Type> GetKnownTypes( Type t )
		{
			// Get all known types
			HashSet<Type> knownTypes = new HashSet<Type>();

			if( !typeof( System.Collections.IEnumerable ).IsAssignableFrom( t ) &&
				!typeof( IAsyncEnumerable<object> ).IsAssignableFrom( t ) &&
				!typeof( System.Threading.Tasks.Task ).IsAssignableFrom( t ) &&
				!typeof( IGenericCallback ).IsAssignableFrom( t ) &&
				!typeof( IUserPermission ).IsAssignableFrom( t ) &&
				!typeof( IUserPermissions ).IsAssignableFrom( t ) &&
				!t.IsValueType &&
				t != typeof( object ) )
			{
				knownTypes.Add( t );
			}

			Type[] paramTypes = t.GetGenericArguments();
			foreach( Type paramType in paramTypes )
			{
				foreach( Type knownType in GetKnownTypes( paramType ) )
					knownTypes.Add( knownType );
			}

			return knownTypes;
		}
	}

	/// <summary>
	/// Custom resolver to allow for enum serialization
	/// </summary>
	public class BuilderActionDataContractResolver : DataContractResolver
	{
		/// <summary>
		/// Resolves a type name and namespace to a <see cref="T:System.Type" />.
		/// </summary>
		/// <returns>The resolved type that matches the specified type name and namespace. If null, <see cref="F:System.Runtime.Serialization.DataContractResolver.TryResolveType(System.Type,System.Type,System.Runtime.Serialization.DataContractResolver,System.Xml.XmlDictionaryString@,System.Xml.XmlDictionaryString@)" /> will resolve to the default.</returns>
		/// <param name="typeName">The name of the type to resolve.</param>
		/// <param name="typeNamespace">The namespace of the type to resolve.</param>
		/// <param name="declaredType">The fallback, as declared in the surrogate type, that is used when the type cannot be resolved.</param>
		/// <param name="knownTypeResolver">A <see cref="T:System.Runtime.Serialization.DataContractResolver" /> to be used to help resolve a type to a type name and namespace.</param>
		public override Type ResolveName( string typeName, string typeNamespace, Type declaredType, DataContractResolver knownTypeResolver )
		{
			if( typeNamespace.StartsWith( "http://vendor.example/enum/" ) )
			{
				Type enumType = Type.GetType( typeName );
				if( enumType != null && enumType.BaseType == typeof( Enum ) &&
					typeNamespace == "http://vendor.example/enum/" + enumType.FullName )
				{
					return enumType;
				}
			}

			return knownTypeResolver.ResolveName( typeName, typeNamespace, declaredType, null );
		}

		/// <summary>
		/// Converts a type to an XML qualified name.
		/// </summary>
		/// <returns>true if the type name and namespace are successfully resolved; otherwise, false.</returns>
		/// <param name="type">The type to be resolved.</param>
		/// <param name="declaredType">The fallback, as declared in the surrogate type, that is used when the type cannot be resolved.</param>
		/// <param name="knownTypeResolver">A <see cref="T:System.Runtime.Serialization.DataContractResolver" /> to be used to help resolve a type to a type name and namespace.</param>
		/// <param name="typeName">The name of the type to be resolved.</param>
		/// <param name="typeNamespace">The namespace of the type to be resolved.</param>
		public override bool TryResolveType( Type type, Type declaredType, DataContractResolver knownTypeResolver, out XmlDictionaryString typeName, out XmlDictionaryString typeNamespace )
		{
			if( type.BaseType == typeof( Enum ) )
			{
				XmlDictionary dictionary = new XmlDictionary();

				if( type.AssemblyQualifiedName.Contains( "Obvilix." ) )
				{
					typeName = dictionary.Add( type.AssemblyQualifiedName );
				}
				else
				{
					typeName = dictionary.Add( type.FullName );
				}

				typeNamespace = dictionary.Add( "http://vendor.example/enum/" + type.FullName );

				return true;
			}

			return knownTypeResolver.TryResolveType( type, declaredType, null, out typeName, out typeNamespace );
		}
	}
}
