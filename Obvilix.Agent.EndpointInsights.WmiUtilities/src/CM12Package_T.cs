/*
 * Holds one package run record. The constructor fills each string with the placeholder and the
 * start time with the placeholder date, so no field is null.
 */
namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    public class CM12Package_T : EI_T
    {
        /// <summary>
        /// __keys lists UserID as well as PackageID and ProgramID, so the user is part of the key
        /// names.
        /// </summary>
        public static readonly string[] __keys = { "UserID", "PackageID", "ProgramID" };
        public string UserID;
        public string PackageID;
        public string ProgramID;
        public System.DateTime RunStartTime;
        public string State;
        public string SuccessOrFailureCode;
        public string SuccessOrFailureReason;

        public CM12Package_T() : base()
        {
            UserID = WmiGlobals.strNotAvailable;
            PackageID = WmiGlobals.strNotAvailable;
            ProgramID = WmiGlobals.strNotAvailable;
            RunStartTime = WmiGlobals.dateNotAvailable;
            State = WmiGlobals.strNotAvailable;
            SuccessOrFailureCode = WmiGlobals.strNotAvailable;
            SuccessOrFailureReason = WmiGlobals.strNotAvailable;
        }
    }
}
