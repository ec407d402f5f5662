namespace Obvilix.Core.ConsoleExtension.Client
{
    /// <summary>
    /// Hub method names for the User Hub
    /// </summary>
    public static class UserHubMethodNames
    {
        /// <summary>
        ///     Method name to run an action.
        /// </summary>
        public const string RunActionStreamed = "RunActionStreamed";

        /// <summary>
        ///     Method name to register.
        /// </summary>
        public const string RegisterAsConsoleExtension = "RegisterAsConsoleExtension";

        /// <summary>
        ///     Method name for when an action is complete.
        /// </summary>
        public const string ActionComplete = "ActionComplete";

        /// <summary>
        ///     Method name to get an action id.
        /// </summary>
        public const string ActionID = "ActionID";

        /// <summary>
        ///     Method name to cancel an action.
        /// </summary>
        public const string CancelAction = "CancelAction";

        /// <summary>
        ///     Method name to send an update.
        /// </summary>
        public const string SendUpdateStreamed = "SendUpdateStreamed";
        
        /// <summary>
        ///     Method to get results.
        /// </summary>
        public const string GetResults = "GetResults";

        /// <summary>
        ///     Method to get results from an index.
        /// </summary>
        public const string GetResultsFromIndex = "GetResultsFromIndex";

        /// <summary>
        ///     clientMethod Name for Inputs. 
        /// </summary>
        public const string GetInputs = "GetInputs";
    }
}
