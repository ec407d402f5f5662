/*
 * Holds one MSNdis_ReceiveFilterParameters object from Root\WMI behind named accessors. Wrappers
 * come from GetInstances, which queries the class directly, or from
 * WmiQueryReceiveFilterParameters on MSNdis_QueryReceiveFilterParameters, which wraps the embedded
 * object it gets back. Every property reads and writes the single ManagementObject held here, so
 * two wrappers built on the same object see each other's changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_ReceiveFilterParameters
    {
        //Property to hold the wrapped ManagementObject
        public ManagementObject ManagementObject { get; set; }


        // Property exposed from MSNdis_ReceiveFilterParameters
    
        public	object[] FieldParameters
        {
            get
            {
                // as object[] keeps arrays of reference types, such as arrays of embedded objects,
                // because C# array covariance makes them object[]; an array of value types, or no
                // value, gives null.
                return ManagementObject["FieldParameters"] as object[];
                
            }
            set
            {
               ManagementObject["FieldParameters"] = value;
            }
        }
        
	        // Property exposed from MSNdis_ReceiveFilterParameters
    
        public	System.Nullable<uint> FieldParametersArrayElementSize
        {
            get
            {
                // This field and the two below are plain uint values read independently; nothing
                // here checks them against the contents of FieldParameters.
                return ManagementObject["FieldParametersArrayElementSize"] as System.Nullable<uint>;
                
            }
            set
            {
               ManagementObject["FieldParametersArrayElementSize"] = value;
            }
        }
        
	        // Property exposed from MSNdis_ReceiveFilterParameters
    
        public	System.Nullable<uint> FieldParametersArrayNumElements
        {
            get
            {
                return ManagementObject["FieldParametersArrayNumElements"] as System.Nullable<uint>;
                
            }
            set
            {
               ManagementObject["FieldParametersArrayNumElements"] = value;
            }
        }
        
	        // Property exposed from MSNdis_ReceiveFilterParameters
    
        public	System.Nullable<uint> FieldParametersArrayOffset
        {
            get
            {
                return ManagementObject["FieldParametersArrayOffset"] as System.Nullable<uint>;
                
            }
            set
            {
               ManagementObject["FieldParametersArrayOffset"] = value;
            }
        }
        
	        // Property exposed from MSNdis_ReceiveFilterParameters
    
        public	System.Nullable<uint> FilterId
        {
            get
            {
                // FilterId and QueueId are separate fields, so either can be null while the other
                // holds a value.
                return ManagementObject["FilterId"] as System.Nullable<uint>;
                
            }
            set
            {
               ManagementObject["FilterId"] = value;
            }
        }
        
	        // Property exposed from MSNdis_ReceiveFilterParameters
    
        public	System.Nullable<uint> FilterType
        {
            get
            {
                return ManagementObject["FilterType"] as System.Nullable<uint>;
                
            }
            set
            {
               ManagementObject["FilterType"] = value;
            }
        }
        
	        // Property exposed from MSNdis_ReceiveFilterParameters
    
        public	System.Nullable<uint> Flags
        {
            get
            {
                return ManagementObject["Flags"] as System.Nullable<uint>;
                
            }
            set
            {
               ManagementObject["Flags"] = value;
            }
        }
        
	        // Property exposed from MSNdis_ReceiveFilterParameters
    
        public	object Header
        {
            get
            {
                // Header is returned with no cast, so callers get whatever object WMI stored,
                // possibly null, and must test its type themselves.
                return ManagementObject["Header"];
                
            }
            set
            {
               ManagementObject["Header"] = value;
            }
        }
        
	        // Property exposed from MSNdis_ReceiveFilterParameters
    
        public	System.Nullable<uint> QueueId
        {
            get
            {
                return ManagementObject["QueueId"] as System.Nullable<uint>;
                
            }
            set
            {
               ManagementObject["QueueId"] = value;
            }
        }
        
	        // Property exposed from MSNdis_ReceiveFilterParameters
    
        public	System.Nullable<uint> RequestedFilterIdBitCount
        {
            get
            {
                return ManagementObject["RequestedFilterIdBitCount"] as System.Nullable<uint>;
                
            }
            set
            {
               // Like the other setters, this changes only the local copy; committing needs Put on
               // ManagementObject.
               ManagementObject["RequestedFilterIdBitCount"] = value;
            }
        }
        
	      
        /// <summary>
        /// obj is stored without a null check, so a null obj makes each accessor throw
        /// NullReferenceException on first use.
        /// </summary>
        public MSNdis_ReceiveFilterParameters(ManagementObject obj) { ManagementObject = obj; }
        
        /// <summary>
        /// Returns a collection of MSNdis_ReceiveFilterParameters
        /// </summary>
        public static IList<MSNdis_ReceiveFilterParameters> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_ReceiveFilterParameters>();
            // For the default computerName "." the path is \\.\Root\WMI, the local machine, and
            // Connect throws if the namespace cannot be reached.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var strQuery = @"select * from MSNdis_ReceiveFilterParameters";
            if (!string.IsNullOrEmpty(filter))
            {
                strQuery += " where " + filter;
            }
            var query = new ObjectQuery(strQuery);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout counts minutes for the query, so the default allows 20 minutes; it is
            // applied after Connect has already finished.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0); 

            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new root.wmi.MSNdis_ReceiveFilterParameters(obj));
            }

            // The list is empty, not null, when no objects match.
            return result;
        }
        
      
    }
}
