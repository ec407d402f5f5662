/*
 * Lists operating systems as explicit consecutive uint codes from 0 to 61, so each name keeps one
 * fixed number whatever the member order.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum TargetOperatingSystem : uint
    {
        /// <summary>
        /// Zero is the type's default, so an unset TargetOperatingSystem field reads as Unknown
        /// rather than Other.
        /// </summary>
        Unknown = 0,
        Other = 1,
        MacOS = 2,
        AttUnix = 3,
        DGUX = 4,
        DECNT = 5,
        DigitalUnix = 6,
        OpenVMS = 7,
        HPUX = 8,
        AIX = 9,
        MVS = 10,
        OS400 = 11,
        OS2 = 12,
        JavaVM = 13,
        MsDos = 14,
        Win3x = 15,
        Win95 = 16,
        Win98 = 17,
        WinNT = 18,
        WinCE = 19,
        NCR3000 = 20,
        NetWare = 21,
        OSF = 22,
        DCOS = 23,
        ReliantUNIX = 24,
        SCOUnixWare = 25,
        SCOOpenServer = 26,
        Sequent = 27,
        IRIX = 28,
        Solaris = 29,
        SunOS = 30,
        U6000 = 31,
        ASeries = 32,
        TandemNSK = 33,
        TandemNT = 34,
        BS2000 = 35,
        Linux = 36,
        Lynx = 37,
        XENIX = 38,
        VMEsa = 39,
        InteractiveUnix = 40,
        BSDUnix = 41,
        FreeBSD = 42,
        NetBSD = 43,
        GNUHurd = 44,
        OS9 = 45,
        MachKernel = 46,
        Inferno = 47,
        QNX = 48,
        Epoc = 49,
        IxWorks = 50,
        VxWorks = 51,
        MiNT = 52,
        BeOS = 53,
        HPMPE = 54,
        NextStep = 55,
        PalmPilot = 56,
        Rhapsody = 57,
        Windows2000 = 58,
        Dedicated = 59,
        VSE = 60,
        /// <summary>
        /// TPF holds the highest code, 61; a cast from any larger uint still compiles but matches
        /// no named member.
        /// </summary>
        TPF = 61
    }
}
