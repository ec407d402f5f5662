/*
 * Exception for an invalid license that only provides a parameterless constructor.
 */
using System;

namespace Obvilix.Core.Plugins.Base.Exceptions
{
    public class InvalidLicenseException : Exception
    {
        public InvalidLicenseException() : base()
        {

        }
    }
}
