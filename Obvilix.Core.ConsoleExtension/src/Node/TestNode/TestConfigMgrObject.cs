/*
 * Minimal IConfigMgrObject carrying a name, resource id, timestamp and parameter dictionary;
 * CreateCollection produces two sample objects named after the local machine.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.Core.ConsoleExtension.Node.TestNode
{
    public class TestConfigMgrObject : IConfigMgrObject
    {
        /// <summary>
        /// Uses the default comparer, so keys are case-sensitive; CreateCollection stores each
        /// object's name under "ComputerName".
        /// </summary>
        public IDictionary<string, object> Parameters { get; } = new Dictionary<string, object>();

        public TestConfigMgrObject(string name, uint resourceId, DateTimeOffset timestamp)
        {
            this.Name = name;
            this.ResourceID = resourceId;
            this.Timestamp = timestamp;
        }

        public string Name { get; }

        public int Value { get; }

        public DateTimeOffset Timestamp { get; }
        public uint? ResourceID { get; }

        /// <summary>
        /// i++ yields 1 and then 2, so on a machine named PC01 the result is PC01-1 with ResourceID
        /// 1 and PC01-2 with ResourceID 2. Each timestamp is read separately from
        /// DateTimeOffset.Now, and every call returns new objects.
        /// </summary>
        public static ObservableCollection<TestConfigMgrObject> CreateCollection()
        {
            var collection = new ObservableCollection<TestConfigMgrObject>();

            uint i = 1;

            var obj1 = new TestConfigMgrObject(Environment.MachineName + "-1", i++, DateTimeOffset.Now);
            obj1.Parameters["ComputerName"] = obj1.Name;

            collection.Add(obj1);

            var obj2 = new TestConfigMgrObject(Environment.MachineName + "-2", i++, DateTimeOffset.Now);
            obj2.Parameters["ComputerName"] = obj2.Name;

            collection.Add(obj2);

            return collection;
        }
    }
}
