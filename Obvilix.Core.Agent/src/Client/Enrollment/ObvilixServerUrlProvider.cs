/*
 * Supplies the server URI from the current enrollment, or null when there is none, through the
 * enrollment provider's cache-backed lookup.
 */
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.Agent.Client.Enrollment
{
	internal class ObvilixServerUrlProvider : IObvilixServerUrlProvider
	{
		private IEnrollmentProvider _enrollmentProvider { get; }
        public ObvilixServerUrlProvider(IEnrollmentProvider enrollmentProvider)
        {
			_enrollmentProvider = enrollmentProvider;
        }
		public string GetServerUri()
		{
			return _enrollmentProvider.GetEnrollment()?.ServerUri;
		}
	}
}
