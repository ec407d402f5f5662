/*
 * Gives a typed view over one KernelPerfStates instance from Root\WMI. Every getter reads the
 * named value through the ManagementObject indexer and casts it, and every setter writes the value
 * back into that same object. Instances come from GetInstances, which connects a ManagementScope,
 * builds a WQL select statement, runs it under a timeout and wraps each result. Because the
 * wrapper holds only the reference, two wrappers over the same object see each other's writes, and
 * a null ManagementObject makes every property access throw.
 */
namespace MelvoTro.root.wmi
{
    public class KernelPerfStates
    {
        public KernelPerfStates(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// This property is public and settable, so a caller can swap the underlying object. The
        /// constructor accepts null without a check, and any property access on such a wrapper then
        /// fails with NullReferenceException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Property <c>Active</c>
        /// </summary>
        public bool? Active
        {
            get
            {
                // A null result means the value was null or was not a boxed bool; the two cases
                // look the same to the caller.
                return ManagementObject["Active"] as bool?;
            }

            set
            {
                // Assigning a bool? changes only the in-memory object. WMI sees the change only
                // after that object is committed with Put, which this class does not call.
                ManagementObject["Active"] = value;
            }
        }

        /// <summary>
        /// Property <c>BusyAdjThreshold</c>
        /// </summary>
        public byte? BusyAdjThreshold
        {
            get
            {
                // Byte-typed properties cast to byte?, so a value boxed as a wider integer reads
                // as null here rather than being narrowed.
                return ManagementObject["BusyAdjThreshold"] as byte?;
            }

            set
            {
                ManagementObject["BusyAdjThreshold"] = value;
            }
        }

        /// <summary>
        /// Property <c>Count</c>
        /// </summary>
        public uint? Count
        {
            get
            {
                return ManagementObject["Count"] as uint?;
            }

            set
            {
                ManagementObject["Count"] = value;
            }
        }

        /// <summary>
        /// Property <c>CurrentState</c>
        /// </summary>
        public uint? CurrentState
        {
            get
            {
                return ManagementObject["CurrentState"] as uint?;
            }

            set
            {
                ManagementObject["CurrentState"] = value;
            }
        }

        /// <summary>
        /// Property <c>FeedbackHandler</c>
        /// </summary>
        public uint? FeedbackHandler
        {
            get
            {
                return ManagementObject["FeedbackHandler"] as uint?;
            }

            set
            {
                ManagementObject["FeedbackHandler"] = value;
            }
        }

        /// <summary>
        /// Property <c>InstanceName</c>
        /// </summary>
        public string InstanceName
        {
            get
            {
                // InstanceName is read with as string, so a missing or non-string value gives null
                // instead of text.
                return ManagementObject["InstanceName"] as string;
            }

            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }

        /// <summary>
        /// Property <c>LowestPerfState</c>
        /// </summary>
        public uint? LowestPerfState
        {
            get
            {
                return ManagementObject["LowestPerfState"] as uint?;
            }

            set
            {
                ManagementObject["LowestPerfState"] = value;
            }
        }

        /// <summary>
        /// Property <c>MaxFrequency</c>
        /// </summary>
        public uint? MaxFrequency
        {
            get
            {
                return ManagementObject["MaxFrequency"] as uint?;
            }

            set
            {
                ManagementObject["MaxFrequency"] = value;
            }
        }

        /// <summary>
        /// Property <c>MaxPerfState</c>
        /// </summary>
        public uint? MaxPerfState
        {
            get
            {
                return ManagementObject["MaxPerfState"] as uint?;
            }

            set
            {
                ManagementObject["MaxPerfState"] = value;
            }
        }

        /// <summary>
        /// Property <c>MinPerfState</c>
        /// </summary>
        public uint? MinPerfState
        {
            get
            {
                return ManagementObject["MinPerfState"] as uint?;
            }

            set
            {
                ManagementObject["MinPerfState"] = value;
            }
        }

        /// <summary>
        /// Property <c>PolicyType</c>
        /// </summary>
        public byte? PolicyType
        {
            get
            {
                return ManagementObject["PolicyType"] as byte?;
            }

            set
            {
                ManagementObject["PolicyType"] = value;
            }
        }

        /// <summary>
        /// Property <c>PStateContext</c>
        /// </summary>
        public uint? PStateContext
        {
            get
            {
                return ManagementObject["PStateContext"] as uint?;
            }

            set
            {
                ManagementObject["PStateContext"] = value;
            }
        }

        /// <summary>
        /// Property <c>PStateHandler</c>
        /// </summary>
        public uint? PStateHandler
        {
            get
            {
                return ManagementObject["PStateHandler"] as uint?;
            }

            set
            {
                ManagementObject["PStateHandler"] = value;
            }
        }

        /// <summary>
        /// Property <c>Reserved</c>
        /// </summary>
        public byte? Reserved
        {
            get
            {
                return ManagementObject["Reserved"] as byte?;
            }

            set
            {
                ManagementObject["Reserved"] = value;
            }
        }

        /// <summary>
        /// Property <c>Reserved1</c>
        /// </summary>
        public uint? Reserved1
        {
            get
            {
                return ManagementObject["Reserved1"] as uint?;
            }

            set
            {
                ManagementObject["Reserved1"] = value;
            }
        }

        /// <summary>
        /// Property <c>Reserved2</c>
        /// </summary>
        public ulong? Reserved2
        {
            get
            {
                // Reserved2 and TargetProcessors are the only ulong? members of this class; a
                // value boxed as long would not match and would read as null.
                return ManagementObject["Reserved2"] as ulong?;
            }

            set
            {
                ManagementObject["Reserved2"] = value;
            }
        }

        /// <summary>
        /// Property <c>State</c>
        /// </summary>
        public object[] State
        {
            get
            {
                // The as object[] test lets reference-type arrays such as string[] through by
                // array covariance. An array of a value type such as uint[] is not an object[] and
                // reads as null.
                return ManagementObject["State"] as object[];
            }

            set
            {
                ManagementObject["State"] = value;
            }
        }

        /// <summary>
        /// Property <c>TargetProcessors</c>
        /// </summary>
        public ulong? TargetProcessors
        {
            get
            {
                return ManagementObject["TargetProcessors"] as ulong?;
            }

            set
            {
                ManagementObject["TargetProcessors"] = value;
            }
        }

        /// <summary>
        /// Property <c>ThermalConstraint</c>
        /// </summary>
        public uint? ThermalConstraint
        {
            get
            {
                return ManagementObject["ThermalConstraint"] as uint?;
            }

            set
            {
                ManagementObject["ThermalConstraint"] = value;
            }
        }

        /// <summary>
        /// Property <c>TimerInterval</c>
        /// </summary>
        public uint? TimerInterval
        {
            get
            {
                return ManagementObject["TimerInterval"] as uint?;
            }

            set
            {
                ManagementObject["TimerInterval"] = value;
            }
        }

        /// <summary>
        /// Property <c>TStateContext</c>
        /// </summary>
        public uint? TStateContext
        {
            get
            {
                return ManagementObject["TStateContext"] as uint?;
            }

            set
            {
                ManagementObject["TStateContext"] = value;
            }
        }

        /// <summary>
        /// Property <c>TStateHandler</c>
        /// </summary>
        public uint? TStateHandler
        {
            get
            {
                return ManagementObject["TStateHandler"] as uint?;
            }

            set
            {
                ManagementObject["TStateHandler"] = value;
            }
        }

        /// <summary>
        /// Property <c>Type</c>
        /// </summary>
        public byte? Type
        {
            get
            {
                return ManagementObject["Type"] as byte?;
            }

            set
            {
                ManagementObject["Type"] = value;
            }
        }

        /// <summary>
        /// Returns a new list on every call, or an empty list when nothing matches. computerName is
        /// spliced into the scope path and filter into the WQL text unchanged, and connectTimeout
        /// is counted in minutes.
        /// </summary>
        public static System.Collections.Generic.IList<KernelPerfStates> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<KernelPerfStates>();
            // For computerName "host1" the path is \\host1\Root\WMI; the default "." targets the
            // local machine.
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect opens the scope before the searcher uses it. A failed connection throws
            // here, and no list is returned.
            scope.Connect();
            
            var queryString = "select * from KernelPerfStates";

            // Null and empty filters both skip the where clause, so the default "" returns every
            // instance.
            if (!string.IsNullOrEmpty(filter))
            {
                // With filter "Active = TRUE" the query reads select * from KernelPerfStates where
                // Active = TRUE.
                queryString += " where " + filter;
            }

            var queryObj = new System.Management.ObjectQuery(queryString);
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, queryObj))
            {
                // TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the default
                // 20 gives 20 minutes. This limit governs the query run by the searcher, not the
                // earlier Connect call.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // Get runs the query. The nested using blocks dispose the result collection and
                // then the searcher when the loop ends or throws.
                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject managementObject in results)
                    {
                        // Each result is wrapped, not converted, so property reads on the returned
                        // items go to these ManagementObject instances.
                        list.Add(new KernelPerfStates(managementObject));
                    }
                }
            }

            return list;
        }
    }
}
