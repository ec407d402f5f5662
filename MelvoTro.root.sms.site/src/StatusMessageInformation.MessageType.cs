    /*
     * Nests a four-value, int-backed enumeration in the partial StatusMessageInformation class.
     */
    using System.Management;
    namespace MelvoTro.root.sms.site
    {
        public partial class StatusMessageInformation
        {
            public enum MessageType : int
            {
                /// <summary>
                /// Values run from 0 here up to 3 for Unknown.
                /// </summary>
                Client,
                Server,
                Provider,
                Unknown
            }
        }
    }
