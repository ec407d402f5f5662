/*
 * Shared model contract; every model reports a GUID for its kind.
 */
using System;

namespace EvviBex.Models
{
	public interface IModelData
	{
		Guid ModelType { get; }
	}
}
