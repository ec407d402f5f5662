/*
 * Holds a single license status, with IsSet telling whether one has been stored.
 */
using Obvilix.Core.Agent.Domain;

namespace Obvilix.Core.Agent.Services
{
	internal interface ILicenseCache
	{
		LicenseStatus Get();
		void Set(LicenseStatus status);
		bool IsSet();
	}
}
