namespace MelvoTro.root.sms.site
{
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Management;

	/// <summary>Represents a driver package created through the System Center Configuration Manager 2007 console or SMS Provider. This object is created when a driver package is created.</summary>
	/// <remarks>
	///<para>1. Add new Distribution Points use the AddDistributionPoints method.</para>
	///<para>2. To add a driver content to a driver package use AddDriverContent method.</para>
	///<para>3. To remove a driver content use RemoveDriverContent method.</para>
	///<para>4. To rebuild a package use the RebuildPackage method.</para>
	///<para>5. To check if a site system storage folder contains a driver package use the CheckSourceFolder method.</para>
	///<para>6. Use the ValidateNewPackageSource method to check for an empty directory that can be used as a driver package source.</para>
	///<para><b>C# Syntax:</b></para>
	///<code>
	///using System;
	///using System.Management;
	/// 
	///namespace WqlProvider
	///{
	///    class MyClass
	///    {
	///        static void Main(string[] args)
	///        {
	///            ManagementBaseObject inParams = null;
	///            ManagementBaseObject outParams = null;
	///            ManagementObject classInstance = new ManagementObject(
	///                "root/cimv2:SMS_DriverPackage");
	///
	///            // Obtain in-parameters for the method
	///            inParams = classInstance.GetMethodParameters("AddDriverContent");
	///
	///            // Add the input parameters.
	///            inParams["bRefreshDPs"] = <b>System.Boolean</b>;
	///            inParams["ContentIDs"] = <b>System.UInt32[]</b>;
	///            inParams["ContentSourcePath"] = <b>System.String[]</b>;
	///
	///            // Execute the method and obtain the return values.
	///            outParams = classInstance.InvokeMethod("AddDriverContent", inParams, null);
	///
	///            // List outParams
	///            Console.WriteLine("Out parameters:");
	///            Console.WriteLine("ReturnValue: " + outParams["ReturnValue"]);
	///        }
	///    }
	///}
	///</code>
	///<para><b>Visual Basic Scripting Edition Syntax:</b></para>
	///<code>
	///Function GetInstances([string siteCode], [string computerName], [string filter], [int connectTimeout])
	///
	///Function RefreshPkgSource()
	///
	///Function GetNextID([string siteCode], [string computerName])
	///
	///Function SetNextID(byref NextID As UInt32, [string siteCode], [string computerName])
	///
	///Function SetSourceSite(ByVal SourceSite As String)
	///
	///Function AddDistributionPoints(ByRef NALPath As String[], ByRef SiteCode As String[])
	///
	///Function AddChangeNotification()
	///
	///Function AddDriverContent(ByRef bRefreshDPs As Boolean, ByRef ContentIDs As UInt32[], ByRef ContentSourcePath As String[])
	///
	///Function Unlock()
	///
	///Function ValidateNewPackageSource(ByVal PackageSource As String)
	///
	///Function RemoveDriverContent(ByRef bRefreshDPs As Boolean, ByRef ContentIDs As UInt32[])
	///
	///Function RebuildPackage(ByVal ContentSourcePath As String)
	///
	///Function CheckSourceFolder(ByVal SourceFolder As String, Byref Result As Long, [string siteCode], [string computerName])
	/// 
	///Sub Class_Initialize
	/// 
	///Sub Class_Terminate 
	///</code>
	///</remarks>
	public class SMS_DriverPackage 
	{
		#region Define Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SMS_DriverPackage"/> class.
		/// </summary>
		/// <param name="obj">The <see cref="ManagementObject"/></param>
		public SMS_DriverPackage(ManagementObject obj) 
		{
			ManagementObject = obj;
		}
		#endregion

		#region Static Enum Methods
		/// <summary>
		/// Gets a list of <see cref="SMS_DriverPackage" /> instances for a specific Site and Computer.
		/// </summary>
		/// <returns>List of <see cref="SMS_DriverPackage" /> instances</returns>
		/// <param name="siteCode">The 3 digit site code of where the operation is to be performed. (Leave empty or null if unknown.)</param>
		/// <param name="computerName">ComputerName of where the operation is to be performed. Use "." for current computer.</param>
		/// <param name="filter">The WHERE clause to use in the WQL</param>
		/// <param name="connectTimeout">Connect Timeout in seconds</param>
		/// <remarks>
		/// <para>If the siteCode is empty or null then we will find your site code automatically using <see cref="SiteServerHelper.GetSiteCode(string, bool)">GetSiteCode</see> method</para>
		/// <para>Expand View to see example syntax</para>
		///</remarks>
		/// <example>
		/// The syntax is as follows for Visual Basic Scripting Edition:
		/// <code>
		/// Function GetInstances([string siteCode], [string computerName], [string filter], [int connectTimeout])
		/// </code>
		/// </example>
		public static IList<SMS_DriverPackage> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout=20)
		{
			List<SMS_DriverPackage> collection = new List<SMS_DriverPackage>();

			if (string.IsNullOrEmpty(siteCode))
			{
				siteCode = SiteServerHelper.GetSiteCode(computerName);
			}

			ManagementScope scope = new ManagementScope($"\\\\{computerName}\\root\\sms\\site_{siteCode}");
			scope.Connect();

			string queryString = "select * from SMS_DriverPackage";
			if (!string.IsNullOrEmpty(filter))
			{
				queryString = $"{queryString} where {filter}";
			}

			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);

			searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
			foreach(ManagementObject result in searcher.Get())
			{
				collection.Add(new SMS_DriverPackage(result));
			}
			return collection;
		}
		#endregion
		/// <remarks>
		/// <para>Expand View to see example syntax</para>
		///</remarks>
		/// <example>
		/// The syntax is as follows for Visual Basic Scripting Edition:
		/// <code>
		/// Function RefreshPkgSource()
		/// </code>
		/// <para><b>C# Syntax:</b></para>
		/// <code>
		///using System;
		///using System.Management;
		///
		///namespace WqlProvider
		///{
		///    class MyClass
		///    {
		///        static void Main(string[] args)
		///        {
		///            ManagementBaseObject inParams = null;
		///            ManagementBaseObject outParams = null;
		///            ManagementObject classInstance = new ManagementObject(
		///                "root/cimv2:SMS_DriverPackage");
		///
		///            // Obtain in-parameters for the method
		///            inParams = classInstance.GetMethodParameters("RefreshPkgSource");
		///
		///            // Execute the method and obtain the return values.
		///            outParams = classInstance.InvokeMethod("RefreshPkgSource", inParams, null);
		///
		///            // List outParams
		///            Console.WriteLine("Out parameters:");
		///            Console.WriteLine("ReturnValue: " + outParams["ReturnValue"]);
		///        }
		///    }
		///}
		/// </code>
		/// </example>
		public int? RefreshPkgSource()
		{
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("RefreshPkgSource");
			
			ManagementBaseObject  outParams = ManagementObject.InvokeMethod("RefreshPkgSource", inParams, null);

			return outParams["ReturnValue"] as int?;
		}
		#region Static Extrinsic Methods
		/// <remarks>
		/// <para>Expand View to see example syntax</para>
		///</remarks>
		/// <example>
		/// The syntax is as follows for Visual Basic Scripting Edition:
		/// <code>
		/// Function GetNextID([string siteCode], [string computerName])
		/// </code>
		/// <para><b>C# Syntax:</b></para>
		/// <code>
		///using System;
		///using System.Management;
		///
		///namespace WqlProvider
		///{
		///    class MyClass
		///    {
		///        static void Main(string[] args)
		///        {
		///            ManagementBaseObject inParams = null;
		///            ManagementBaseObject outParams = null;
		///            ManagementObject classInstance = new ManagementObject(
		///                "root/cimv2:SMS_DriverPackage");
		///
		///            // Obtain in-parameters for the method
		///            inParams = classInstance.GetMethodParameters("GetNextID");
		///
		///            // Execute the method and obtain the return values.
		///            outParams = classInstance.InvokeMethod("GetNextID", inParams, null);
		///
		///            // List outParams
		///            Console.WriteLine("Out parameters:");
		///            Console.WriteLine("NextID: " + outParams["NextID"]);
		///            Console.WriteLine("ReturnValue: " + outParams["ReturnValue"]);
		///        }
		///    }
		///}
		/// </code>
		/// </example>
		public static SMS_DriverPackage.SMS_DriverPackage_GetNextIDReturnValue GetNextID(string siteCode = "", string computerName = ".")
		{
			if (string.IsNullOrEmpty(siteCode))
			{
				siteCode = SiteServerHelper.GetSiteCode(computerName);
			}
			ManagementClass mc = new ManagementClass($@"\\{computerName}\root\sms\site_{siteCode}:SMS_DriverPackage");
			ManagementBaseObject inParams = mc.GetMethodParameters("GetNextID");
			
			
			return new SMS_DriverPackage.SMS_DriverPackage_GetNextIDReturnValue(mc.InvokeMethod("GetNextID", inParams, null));
		}
		#endregion
		/// <remarks>
		/// <para>Expand View to see example syntax</para>
		///</remarks>
		/// <example>
		/// The syntax is as follows for Visual Basic Scripting Edition:
		/// <code>
		/// Function SetNextID(byref NextID As UInt32, [string siteCode], [string computerName])
		/// </code>
		/// <para><b>C# Syntax:</b></para>
		/// <code>
		///using System;
		///using System.Management;
		///
		///namespace WqlProvider
		///{
		///    class MyClass
		///    {
		///        static void Main(string[] args)
		///        {
		///            ManagementBaseObject inParams = null;
		///            ManagementBaseObject outParams = null;
		///            ManagementObject classInstance = new ManagementObject(
		///                "root/cimv2:SMS_DriverPackage");
		///
		///            // Obtain in-parameters for the method
		///            inParams = classInstance.GetMethodParameters("SetNextID");
		///
		///            // Add the input parameters.
		///            inParams["NextID"] = <b>System.UInt32</b>;
		///
		///            // Execute the method and obtain the return values.
		///            outParams = classInstance.InvokeMethod("SetNextID", inParams, null);
		///
		///            // List outParams
		///            Console.WriteLine("Out parameters:");
		///            Console.WriteLine("ReturnValue: " + outParams["ReturnValue"]);
		///        }
		///    }
		///}
		///</code>
		/// </example>
		public static int? SetNextID(uint? NextID, string siteCode = "", string computerName = ".")
		{
			if (string.IsNullOrEmpty(siteCode))
			{
				siteCode = SiteServerHelper.GetSiteCode(computerName);
			}
			ManagementClass mc = new ManagementClass($@"\\{computerName}\root\sms\site_{siteCode}:SMS_DriverPackage");
			ManagementBaseObject inParams = mc.GetMethodParameters("SetNextID");
			inParams["NextID"] = NextID;
			
			
			ManagementBaseObject outParams = mc.InvokeMethod("SetNextID", inParams, null);
			
			return outParams["ReturnValue"] as int?;
		}
		/// <remarks>
		/// <para>Expand View to see example syntax</para>
		///</remarks>
		/// <example>
		/// The syntax is as follows for Visual Basic Scripting Edition:
		/// <code>
		/// Function Unlock()
		/// </code>
		/// <para><b>C# Syntax:</b></para>
		/// <code>
		///using System;
		///using System.Management;
		///
		///namespace WqlProvider
		///{
		///    class MyClass
		///    {
		///        static void Main(string[] args)
		///        {
		///            ManagementBaseObject inParams = null;
		///            ManagementBaseObject outParams = null;
		///            ManagementObject classInstance = new ManagementObject(
		///                "root/cimv2:SMS_DriverPackage");
		///
		///            // Obtain in-parameters for the method
		///            inParams = classInstance.GetMethodParameters("Unlock");
		///
		///            // Execute the method and obtain the return values.
		///            outParams = classInstance.InvokeMethod("Unlock", inParams, null);
		///
		///            // List outParams
		///            Console.WriteLine("Out parameters:");
		///            Console.WriteLine("ReturnValue: " + outParams["ReturnValue"]);
		///        }
		///    }
		///}
		/// </code>
		/// </example>
		public int? Unlock()
		{
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Unlock");
			
			ManagementBaseObject  outParams = ManagementObject.InvokeMethod("Unlock", inParams, null);

			return outParams["ReturnValue"] as int?;
		}
		/// <remarks>
		///<para>Expand View to see example syntax</para>
		///</remarks>
		/// <example>
		/// The syntax is as follows for Visual Basic Scripting Edition:
		/// <code>
		/// Function SetSourceSite(ByVal SourceSite As String)
		/// </code>
		/// <para><b>C# Syntax:</b></para>
		/// <code>
		///using System;
		///using System.Management;
		///
		///namespace WqlProvider
		///{
		///    class MyClass
		///    {
		///        static void Main(string[] args)
		///        {
		///            ManagementBaseObject inParams = null;
		///            ManagementBaseObject outParams = null;
		///            ManagementObject classInstance = new ManagementObject(
		///                "root/cimv2:SMS_DriverPackage");
		///
		///            // Obtain in-parameters for the method
		///            inParams = classInstance.GetMethodParameters("SetSourceSite");
		///
		///            // Add the input parameters.
		///            inParams["SourceSite"] = <b>System.String</b>;
		///
		///            // Execute the method and obtain the return values.
		///            outParams = classInstance.InvokeMethod("SetSourceSite", inParams, null);
		///
		///            // List outParams
		///            Console.WriteLine("Out parameters:");
		///            Console.WriteLine("ReturnValue: " + outParams["ReturnValue"]);
		///        }
		///    }
		///}
		///</code>
		/// </example>
		public int? SetSourceSite(string SourceSite)
		{
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetSourceSite");
			inParams["SourceSite"] = SourceSite;
			
			
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetSourceSite", inParams, null);
			
			return outParams["ReturnValue"] as int?;
		}
		/// <remarks>
		/// <para>Expand View to see example syntax</para>
		///</remarks>
		/// <example>
		/// The syntax is as follows for Visual Basic Scripting Edition:
		/// <code>
		/// Function AddDistributionPoints(ByRef NALPath As String[], ByRef SiteCode As String[])
		/// </code>
		/// <para><b>C# Syntax:</b></para>
		/// <code>
		///using System;
		///using System.Management;
		///
		///namespace WqlProvider
		///{
		///    class MyClass
		///    {
		///        static void Main(string[] args)
		///        {
		///            ManagementBaseObject inParams = null;
		///            ManagementBaseObject outParams = null;
		///            ManagementObject classInstance = new ManagementObject(
		///                "root/cimv2:SMS_DriverPackage");
		///
		///            // Obtain in-parameters for the method
		///            inParams = classInstance.GetMethodParameters("AddDistributionPoints");
		///
		///            // Add the input parameters.
		///            inParams["NALPath"] = <b>System.String[]</b>;
		///            inParams["SiteCode"] = <b>System.String[]</b>;
		///
		///            // Execute the method and obtain the return values.
		///            outParams = classInstance.InvokeMethod("AddDistributionPoints", inParams, null);
		///
		///            // List outParams
		///            Console.WriteLine("Out parameters:");
		///            Console.WriteLine("ReturnValue: " + outParams["ReturnValue"]);
		///        }
		///    }
		///}
		///</code>
		/// </example>
		public int? AddDistributionPoints(string[] NALPath, string[] SiteCode)
		{
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AddDistributionPoints");
			inParams["NALPath"] = NALPath;
			inParams["SiteCode"] = SiteCode;
			
			
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("AddDistributionPoints", inParams, null);
			
			return outParams["ReturnValue"] as int?;
		}
		/// <remarks>
		/// <para>Expand View to see example syntax</para>
		///</remarks>
		/// <example>
		/// The syntax is as follows for Visual Basic Scripting Edition:
		/// <code>
		/// Function AddChangeNotification()
		/// </code>
		/// <para><b>C# Syntax:</b></para>
		/// <code>
		///using System;
		///using System.Management;
		///
		///namespace WqlProvider
		///{
		///    class MyClass
		///    {
		///        static void Main(string[] args)
		///        {
		///            ManagementBaseObject inParams = null;
		///            ManagementBaseObject outParams = null;
		///            ManagementObject classInstance = new ManagementObject(
		///                "root/cimv2:SMS_DriverPackage");
		///
		///            // Obtain in-parameters for the method
		///            inParams = classInstance.GetMethodParameters("AddChangeNotification");
		///
		///            // Execute the method and obtain the return values.
		///            outParams = classInstance.InvokeMethod("AddChangeNotification", inParams, null);
		///
		///            // List outParams
		///            Console.WriteLine("Out parameters:");
		///            Console.WriteLine("ReturnValue: " + outParams["ReturnValue"]);
		///        }
		///    }
		///}
		/// </code>
		/// </example>
		public int? AddChangeNotification()
		{
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AddChangeNotification");
			
			ManagementBaseObject  outParams = ManagementObject.InvokeMethod("AddChangeNotification", inParams, null);

			return outParams["ReturnValue"] as int?;
		}
		/// <remarks>
		/// <para>Expand View to see example syntax</para>
		///</remarks>
		/// <example>
		/// The syntax is as follows for Visual Basic Scripting Edition:
		/// <code>
		/// Function AddDriverContent(ByRef bRefreshDPs As Boolean, ByRef ContentIDs As UInt32[], ByRef ContentSourcePath As String[])
		/// </code>
		/// <para><b>C# Syntax:</b></para>
		/// <code>
		///using System;
		///using System.Management;
		///
		///namespace WqlProvider
		///{
		///    class MyClass
		///    {
		///        static void Main(string[] args)
		///        {
		///            ManagementBaseObject inParams = null;
		///            ManagementBaseObject outParams = null;
		///            ManagementObject classInstance = new ManagementObject(
		///                "root/cimv2:SMS_DriverPackage");
		///
		///            // Obtain in-parameters for the method
		///            inParams = classInstance.GetMethodParameters("AddDriverContent");
		///
		///            // Add the input parameters.
		///            inParams["bRefreshDPs"] = <b>System.Boolean</b>;
		///            inParams["ContentIDs"] = <b>System.UInt32[]</b>;
		///            inParams["ContentSourcePath"] = <b>System.String[]</b>;
		///
		///            // Execute the method and obtain the return values.
		///            outParams = classInstance.InvokeMethod("AddDriverContent", inParams, null);
		///
		///            // List outParams
		///            Console.WriteLine("Out parameters:");
		///            Console.WriteLine("ReturnValue: " + outParams["ReturnValue"]);
		///        }
		///    }
		///}
		///</code>
		/// </example>
		public int? AddDriverContent(bool? bRefreshDPs, uint?[] ContentIDs, string[] ContentSourcePath)
		{
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AddDriverContent");
			inParams["bRefreshDPs"] = bRefreshDPs;
			inParams["ContentIDs"] = ContentIDs;
			inParams["ContentSourcePath"] = ContentSourcePath;
			
			
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("AddDriverContent", inParams, null);
			
			return outParams["ReturnValue"] as int?;
		}
		/// <remarks>
		/// <para>Expand View to see example syntax</para>
		///</remarks>
		/// <example>
		/// The syntax is as follows for Visual Basic Scripting Edition:
		/// <code>
		/// Function ValidateNewPackageSource(ByVal PackageSource As String)
		/// </code>
		/// <para><b>C# Syntax:</b></para>
		/// <code>
		///using System;
		///using System.Management;
		///
		///namespace WqlProvider
		///{
		///    class MyClass
		///    {
		///        static void Main(string[] args)
		///        {
		///            ManagementBaseObject inParams = null;
		///            ManagementBaseObject outParams = null;
		///            ManagementObject classInstance = new ManagementObject(
		///                "root/cimv2:SMS_DriverPackage");
		///
		///            // Obtain in-parameters for the method
		///            inParams = classInstance.GetMethodParameters("ValidateNewPackageSource");
		///
		///            // Add the input parameters.
		///            inParams["PackageSource"] = <b>System.String</b>;
		///
		///            // Execute the method and obtain the return values.
		///            outParams = classInstance.InvokeMethod("ValidateNewPackageSource", inParams, null);
		///
		///            // List outParams
		///            Console.WriteLine("Out parameters:");
		///            Console.WriteLine("ReturnValue: " + outParams["ReturnValue"]);
		///        }
		///    }
		///}
		///</code>
		/// </example>
		public int? ValidateNewPackageSource(string PackageSource)
		{
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("ValidateNewPackageSource");
			inParams["PackageSource"] = PackageSource;
			
			
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("ValidateNewPackageSource", inParams, null);
			
			return outParams["ReturnValue"] as int?;
		}
		/// <remarks>
		/// <para>This method has been modified to no longer affect the contents in the original source folder. Use the DeleteContent method to remove content from the original source folder.</para>
		///<para>Expand View to see example syntax</para>
		///</remarks>
		/// <example>
		/// The syntax is as follows for Visual Basic Scripting Edition:
		/// <code>
		/// Function RemoveDriverContent(ByRef bRefreshDPs As Boolean, ByRef ContentIDs As UInt32[])
		/// </code>
		/// <para><b>C# Syntax:</b></para>
		/// <code>
		///using System;
		///using System.Management;
		///
		///namespace WqlProvider
		///{
		///    class MyClass
		///    {
		///        static void Main(string[] args)
		///        {
		///            ManagementBaseObject inParams = null;
		///            ManagementBaseObject outParams = null;
		///            ManagementObject classInstance = new ManagementObject(
		///                "root/cimv2:SMS_DriverPackage");
		///
		///            // Obtain in-parameters for the method
		///            inParams = classInstance.GetMethodParameters("RemoveDriverContent");
		///
		///            // Add the input parameters.
		///            inParams["bRefreshDPs"] = <b>System.Boolean</b>;
		///            inParams["ContentIDs"] = <b>System.UInt32[]</b>;
		///
		///            // Execute the method and obtain the return values.
		///            outParams = classInstance.InvokeMethod("RemoveDriverContent", inParams, null);
		///
		///            // List outParams
		///            Console.WriteLine("Out parameters:");
		///            Console.WriteLine("ReturnValue: " + outParams["ReturnValue"]);
		///        }
		///    }
		///}
		///</code>
		/// </example>
		public int? RemoveDriverContent(bool? bRefreshDPs, uint?[] ContentIDs)
		{
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("RemoveDriverContent");
			inParams["bRefreshDPs"] = bRefreshDPs;
			inParams["ContentIDs"] = ContentIDs;
			
			
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("RemoveDriverContent", inParams, null);
			
			return outParams["ReturnValue"] as int?;
		}
		/// <remarks>
		/// <para>Expand View to see example syntax</para>
		///</remarks>
		/// <example>
		/// The syntax is as follows for Visual Basic Scripting Edition:
		/// <code>
		/// Function RebuildPackage(ByVal ContentSourcePath As String)
		/// </code>
		/// <para><b>C# Syntax:</b></para>
		/// <code>
		///using System;
		///using System.Management;
		///
		///namespace WqlProvider
		///{
		///    class MyClass
		///    {
		///        static void Main(string[] args)
		///        {
		///            ManagementBaseObject inParams = null;
		///            ManagementBaseObject outParams = null;
		///            ManagementObject classInstance = new ManagementObject(
		///                "root/cimv2:SMS_DriverPackage");
		///
		///            // Obtain in-parameters for the method
		///            inParams = classInstance.GetMethodParameters("RebuildPackage");
		///
		///            // Add the input parameters.
		///            inParams["ContentSourcePath"] = <b>System.String</b>;
		///
		///            // Execute the method and obtain the return values.
		///            outParams = classInstance.InvokeMethod("RebuildPackage", inParams, null);
		///
		///            // List outParams
		///            Console.WriteLine("Out parameters:");
		///            Console.WriteLine("ReturnValue: " + outParams["ReturnValue"]);
		///        }
		///    }
		///}
		///</code>
		/// </example>
		public int? RebuildPackage(string ContentSourcePath)
		{
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("RebuildPackage");
			inParams["ContentSourcePath"] = ContentSourcePath;
			
			
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("RebuildPackage", inParams, null);
			
			return outParams["ReturnValue"] as int?;
		}
		#region Static Extrinsic Methods
		/// <remarks>
		/// <para>Expand View to see example syntax</para>
		///</remarks>
		/// <example>
		/// The syntax is as follows for Visual Basic Scripting Edition:
		/// <code>
		/// Function CheckSourceFolder(ByVal SourceFolder As String, Byref Result As Long, [string siteCode], [string computerName])
		/// </code>
		/// <para><b>C# Syntax:</b></para>
		/// <code>
		///using System;
		///using System.Management;
		///
		///namespace WqlProvider
		///{
		///    class MyClass
		///    {
		///        static void Main(string[] args)
		///        {
		///            ManagementBaseObject inParams = null;
		///            ManagementBaseObject outParams = null;
		///            ManagementObject classInstance = new ManagementObject(
		///                "root/cimv2:SMS_DriverPackage");
		///
		///            // Obtain in-parameters for the method
		///            inParams = classInstance.GetMethodParameters("CheckSourceFolder");
		///
		///            // Add the input parameters.
		///            inParams["SourceFolder"] = <b>System.String</b>;
		///
		///            // Execute the method and obtain the return values.
		///            outParams = classInstance.InvokeMethod("CheckSourceFolder", inParams, null);
		///
		///            // List outParams
		///            Console.WriteLine("Out parameters:");
		///            Console.WriteLine("Result: " + outParams["Result"]);
		///            Console.WriteLine("ReturnValue: " + outParams["ReturnValue"]);
		///        }
		///    }
		///}
		///</code>
		/// </example>
		public static SMS_DriverPackage.SMS_DriverPackage_CheckSourceFolderReturnValue CheckSourceFolder(string SourceFolder, string siteCode = "", string computerName = ".")
		{
			if (string.IsNullOrEmpty(siteCode))
			{
				siteCode = SiteServerHelper.GetSiteCode(computerName);
			}
			ManagementClass mc = new ManagementClass($@"\\{computerName}\root\sms\site_{siteCode}:SMS_DriverPackage");
			ManagementBaseObject inParams = mc.GetMethodParameters("CheckSourceFolder");
			inParams["SourceFolder"] = SourceFolder;
			
			
			return new SMS_DriverPackage.SMS_DriverPackage_CheckSourceFolderReturnValue(mc.InvokeMethod("CheckSourceFolder", inParams, null));
		}
		#endregion
		public ManagementObject ManagementObject { get; set; }

		#region Define Properties
		public System.UInt32? ActionInProgress
		{
			get => ManagementObject["ActionInProgress"] as System.UInt32?;
			set => ManagementObject["ActionInProgress"] = value;
		}
		public System.String AlternateContentProviders
		{
			get => ManagementObject["AlternateContentProviders"] as System.String;
			set => ManagementObject["AlternateContentProviders"] = value;
		}
		public System.String Description
		{
			get => ManagementObject["Description"] as System.String;
			set => ManagementObject["Description"] = value;
		}
		public System.Byte?[] ExtendedData
		{
			get => SiteServerHelper.ToNullableBytes(ManagementObject["ExtendedData"]);
			set => ManagementObject["ExtendedData"] = value;
		}
		public System.UInt32? ExtendedDataSize
		{
			get => ManagementObject["ExtendedDataSize"] as System.UInt32?;
			set => ManagementObject["ExtendedDataSize"] = value;
		}
		public System.UInt32? ForcedDisconnectDelay
		{
			get => ManagementObject["ForcedDisconnectDelay"] as System.UInt32?;
			set => ManagementObject["ForcedDisconnectDelay"] = value;
		}
		public System.Boolean? ForcedDisconnectEnabled
		{
			get => ManagementObject["ForcedDisconnectEnabled"] as System.Boolean?;
			set => ManagementObject["ForcedDisconnectEnabled"] = value;
		}
		public System.UInt32? ForcedDisconnectNumRetries
		{
			get => ManagementObject["ForcedDisconnectNumRetries"] as System.UInt32?;
			set => ManagementObject["ForcedDisconnectNumRetries"] = value;
		}
		public System.Byte?[] Icon
		{
			get => SiteServerHelper.ToNullableBytes(ManagementObject["Icon"]);
			set => ManagementObject["Icon"] = value;
		}
		public System.UInt32? IconSize
		{
			get => ManagementObject["IconSize"] as System.UInt32?;
			set => ManagementObject["IconSize"] = value;
		}
		public System.Boolean? IgnoreAddressSchedule
		{
			get => ManagementObject["IgnoreAddressSchedule"] as System.Boolean?;
			set => ManagementObject["IgnoreAddressSchedule"] = value;
		}
		public System.Byte?[] ISVData
		{
			get => SiteServerHelper.ToNullableBytes(ManagementObject["ISVData"]);
			set => ManagementObject["ISVData"] = value;
		}
		public System.UInt32? ISVDataSize
		{
			get => ManagementObject["ISVDataSize"] as System.UInt32?;
			set => ManagementObject["ISVDataSize"] = value;
		}
		public System.Boolean? IsVersionCompatible
		{
			get => ManagementObject["IsVersionCompatible"] as System.Boolean?;
			set => ManagementObject["IsVersionCompatible"] = value;
		}
		public System.String Language
		{
			get => ManagementObject["Language"] as System.String;
			set => ManagementObject["Language"] = value;
		}
		public DateTime? LastRefreshTime
		{
			get
			{
				if (ManagementObject["LastRefreshTime"] != null)
				{
					return ManagementDateTimeConverter.ToDateTime(ManagementObject["LastRefreshTime"] as System.String);
				}
				return null;
			}
			set => ManagementObject["LastRefreshTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
		}
		public System.String[] LocalizedCategoryInstanceNames
		{
			get => ManagementObject["LocalizedCategoryInstanceNames"] as System.String[];
			set => ManagementObject["LocalizedCategoryInstanceNames"] = value;
		}
		public System.String Manufacturer
		{
			get => ManagementObject["Manufacturer"] as System.String;
			set => ManagementObject["Manufacturer"] = value;
		}
		public System.String MIFFilename
		{
			get => ManagementObject["MIFFilename"] as System.String;
			set => ManagementObject["MIFFilename"] = value;
		}
		public System.String MIFName
		{
			get => ManagementObject["MIFName"] as System.String;
			set => ManagementObject["MIFName"] = value;
		}
		public System.String MIFPublisher
		{
			get => ManagementObject["MIFPublisher"] as System.String;
			set => ManagementObject["MIFPublisher"] = value;
		}
		public System.String MIFVersion
		{
			get => ManagementObject["MIFVersion"] as System.String;
			set => ManagementObject["MIFVersion"] = value;
		}
		public System.String Name
		{
			get => ManagementObject["Name"] as System.String;
			set => ManagementObject["Name"] = value;
		}
		public System.UInt32? NumOfPrograms
		{
			get => ManagementObject["NumOfPrograms"] as System.UInt32?;
			set => ManagementObject["NumOfPrograms"] = value;
		}
		public System.String PackageID
		{
			get => ManagementObject["PackageID"] as System.String;
			set => ManagementObject["PackageID"] = value;
		}
		public System.UInt32? PackageSize
		{
			get => ManagementObject["PackageSize"] as System.UInt32?;
			set => ManagementObject["PackageSize"] = value;
		}
		public System.UInt32? PackageType
		{
			get => ManagementObject["PackageType"] as System.UInt32?;
			set => ManagementObject["PackageType"] = value;
		}
		public System.UInt32? PkgFlags
		{
			get => ManagementObject["PkgFlags"] as System.UInt32?;
			set => ManagementObject["PkgFlags"] = value;
		}
		public System.UInt32? PkgSourceFlag
		{
			get => ManagementObject["PkgSourceFlag"] as System.UInt32?;
			set => ManagementObject["PkgSourceFlag"] = value;
		}
		public System.String PkgSourcePath
		{
			get => ManagementObject["PkgSourcePath"] as System.String;
			set => ManagementObject["PkgSourcePath"] = value;
		}
		public System.String PreferredAddressType
		{
			get => ManagementObject["PreferredAddressType"] as System.String;
			set => ManagementObject["PreferredAddressType"] = value;
		}
		public System.UInt32? Priority
		{
			get => ManagementObject["Priority"] as System.UInt32?;
			set => ManagementObject["Priority"] = value;
		}
		public System.Boolean? RefreshPkgSourceFlag
		{
			get => ManagementObject["RefreshPkgSourceFlag"] as System.Boolean?;
			set => ManagementObject["RefreshPkgSourceFlag"] = value;
		}
		public System.Object[] RefreshSchedule
		{
			get => ManagementObject["RefreshSchedule"] as System.Object[];
			set => ManagementObject["RefreshSchedule"] = value;
		}
		public System.String[] SecuredScopeNames
		{
			get => ManagementObject["SecuredScopeNames"] as System.String[];
			set => ManagementObject["SecuredScopeNames"] = value;
		}
		public System.String SedoObjectVersion
		{
			get => ManagementObject["SedoObjectVersion"] as System.String;
			set => ManagementObject["SedoObjectVersion"] = value;
		}
		public System.String ShareName
		{
			get => ManagementObject["ShareName"] as System.String;
			set => ManagementObject["ShareName"] = value;
		}
		public System.UInt32? ShareType
		{
			get => ManagementObject["ShareType"] as System.UInt32?;
			set => ManagementObject["ShareType"] = value;
		}
		public DateTime? SourceDate
		{
			get
			{
				if (ManagementObject["SourceDate"] != null)
				{
					return ManagementDateTimeConverter.ToDateTime(ManagementObject["SourceDate"] as System.String);
				}
				return null;
			}
			set => ManagementObject["SourceDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
		}
		public System.String SourceSite
		{
			get => ManagementObject["SourceSite"] as System.String;
			set => ManagementObject["SourceSite"] = value;
		}
		public System.UInt32? SourceVersion
		{
			get => ManagementObject["SourceVersion"] as System.UInt32?;
			set => ManagementObject["SourceVersion"] = value;
		}
		public System.String StoredPkgPath
		{
			get => ManagementObject["StoredPkgPath"] as System.String;
			set => ManagementObject["StoredPkgPath"] = value;
		}
		public System.UInt32? StoredPkgVersion
		{
			get => ManagementObject["StoredPkgVersion"] as System.UInt32?;
			set => ManagementObject["StoredPkgVersion"] = value;
		}
		public System.String Version
		{
			get => ManagementObject["Version"] as System.String;
			set => ManagementObject["Version"] = value;
		}
		#endregion

		public class SMS_DriverPackage_GetNextIDReturnValue
		{
			public ManagementBaseObject ManagementBaseObject { get; set; }
			#region Define Properties
			public System.UInt32? NextID
			{
				get => ManagementBaseObject["NextID"] as System.UInt32?;
				set => ManagementBaseObject["NextID"] = value;
			}
			public System.Int32? ReturnValue
			{
				get => ManagementBaseObject["ReturnValue"] as System.Int32?;
				set => ManagementBaseObject["ReturnValue"] = value;
			}
			#endregion
			public SMS_DriverPackage_GetNextIDReturnValue(System.Management.ManagementBaseObject obj) 
			{
				ManagementBaseObject = obj;
			}
		}
		
		public class SMS_DriverPackage_CheckSourceFolderReturnValue
		{
			public ManagementBaseObject ManagementBaseObject { get; set; }
			#region Define Properties
			public System.Int32? Result
			{
				get => ManagementBaseObject["Result"] as System.Int32?;
				set => ManagementBaseObject["Result"] = value;
			}
			public System.Int32? ReturnValue
			{
				get => ManagementBaseObject["ReturnValue"] as System.Int32?;
				set => ManagementBaseObject["ReturnValue"] = value;
			}
			#endregion
			public SMS_DriverPackage_CheckSourceFolderReturnValue(System.Management.ManagementBaseObject obj) 
			{
				ManagementBaseObject = obj;
			}
		}
	}
}
