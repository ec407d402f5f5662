/*
 * Defines the value sets that the plugin's actions pass around: message box layout, icon, default
 * button and result codes, plus session states and shutdown schedule options. The four message box
 * enums carry DataContract and EnumMember attributes. The last three enums have implicit values
 * numbered by their position.
 */
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    /// <summary>
    /// Button layouts use 0 to 6. Icon values start at 16 and default-button values start at 256,
    /// so the three ranges never overlap.
    /// </summary>
    [DataContract()]
    public enum MessageBoxType : int
    {
        [EnumMember]
        OK = 0,
        [EnumMember]
        OKCANCEL = 1,
        [EnumMember]
        ABORTRETRYIGNORE = 2,
        [EnumMember]
        YESNOCANCEL = 3,
        [EnumMember]
        YESNO = 4,
        [EnumMember]
        RETRYCANCEL = 5,
        [EnumMember]
        CANCELTRYCONTINUE = 6,
    }

    [DataContract()]
    public enum MessageBoxIcon : int
    {
        [EnumMember]
        NONE = 0,
        /// <summary>
        /// STOP, ERROR and HAND all share the value 16. WARNING and EXCLAMATION share 48, and
        /// ASTERISK and INFORMATION share 64. Turning one of these values back into a name cannot
        /// tell which alias was meant.
        /// </summary>
        [EnumMember]
        STOP = 16,
        [EnumMember]
        ERROR = 16,
        [EnumMember]
        HAND = 16,
        [EnumMember]
        QUESTION = 32,
        [EnumMember]
        EXCLAMATION = 48,
        [EnumMember]
        WARNING = 48,
        [EnumMember]
        INFORMATION = 64,
        [EnumMember]
        ASTERISK = 64
    }

    [DataContract()]
    public enum MessageBoxDefault : int
    {
        /// <summary>
        /// The values step by 256: BUTTON2 is 256, BUTTON3 is 512 and BUTTON4 is 768. Adding YESNO
        /// (4), QUESTION (32) and BUTTON2 (256) gives 292, and each part can still be read back out
        /// of that sum.
        /// </summary>
        [EnumMember]
        BUTTON1 = 0,
        [EnumMember]
        BUTTON2 = 256,
        [EnumMember]
        BUTTON3 = 512,
        [EnumMember]
        BUTTON4 = 768
    }

    /// <summary>
    /// UNKNOWN at 0 is what an unset result holds. Codes 8 and 9 are skipped, and TIMEOUT (32000)
    /// is declared after ASYNC (32001), so declaration order is not numeric order.
    /// </summary>
    [DataContract()]
    public enum MessageBoxResult : int
    {
        /// <summary>
        /// No Result
        /// </summary>
        [EnumMember]
        UNKNOWN = 0,
        /// <summary>
        /// OK
        /// </summary>
        [EnumMember]
        OK = 1,
        /// <summary>
        /// Cancel
        /// </summary>
        [EnumMember]
        CANCEL = 2,
        /// <summary>
        /// Abort
        /// </summary>
        [EnumMember]
        ABORT = 3,
        /// <summary>
        /// Retry
        /// </summary>
        [EnumMember]
        RETRY = 4,
        /// <summary>
        /// Ignore
        /// </summary>
        [EnumMember]
        IGNORE = 5,
        /// <summary>
        /// Yes
        /// </summary>
        [EnumMember]
        YES = 6,
        /// <summary>
        /// No
        /// </summary>
        [EnumMember]
        NO = 7,
        /// <summary>
        /// TryAgain
        /// </summary>
        [EnumMember]
        TRYAGAIN = 10,
        /// <summary>
        /// Continue
        /// </summary>
        [EnumMember]
        CONTINUE = 11,
        /// <summary>
        /// Async
        /// </summary>
        [EnumMember]
        ASYNC = 32001,
        /// <summary>
        /// Timed Out
        /// </summary>
        [EnumMember]
        TIMEOUT = 32000,
    }

    /// <summary>
    /// Values are implicit, running from Active at 0 to Init at 9. Inserting or reordering members
    /// changes any number already stored or sent.
    /// </summary>
    public enum SessionState
    {
        Active,
        Connected,
        ConnectQuery,
        Shadow,
        Disconnected,
        Idle,
        Listen,
        Reset,
        Down,
        Init
    }

    /// <summary>
    /// As with ScheduleModifier below, values follow declaration order from Once at 0 to
    /// MonthlyByDate at 4.
    /// </summary>
    public enum ScheduleFrequency
    {
        Once,
        Daily,
        Weekly,
        Monthly,
        MonthlyByDate
    }
    public enum ScheduleModifier
    {
        First,
        Second,
        Third,
        Fourth,
        Last,
        LastDay
    }
}
