/*
 * Contract for checking a signed manifest, returning true when it passes.
 */
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.Agent.Client.Authentication
{
	public interface IManifestValidator<T>
	{
		bool Validate(Manifest<T> manifest);
	}
}
