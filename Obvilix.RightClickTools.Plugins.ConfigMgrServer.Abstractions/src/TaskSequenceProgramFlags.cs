using System;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the TaskSequence Flags for Configuration Manager
    /// </summary>
    public enum TaskSequenceProgramFlags : uint
    {
        /// <summary>
        /// Specifies that the procedure will authorize dynamic install
        /// </summary>
        AUTHORIZED_DYNAMIC_INSTALL = 0x01,
        /// <summary>
        /// Specifies that the procedure will use a custom progress message
        /// </summary>
        USE_CUSTOM_PROGRESS_MSG = 0x02,
        /// <summary>
        /// Specifies that the procedure will run on Windows CE
        /// </summary>
        WINDOWS_CE = 0x100,
        /// <summary>
        /// Specifies that the procedure will run on dependency, even if it has already been run
        /// </summary>
        RUN_DEPENDANT_ALWAYS = 0x200,
        /// <summary>
        /// Specifies that the countdown is generated on client before the installation of the package
        /// </summary>
        COUNTDOWN = 0x400,
        /// <summary>
        /// Specifies that the procedure will not be advertised to clients
        /// </summary>
        DISABLED = 0x1000,
        /// <summary>
        /// Specifies that the procedure will run without user intervention
        /// </summary>
        UNATTENDED = 0x2000,
        /// <summary>
        /// Specifies that the procedure will run in the currently logged-on user context
        /// </summary>
        USERCONTEXT = 0x4000,
        /// <summary>
        /// Specifies that the procedure will run with administrative access rights to source distribution points
        /// </summary>
        ADMINRIGHTS = 0x8000,
        /// <summary>
        /// Specifies that the procedure will run for any user who logs on to the computer
        /// </summary>
        EVERYUSER = 0x10000,
        /// <summary>
        /// Specifies that the procedure will run whether or not a user is logged on to the computer
        /// </summary>
        NOUSERLOGGEDIN = 0x20000,
        /// <summary>
        /// Specifies that users are allowed to quit this procedure after the procedure was advertised to them
        /// </summary>
        OKTOQUIT = 0x40000,
        /// <summary>
        /// Specifies that users are allowed to restart their computers after this procedure completes
        /// </summary>
        OKTOREBOOT = 0x80000,
        /// <summary>
        /// Specifies that the Universal Naming Convention (UNC) should be used to execute the procedure
        /// </summary>
        USEUNCPATH = 0x100000,
        /// <summary>
        /// Specifies that a persistent connection should be created
        /// </summary>
        PERSISTCONNECTION = 0x200000,
        /// <summary>
        /// Specifies that the window used to run the procedure should be minimized
        /// </summary>
        RUNMINIMIZED = 0x400000,
        /// <summary>
        /// Specifies that the window used to run the procedure should be maximized
        /// </summary>
        RUNMAXIMIZED = 0x800000,
        /// <summary>
        /// Specifies that the window used to run the procedure will be hidden
        /// </summary>
        HIDEWINDOW = 0x1000000,
        /// <summary>
        /// Specifies that users are allowed to log off after the procedure completes
        /// </summary>
        OKTOLOGOFF = 0x2000000,
        /// <summary>
        /// Specifies that the procedure will run using the security of another user account. A client might use a credential that is managed through the Run Another Program task
        /// </summary>
        RUNACCOUNT = 0x4000000,
        /// <summary>
        /// Specifies that the procedure will run on all computers regardless of platform
        /// </summary>
        ANY_PLATFORM = 0x8000000,
        /// <summary>
        /// Specifies that this procedure will advertise as a persistent feature until removed
        /// </summary>
        STILL_RUNNING = 0x10000000,
        /// <summary>
        /// Specifies that this procedure will support uninstall actions
        /// </summary>
        SUPPORT_UNINSTALL = 0x20000000,
        /// <summary>
        /// Specifies that the procedure will be shown in the Add and Remove entryprogram dialog box on the computer
        /// </summary>
        SHOW_IN_ARP = 0x80000000
    }
}
