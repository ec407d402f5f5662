/*
 * Generic graph node holding a value of type T and a string-keyed dictionary of Edge neighbors.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{

  [DataContract]
  public class Node<T>
	{
    [DataMember]
		public T Value { get; set; }

    [DataMember]
		public Dictionary<string, Edge> Neighbors { get; set;}
	}
}
