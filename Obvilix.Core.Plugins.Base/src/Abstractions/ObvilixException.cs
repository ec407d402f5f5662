using System;
using System.Runtime.Serialization;

#pragma warning disable IDE1006 // Naming Styles
namespace Obvilix.Core.Plugins.Base.Abstractions
{
    /// <summary>
    /// Custom exception that allows us to return a custom Url in XML formatted responsed for more guidance on use.
    /// </summary>
    /// <remarks>
    /// We can leave off the serializer and just use inherited.
    /// </remarks>
    [DataContract]
    public class ObvilixException : Exception
    {
        public ObvilixException(string message, Exception e, string documentationURL = "")
          : base(message, e)
        {
            this.DocumentationURL = documentationURL;
        }

        public ObvilixException(Exception e, string documentationURL = "")
          : base(e.Message, e)
        {
            this.DocumentationURL = documentationURL;
        }

        public ObvilixException(string message, string documentationUrl = "")
            : base(message)
        {
            this.DocumentationURL = documentationUrl;
        }

        [DataMember]
        public string DocumentationURL { get; set; }
    }
}
#pragma warning restore IDE1006 // Naming Styles
