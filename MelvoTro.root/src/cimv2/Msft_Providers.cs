/*
 * Wraps one WMI Msft_Providers object so that its values can be read and written through typed C#
 * properties and its methods can be called by name. GetInstances connects to the root\cimv2
 * namespace of a given computer, runs a WQL select over the class, and wraps each returned object.
 * The instance methods Suspend, Resume and UnLoad then act on the specific object held in the
 * ManagementObject property. Load is static and goes through the class definition, so it needs no
 * instance. Every getter reads the current in-memory value of the wrapped object, and every setter
 * changes only that local copy, because nothing in this class calls Put.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// WMI Class Msft_Providers
    /// </summary>
    public class Msft_Providers
    {
        /// <summary>
        /// Every property and instance method in this class dereferences this object. It is public
        /// and settable, so assigning a new object points the wrapper at a different provider, and
        /// a null value makes each member throw a NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// ManagementObject.HostingGroup
        /// </summary>
        public string HostingGroup
        {
            // Reads the value by property name through the indexer. The as cast yields null both
            // when WMI reports no value and when the stored value is not a string, so a null
            // result does not tell those two cases apart.
            get { return ManagementObject["HostingGroup"] as string; }
            // The assignment changes only the in-memory object. The provider sees the new value
            // only if a caller later commits the object with Put.
            set { ManagementObject["HostingGroup"] = value; }
        }

        /// <summary>
        /// ManagementObject.HostingSpecification
        /// </summary>
        public uint? HostingSpecification
        {
            // An as cast to uint? unboxes only a value that was boxed exactly as uint. A value
            // stored as any other integer type therefore comes back as null and is not converted.
            get { return ManagementObject["HostingSpecification"] as uint?; }
            // A null value clears the property on the local copy, and a non-null value is stored
            // boxed as uint.
            set { ManagementObject["HostingSpecification"] = value; }
        }

        /// <summary>
        /// ManagementObject.HostProcessIdentifier
        /// </summary>
        public uint? HostProcessIdentifier
        {
            get { return ManagementObject["HostProcessIdentifier"] as uint?; }
            set { ManagementObject["HostProcessIdentifier"] = value; }
        }

        /// <summary>
        /// ManagementObject.Locale
        /// </summary>
        public string Locale
        {
            get { return ManagementObject["Locale"] as string; }
            set { ManagementObject["Locale"] = value; }
        }

        /// <summary>
        /// ManagementObject.Namespace
        /// </summary>
        public string Namespace
        {
            get { return ManagementObject["Namespace"] as string; }
            set { ManagementObject["Namespace"] = value; }
        }

        /// <summary>
        /// ManagementObject.provider
        /// </summary>
        public string provider
        {
            get { return ManagementObject["provider"] as string; }
            set { ManagementObject["provider"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_AccessCheck
        /// </summary>
        public ulong? ProviderOperation_AccessCheck
        {
            // Every ProviderOperation property follows this pattern: it reads the value of the
            // same name as ulong?, so a value boxed as any other type, including a signed long,
            // reads as null.
            get { return ManagementObject["ProviderOperation_AccessCheck"] as ulong?; }
            // A null clears the value on the local copy. Otherwise the number is boxed as ulong,
            // and it stays local until the object is committed.
            set { ManagementObject["ProviderOperation_AccessCheck"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_CancelQuery
        /// </summary>
        public ulong? ProviderOperation_CancelQuery
        {
            get { return ManagementObject["ProviderOperation_CancelQuery"] as ulong?; }
            set { ManagementObject["ProviderOperation_CancelQuery"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_CreateClassEnumAsync
        /// </summary>
        public ulong? ProviderOperation_CreateClassEnumAsync
        {
            get { return ManagementObject["ProviderOperation_CreateClassEnumAsync"] as ulong?; }
            set { ManagementObject["ProviderOperation_CreateClassEnumAsync"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_CreateInstanceEnumAsync
        /// </summary>
        public ulong? ProviderOperation_CreateInstanceEnumAsync
        {
            get { return ManagementObject["ProviderOperation_CreateInstanceEnumAsync"] as ulong?; }
            set { ManagementObject["ProviderOperation_CreateInstanceEnumAsync"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_CreateRefreshableEnum
        /// </summary>
        public ulong? ProviderOperation_CreateRefreshableEnum
        {
            get { return ManagementObject["ProviderOperation_CreateRefreshableEnum"] as ulong?; }
            set { ManagementObject["ProviderOperation_CreateRefreshableEnum"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_CreateRefreshableObject
        /// </summary>
        public ulong? ProviderOperation_CreateRefreshableObject
        {
            get { return ManagementObject["ProviderOperation_CreateRefreshableObject"] as ulong?; }
            set { ManagementObject["ProviderOperation_CreateRefreshableObject"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_CreateRefresher
        /// </summary>
        public ulong? ProviderOperation_CreateRefresher
        {
            get { return ManagementObject["ProviderOperation_CreateRefresher"] as ulong?; }
            set { ManagementObject["ProviderOperation_CreateRefresher"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_DeleteClassAsync
        /// </summary>
        public ulong? ProviderOperation_DeleteClassAsync
        {
            get { return ManagementObject["ProviderOperation_DeleteClassAsync"] as ulong?; }
            set { ManagementObject["ProviderOperation_DeleteClassAsync"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_DeleteInstanceAsync
        /// </summary>
        public ulong? ProviderOperation_DeleteInstanceAsync
        {
            get { return ManagementObject["ProviderOperation_DeleteInstanceAsync"] as ulong?; }
            set { ManagementObject["ProviderOperation_DeleteInstanceAsync"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_ExecMethodAsync
        /// </summary>
        public ulong? ProviderOperation_ExecMethodAsync
        {
            get { return ManagementObject["ProviderOperation_ExecMethodAsync"] as ulong?; }
            set { ManagementObject["ProviderOperation_ExecMethodAsync"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_ExecQueryAsync
        /// </summary>
        public ulong? ProviderOperation_ExecQueryAsync
        {
            get { return ManagementObject["ProviderOperation_ExecQueryAsync"] as ulong?; }
            set { ManagementObject["ProviderOperation_ExecQueryAsync"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_FindConsumer
        /// </summary>
        public ulong? ProviderOperation_FindConsumer
        {
            get { return ManagementObject["ProviderOperation_FindConsumer"] as ulong?; }
            set { ManagementObject["ProviderOperation_FindConsumer"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_GetObjectAsync
        /// </summary>
        public ulong? ProviderOperation_GetObjectAsync
        {
            get { return ManagementObject["ProviderOperation_GetObjectAsync"] as ulong?; }
            set { ManagementObject["ProviderOperation_GetObjectAsync"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_GetObjects
        /// </summary>
        public ulong? ProviderOperation_GetObjects
        {
            get { return ManagementObject["ProviderOperation_GetObjects"] as ulong?; }
            set { ManagementObject["ProviderOperation_GetObjects"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_GetProperty
        /// </summary>
        public ulong? ProviderOperation_GetProperty
        {
            get { return ManagementObject["ProviderOperation_GetProperty"] as ulong?; }
            set { ManagementObject["ProviderOperation_GetProperty"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_NewQuery
        /// </summary>
        public ulong? ProviderOperation_NewQuery
        {
            get { return ManagementObject["ProviderOperation_NewQuery"] as ulong?; }
            set { ManagementObject["ProviderOperation_NewQuery"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_ProvideEvents
        /// </summary>
        public ulong? ProviderOperation_ProvideEvents
        {
            get { return ManagementObject["ProviderOperation_ProvideEvents"] as ulong?; }
            set { ManagementObject["ProviderOperation_ProvideEvents"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_PutClassAsync
        /// </summary>
        public ulong? ProviderOperation_PutClassAsync
        {
            get { return ManagementObject["ProviderOperation_PutClassAsync"] as ulong?; }
            set { ManagementObject["ProviderOperation_PutClassAsync"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_PutInstanceAsync
        /// </summary>
        public ulong? ProviderOperation_PutInstanceAsync
        {
            get { return ManagementObject["ProviderOperation_PutInstanceAsync"] as ulong?; }
            set { ManagementObject["ProviderOperation_PutInstanceAsync"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_PutProperty
        /// </summary>
        public ulong? ProviderOperation_PutProperty
        {
            get { return ManagementObject["ProviderOperation_PutProperty"] as ulong?; }
            set { ManagementObject["ProviderOperation_PutProperty"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_QueryInstances
        /// </summary>
        public ulong? ProviderOperation_QueryInstances
        {
            get { return ManagementObject["ProviderOperation_QueryInstances"] as ulong?; }
            set { ManagementObject["ProviderOperation_QueryInstances"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_SetRegistrationObject
        /// </summary>
        public ulong? ProviderOperation_SetRegistrationObject
        {
            get { return ManagementObject["ProviderOperation_SetRegistrationObject"] as ulong?; }
            set { ManagementObject["ProviderOperation_SetRegistrationObject"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_StopRefreshing
        /// </summary>
        public ulong? ProviderOperation_StopRefreshing
        {
            get { return ManagementObject["ProviderOperation_StopRefreshing"] as ulong?; }
            set { ManagementObject["ProviderOperation_StopRefreshing"] = value; }
        }

        /// <summary>
        /// ManagementObject.ProviderOperation_ValidateSubscription
        /// </summary>
        public ulong? ProviderOperation_ValidateSubscription
        {
            get { return ManagementObject["ProviderOperation_ValidateSubscription"] as ulong?; }
            set { ManagementObject["ProviderOperation_ValidateSubscription"] = value; }
        }

        /// <summary>
        /// ManagementObject.TransactionIdentifier
        /// </summary>
        public string TransactionIdentifier
        {
            // TransactionIdentifier and User are also parameters of Load. Setting them here
            // changes only this instance's local copy and has no effect on a Load call, which
            // takes its own arguments.
            get { return ManagementObject["TransactionIdentifier"] as string; }
            set { ManagementObject["TransactionIdentifier"] = value; }
        }

        /// <summary>
        /// ManagementObject.User
        /// </summary>
        public string User
        {
            get { return ManagementObject["User"] as string; }
            set { ManagementObject["User"] = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Msft_Providers"/> class.
        /// </summary>
        /// <param name="obj">The wmi object.</param>
        public Msft_Providers(ManagementObject obj)
        {
            // Stores the object without any check. A null argument is accepted here and only fails
            // later, when a member is used.
            ManagementObject = obj;
        }

        /// <summary>
        /// Gets wmi class instances.
        /// </summary>
        /// <param name="computerName">ComputerName to connect</param>
        /// <param name="filter">The filter.</param>
        /// <param name="connectTimeout">Connection timeout.</param>
        /// <returns>Class instances</returns>
        public static IList<Msft_Providers> GetInstances(string computerName = "." ,string filter = "" ,  int connectTimeout = 20)
        {
            // Results are collected here and returned even when the query matches nothing, so an
            // empty list, not null, means there are no instances.
            var entities = new List<Msft_Providers>();
            // Builds the path \\computerName\root\cimv2. The default "." targets the local
            // machine, and a name such as SRV01 gives \\SRV01\root\cimv2.
            var thisScope = new ManagementScope( @"\\" + computerName + @"\root\cimv2");
            // Connect runs before the searcher is created, so an unreachable host or denied access
            // raises an exception here, before any query is sent. The timeout set below does not
            // apply to this step.
            thisScope.Connect();
            // The filter is appended verbatim after " where ", so it must be a valid WQL
            // condition. For example, filter "HostProcessIdentifier = 100" gives "select * from
            // Msft_Providers where HostProcessIdentifier = 100", while a null or empty filter
            // leaves the query unfiltered.
            var path = new ObjectQuery("select * from Msft_Providers" + ((!string.IsNullOrEmpty(filter))? " where "+filter:""));
            var searcher = new ManagementObjectSearcher(thisScope, path);
            // TimeSpan takes hours, minutes and seconds, so connectTimeout counts minutes: the
            // default 20 gives a 20-minute limit on the search, not 20 seconds.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get runs the query, and the loop below pulls the resulting objects out of the
            // collection one by one.
            var queryCollection = searcher.Get();
            foreach (var o in queryCollection)
            {
                // The collection yields ManagementBaseObject, so the cast is needed to reach the
                // ManagementObject type that the wrapper holds.
                var wmi = (ManagementObject) o;
                entities.Add(new Msft_Providers(wmi));
            }
            return entities;
        }

        /// <summary>
        /// Method Suspend
        /// </summary>
        public uint? Suspend()
        {
            // The parameters are fetched from this instance rather than from the class, so the
            // call that follows is bound to this particular provider object.
            var inParams = ManagementObject.GetMethodParameters("Suspend");

            // InvokeMethod runs synchronously with null options and returns the output parameters.
            // Errors at the WMI level surface as exceptions, while the method's own outcome comes
            // back in ReturnValue.
            var outParams = ManagementObject.InvokeMethod("Suspend", inParams, null);
            // ReturnValue carries the method's status code. The as cast gives null if the value is
            // missing or not a boxed uint, so null means that no code came back, not that the call
            // succeeded.
            return outParams["ReturnValue"] as uint?;
        }

        /// <summary>
        /// Method Resume
        /// </summary>
        public uint? Resume()
        {
            // Follows the same sequence as Suspend on the same bound instance. This code does not
            // check the provider's state first, so a Resume without an earlier Suspend is left for
            // WMI to answer.
            var inParams = ManagementObject.GetMethodParameters("Resume");

            var outParams = ManagementObject.InvokeMethod("Resume", inParams, null);
            return outParams["ReturnValue"] as uint?;
        }

        /// <summary>
        /// Method UnLoad
        /// </summary>
        public uint? UnLoad()
        {
            // Uses the same instance-bound pattern. Nothing in this method refreshes the wrapped
            // object, so after the call its property values may no longer match the provider.
            var inParams = ManagementObject.GetMethodParameters("UnLoad");

            var outParams = ManagementObject.InvokeMethod("UnLoad", inParams, null);
            return outParams["ReturnValue"] as uint?;
        }

        /// <summary>
        /// Method Load
        /// </summary>
        public static uint? Load(string Locale, string Namespace, string provider, string TransactionIdentifier, string User, string computerName = ".")
        {
            // Binds to the class path \\computerName\root\cimv2:Msft_Providers rather than to an
            // instance, so Load can be called without first obtaining an object through
            // GetInstances.
            var mgmtClass = new ManagementClass(@"\\" + computerName + @"\root\cimv2:Msft_Providers");

            // The input-parameter object comes from the class's definition of Load, and the five
            // named values are filled into it below.
            var inParams = mgmtClass.GetMethodParameters("Load");

            // The arguments are copied in exactly as given, including nulls. Nothing is validated
            // here, so any rejection of an argument comes from WMI when the method runs.
            inParams["Locale"] = Locale;
            inParams["Namespace"] = Namespace;
            inParams["provider"] = provider;
            inParams["TransactionIdentifier"] = TransactionIdentifier;
            inParams["User"] = User;

            // The method is invoked on the class object, synchronously and with null options. Its
            // ReturnValue is returned as uint?, which is null when the value is missing or of
            // another type.
            var outParams = mgmtClass.InvokeMethod("Load", inParams, null);
            return outParams["ReturnValue"] as uint?;
        }
    }
}
