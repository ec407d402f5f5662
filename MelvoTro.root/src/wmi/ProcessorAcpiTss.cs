using System;
using System.Management;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	// ProcessorAcpiTss
    public class ProcessorAcpiTss
    {
		public System.Management.ManagementObject ManagementObject { get; set; }
		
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

        public object[] State
        {
            get
            {				
                return ManagementObject["State"] as object[];	
            }
			set
            {
                ManagementObject["State"] = value;
            }
        }
		
		public ProcessorAcpiTss(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Returns a list of all ProcessorAcpiTss instances.
		/// </summary>
		/// <param name="computerName">Target computer name. The default value is the current computer.</param>
		/// <param name="filter">WMI query filter. For example 'PropertyName = PropertyValue'.</param>
		/// <param name="connectTimeout">Query timeout in minutes. The default is 20 minutes.</param>
		/// <returns></returns>
		public static IList<ProcessorAcpiTss> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<ProcessorAcpiTss> list = new List<ProcessorAcpiTss>();
			var path = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			path.Connect();

			string wql = "select * from ProcessorAcpiTss";
			if (!string.IsNullOrEmpty(filter))
			{
				wql += " where " + filter;
			}

			var query = new ObjectQuery(wql);
			var searcher = new ManagementObjectSearcher(path, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get())
			{
				list.Add(new ProcessorAcpiTss(obj));
			}
			return list;
		}
	}
}
