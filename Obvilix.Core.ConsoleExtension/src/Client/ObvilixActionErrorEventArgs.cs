/*
 * Event data for a failed action job, holding its identifier, the error message and stack trace,
 * any result, the input parameters and an error URL.
 */
using System;
using System.Collections.Generic;

namespace Obvilix.Core.ConsoleExtension.Client
{
    public class ObvilixActionErrorEventArgs : EventArgs
    {
        public Guid JobId { get; set; }

        public string ErrorMessage { get; set; }
        
        public string StackTrace { get; set; }


        public object Result { get; set; }

        public Dictionary<string, object> InputParameters { get; set; }

        public string ErrorURL { get; set; }
    }
}
