/*
 * Wraps two WMI classes from Root\WMI the same way as the property wrappers: each holds a
 * ManagementObject, and a static GetInstances runs a select * query with an optional where clause.
 * The second class adds an instance method that calls the WMI method SetPreloadLanguage on its
 * wrapped object. It returns that call's output wrapped in a nested result class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi {
	// class methods
	
	 /// <summary>
    /// Class Lenovo_PRELOADElement
    /// </summary>
	public class Lenovo_PRELOADElement 
	 {               
		/// <summary>
		/// The wrapped instance. No typed properties are defined, so values are read through its
		/// indexer.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }
		 
		/// <summary>
        /// Initializes a new instance of the <see cref="Lenovo_PRELOADElement" /> class.
        /// </summary>
        /// <param name="obj">The <see cref="ManagementObject" /> instance to wrap.</param>
		public Lenovo_PRELOADElement(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		/// <summary>
        /// Return a collection of Lenovo_PRELOADElement instances
        /// </summary>
		public static IList<Lenovo_PRELOADElement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Lenovo_PRELOADElement> results = new List<Lenovo_PRELOADElement>();
			ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
			scope.Connect();

			var queryString = "select * from Lenovo_PRELOADElement";
			if (!string.IsNullOrEmpty(filter))
					queryString += " where " + filter;                    
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				// connectTimeout fills the minutes field of the TimeSpan, so the default 20 is
				// twenty minutes.
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (var collection = searcher.Get())
				{
					foreach (ManagementObject queryObj in collection)
					{
						results.Add(new Lenovo_PRELOADElement(queryObj));
					}
				}
			}
			
			return results;			 
		 }
	}
	
	 
	/// <summary>
    /// Class Lenovo_SetPreloadLanguage
    /// </summary>
	public class Lenovo_SetPreloadLanguage 
	 {               
		/// <summary>
		/// Must be non-null before SetPreloadLanguage or any accessor is used, since they all go
		/// through it.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }
		 
		public bool? Active {
			get { return ManagementObject["Active"] as bool?; }
			set { ManagementObject["Active"] = value; }
		 } 
		 
		public string InstanceName {
			get { return ManagementObject["InstanceName"] as string; }
			set { ManagementObject["InstanceName"] = value; }
		 } 
		 
		/// <summary>
        /// Initializes a new instance of the <see cref="Lenovo_SetPreloadLanguage" /> class.
        /// </summary>
        /// <param name="obj">The <see cref="ManagementObject" /> instance to wrap.</param>
		public Lenovo_SetPreloadLanguage(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		/// <summary>
        /// Return a collection of Lenovo_SetPreloadLanguage instances
        /// </summary>
		public static IList<Lenovo_SetPreloadLanguage> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Lenovo_SetPreloadLanguage> results = new List<Lenovo_SetPreloadLanguage>();
			ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
			scope.Connect();

			var queryString = "select * from Lenovo_SetPreloadLanguage";
			if (!string.IsNullOrEmpty(filter))
					queryString += " where " + filter;                    
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				// As above, connectTimeout is taken as minutes, not seconds.
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (var collection = searcher.Get())
				{
					foreach (ManagementObject queryObj in collection)
					{
						results.Add(new Lenovo_SetPreloadLanguage(queryObj));
					}
				}
			}
			
			return results;			 
		 }
	
		 /// <summary>
		 /// Needs ManagementObject to be bound to a live WMI instance, such as one returned by
		 /// GetInstances, because the method's parameter object is fetched from it. A null
		 /// CurrentSetting is assigned as a null parameter value.
		 /// </summary>
		 public Lenovo_SetPreloadLanguage_SetPreloadLanguageReturnValue SetPreloadLanguage(ulong? CurrentSetting)
        {            
            // GetMethodParameters returns a fresh parameter object for the named method. Filling
            // CurrentSetting on it before InvokeMethod is what passes the argument.
            var mboParams = ManagementObject.GetMethodParameters("SetPreloadLanguage");
			mboParams["CurrentSetting"] = CurrentSetting;
            
            // inParams receives what InvokeMethod returns, which is the method's output
            // parameters. A failing WMI call raises an exception here instead of returning.
            var inParams = ManagementObject.InvokeMethod("SetPreloadLanguage", mboParams, null);

			return new Lenovo_SetPreloadLanguage_SetPreloadLanguageReturnValue(inParams);
        }
	
		 
		/// <summary>
		/// Holds the output object with no typed accessors, so callers read output values through
		/// ManagementBaseObject by name.
		/// </summary>
		public class Lenovo_SetPreloadLanguage_SetPreloadLanguageReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public Lenovo_SetPreloadLanguage_SetPreloadLanguageReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }           
       }
	}
	
	 
}
