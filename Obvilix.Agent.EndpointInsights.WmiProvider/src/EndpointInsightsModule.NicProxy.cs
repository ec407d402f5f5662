/*
 * Gathers network adapter wake settings and the current user's proxy settings through WMI,
 * appending records to lists the caller passes in and returning error strings instead of throwing.
 * The adapter method runs three WMI queries up front: enabled physical adapters, wake-enable rows
 * and magic-packet-only rows. It then walks each adapter and links wake rows to it by comparing
 * against its PNP device ID. The proxy method lists the values under the Internet Settings
 * registry key through StdRegProv and reads five known names into one record. Failures are caught
 * step by step, logged with the method name and a level, and added to the returned list while work
 * continues.
 */
using Obvilix.Agent.EndpointInsights.WmiUtilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Reflection;

namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
	public partial class EndpointInsightsModule
	{
        private static int giNumDS;

        /// <summary>
        /// Binds the cfgmgr32 export that writes into the ref flag whether a dock station is
        /// present.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("cfgmgr32", EntryPoint = "CM_Is_Dock_Station_Present")]
        private static extern void CM_Is_Dock_Station_Present ( ref bool pbPresent );

        /// <summary>
        /// Binds the advapi32 export that fills the given tHW_Profile_Info struct with the current
        /// hardware profile and returns whether the call succeeded.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("advapi32", EntryPoint = "GetCurrentHwProfile")]
        private static extern bool GetCurrentHwProfile ( ref tHW_Profile_Info lphwProfileInfo );

        /// <summary>
        /// Binds the user32 export that returns the system metric selected by smIndex.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetSystemMetrics")]
        private static extern int GetSystemMetrics ( int smIndex );

		/// <summary>
		/// Network Adapter Details
		/// </summary>
		/// <param name="NICList"> List of network adapters on the system </param>
		/// <returns> List of errors encountered </returns>
		public static List<string> EI_NICDetails ( ref List<NetworkInterfaceCard_T> NICList )
		{
			// Collects one string per caught exception, each prefixed with the method name. The
			// caller gets this list back, and it is empty when nothing failed.
			var errorMessages = new List<string>( );

			// These start as null so that a failed query leaves them null. The later foreach then
			// throws NullReferenceException, its handler records the failure, and the
			// null-conditional Dispose calls at the end skip them.
			ManagementObjectCollection NetAdapterWmiResults = null;
			ManagementObjectCollection WakeEnableWmiResults = null;
			ManagementObjectCollection MagicPacketOnlyWmiResults = null;

			Logger.AddLine( "....Enumerating Network Adapters" );
			try
			{
				// Only adapters that WMI reports as both physical and currently net-enabled are
				// returned, so virtual or disconnected adapters never reach NICList.
				var query = new ObjectQuery( "select * from Win32_NetworkAdapter where PhysicalAdapter = True and NetEnabled = True" );
				ManagementScope scope = new ManagementScope( WmiGlobals.cimv2Scope );
				using ( var searcher = new ManagementObjectSearcher( scope, query ) ) NetAdapterWmiResults = searcher.Get( );
			}
			catch ( NullReferenceException nullEx )
			{
				Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
				errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
			}
			catch ( Exception ex )
			{
				Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 3 );
				errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
			}

			Logger.AddLine( "....Enumerating Wake Enable Devices" );
			try
			{
				// All wake-enable rows are fetched once, from a different scope than the adapter
				// query, and the per-adapter loop below scans them.
				var query = new ObjectQuery( "select * from MSPower_DeviceWakeEnable" );
				ManagementScope scope = new ManagementScope( WmiGlobals.wmiScope );
				using ( var searcher = new ManagementObjectSearcher( scope, query ) ) WakeEnableWmiResults = searcher.Get( );
			}
			catch ( NullReferenceException nullEx )
			{
				Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
				errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
			}
			catch ( Exception ex )
			{
				Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 3 );
				errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
			}

			Logger.AddLine( "....Enumerating Wake On Magic Packet Only Devices" );
			try
			{
				// Only these three columns are selected, and they are the only ones read later.
				// Asking for another property on these rows would need it added here.
				var query = new ObjectQuery( "select InstanceName, Active, EnableWakeOnMagicPacketOnly from MSNdis_DeviceWakeOnMagicPacketOnly" );
				ManagementScope scope = new ManagementScope( WmiGlobals.wmiScope );
				using ( var searcher = new ManagementObjectSearcher( scope, query ) ) MagicPacketOnlyWmiResults = searcher.Get( );
			}
			catch ( NullReferenceException nullEx )
			{
				Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
				errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
			}
			catch ( Exception ex )
			{
				Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 3 );
				errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
			}

			Logger.AddLine( "....Iterating Over Network Adapters" );
			try
			{
				// Each adapter object is disposed by the using at the end of its own iteration.
				foreach ( ManagementObject queryObj in NetAdapterWmiResults )
				using ( queryObj )
				{
					var tempNIC = new NetworkInterfaceCard_T( );
					// A missing Name or MACAddress makes ToString throw on null, and the continue
					// then skips the adapter entirely, so it is not added to NICList.
					try
					{
						tempNIC.Name = queryObj["Name"].ToString( );
						tempNIC.MACAddress = queryObj["MACAddress"].ToString( );
					}
					catch ( NullReferenceException nullEx )
					{
						Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
						errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
						continue;
					}
					catch ( Exception ex )
					{
						Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 3 );
						errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
						continue;
					}

					Logger.AddLine( $"....Network Interface Card: {tempNIC.Name} [{tempNIC.MACAddress}]" );

					var strPnPDeviceID = string.Empty;
					try
					{
						// Upper-cased because the instance names below are upper-cased before
						// comparing. If this read fails, the ID stays empty and no wake device
						// is matched to this adapter.
						strPnPDeviceID = queryObj["PNPDeviceID"].ToString( ).ToUpper( );
					}
					catch ( NullReferenceException nullEx )
					{
						Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
						errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
					}
					catch ( Exception ex )
					{
						Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 3 );
						errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
					}

					Logger.AddLine( "........Finding PowerWakeEnable Devices" );
					try
					{
						// If the wake-enable query failed, this collection is null. The foreach
						// then throws, the handler below records it, and the adapter is still
						// added without wake fields.
						foreach ( ManagementObject wakeEnableObj in WakeEnableWmiResults )
						using ( wakeEnableObj )
						{
							var strWakeEnableDevice = string.Empty;
							try
							{
								var strWakeEnableDeviceDesc = wakeEnableObj["InstanceName"].ToString( );
								Logger.AddLine( $"............Found Device: {strWakeEnableDeviceDesc}" );

								// The instance name is cut to the PNP ID's length and upper-cased,
								// so equality below is a case-insensitive prefix match. Example:
								// ID "PCI\VEN_X\1" (11 chars) and instance "PCI\ven_x\1_0" give
								// "PCI\VEN_X\1", which matches. An instance name shorter than the
								// ID is kept whole and cannot match.
								strWakeEnableDevice = strWakeEnableDeviceDesc.Substring( 0, Math.Min( strWakeEnableDeviceDesc.Length, strPnPDeviceID.Length ) ).ToUpper( );
							}
							catch ( NullReferenceException nullEx )
							{
								Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
								errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
								continue;
							}
							catch ( Exception ex )
							{
								Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 3 );
								errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
								continue;
							}

							// With an empty PNP ID the truncation above yields an empty string, so
							// the length check keeps every row from matching. There is no break,
							// so a later matching row overwrites values set by an earlier one.
							if ( strPnPDeviceID.Length > 0 && strPnPDeviceID.Equals( strWakeEnableDevice ) )
							{
								Logger.AddLine( $"............PowerWakeEnable Device Instance Name: {strWakeEnableDevice}" );
								tempNIC.PowerWakeDeviceInstanceName = strWakeEnableDevice;

								Logger.AddLine( $"................Get PowerWakeEnable" );
								try
								{
									var val = wakeEnableObj["Enable"].ToString( );
									// "True" or "1" becomes "True" and anything else becomes
									// "False". A null property throws before the assignment and
									// leaves the field as it was.
									tempNIC.PowerWakeEnable = ( val == "True" || val == "1" ).ToString( );
								}
								catch ( NullReferenceException nullEx )
								{
									Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
									errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
								}
								catch ( Exception ex )
								{
									Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 3 );
									errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
								}
								Logger.AddVLine( $"....................Value: {tempNIC.PowerWakeEnable}" );

								Logger.AddLine( $"................Get PowerWakeActive" );
								try
								{
									// Parsed the same way as Enable, but read from the row's
									// Active property.
									var val = wakeEnableObj["Active"].ToString( );
									tempNIC.PowerWakeActive = ( val == "True" || val == "1" ).ToString( );
								}
								catch ( NullReferenceException nullEx )
								{
									Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
									errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
								}
								catch ( Exception ex )
								{
									Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 3 );
									errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
								}
								Logger.AddVLine( $"....................Value: {tempNIC.PowerWakeActive}" );
							}
						}
					}
					catch ( NullReferenceException nullEx )
					{
						Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
						errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
					}
					catch ( Exception ex )
					{
						Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 2 );
						errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
					}

					Logger.AddLine( "........Finding MagicPacketOnly Devices" );
					try
					{
						// Works like the wake-enable scan above: a null collection from a failed
						// query is caught below, and the adapter is still added.
						foreach ( ManagementObject wakeEnableObj in MagicPacketOnlyWmiResults )
						using ( wakeEnableObj )
						{
							var strMagicPacketOnlyDevice = string.Empty;
							try
							{
								var strMagicPacketOnlyDeviceDesc = wakeEnableObj["InstanceName"].ToString( );
								Logger.AddLine( message: $"............Found Device: {strMagicPacketOnlyDeviceDesc}" );

								// Uses the same prefix rule as the PowerWakeEnable match. An empty
								// PNP device ID likewise matches no row here.
								strMagicPacketOnlyDevice = strMagicPacketOnlyDeviceDesc.Substring( 0, Math.Min( strMagicPacketOnlyDeviceDesc.Length, strPnPDeviceID.Length ) ).ToUpper( );
							}
							catch ( NullReferenceException nullEx )
							{
								Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
								errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
								continue;
							}
							catch ( Exception ex )
							{
								Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 3 );
								errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
								continue;
							}

							// A match here sets only the two magic-packet fields. The instance
							// name field is filled only by the wake-enable match.
							if ( strPnPDeviceID.Length > 0 && strPnPDeviceID.Equals( strMagicPacketOnlyDevice ) )
							{
								Logger.AddLine( message: $"........MagicPacketOnly Device Instance Name: {strMagicPacketOnlyDevice}" );

								Logger.AddLine( message: $"............Get WakeOnMagicPacketOnlyEnable" );
								try
								{
									var val = wakeEnableObj["EnableWakeOnMagicPacketOnly"].ToString( );
									tempNIC.WakeOnMagicPacketOnlyEnable = ( val == "True" || val == "1" ).ToString( );
								}
								catch ( NullReferenceException nullEx )
								{
									Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
									errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
								}
								catch ( Exception ex )
								{
									Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 3 );
									errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
								}
								Logger.AddVLine( $"................Value: {tempNIC.WakeOnMagicPacketOnlyEnable}" );

								Logger.AddLine( $"............Get WakeOnMagicPacketOnlyActive" );
								try
								{
									// The Active column selected in the magic-packet query feeds
									// the active flag, using the same "True"/"1" parsing.
									var val = wakeEnableObj["Active"].ToString( );
									tempNIC.WakeOnMagicPacketOnlyActive = ( val == "True" || val == "1" ).ToString( );
								}
								catch ( NullReferenceException nullEx )
								{
									Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
									errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
								}
								catch ( Exception ex )
								{
									Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 3 );
									errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
								}
								Logger.AddVLine( $"................Value: {tempNIC.WakeOnMagicPacketOnlyActive}" );
							}
						}
					}
					catch ( NullReferenceException nullEx )
					{
						Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
						errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
					}
					catch ( Exception ex )
					{
						Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 2 );
						errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
					}

					// Set only here, just before the add, so every record this method adds carries
					// it.
					tempNIC.__exists = true;
					NICList.Add( tempNIC );

					Logger.AddLine( );
				}
			}
			catch ( NullReferenceException nullEx )
			{
				Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
				errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
			}
			catch ( Exception ex )
			{
				Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 2 );
				errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
			}

			// Runs after all enumeration has finished. A query that failed left its collection
			// null, so it is skipped.
			NetAdapterWmiResults?.Dispose( );
			WakeEnableWmiResults?.Dispose( );
			MagicPacketOnlyWmiResults?.Dispose( );

			return errorMessages;
		}

		/// <summary>
		/// Reads the per-user Internet Settings values through WMI's StdRegProv and appends exactly
		/// one Proxy_T to ProxyList per call. The record is added even when the reads fail, and the
		/// errors are returned.
		/// </summary>
		public static List<string> EI_ProxyDetails ( ref List<Proxy_T> ProxyList )
		{
			var errorMessages = new List<string>( );

			var proxyKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";
			// These lines are outside any try, so an exception thrown while building the scope or
			// class reaches the caller instead of the error list.
			var scope = new ManagementScope( WmiGlobals.defaultScope );
			var registryRead = new ManagementClass( scope, new ManagementPath( "StdRegProv" ), null );

			Logger.AddLine( $"....Checking for Internet Settings for current user: {Logger.CurrentUserDomain}\\{Logger.CurrentUserName}" );

			// Argument layout: hive, subkey, then two output slots. InvokeMethod with an object
			// array writes the method's out parameters back into the array, which is why slots 2
			// and 3 are read after the call.
			var readInParams = new object[] { WmiGlobals.HKEY_CURRENT_USER, proxyKey, null, null };
			string[] names = null;
			try
			{
				var readOutParams = registryRead.InvokeMethod( "EnumValues", readInParams );
				names = ( string[] )readInParams[2];
				var retCode = ( int[] )readInParams[3];
			}
			catch ( NullReferenceException nullEx )
			{
				Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
				errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
			}
			catch ( Exception ex )
			{
				Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 3 );
				errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
			}

			// Only one record is built, whatever happens with the reads below.
			var temp = new Proxy_T( );
			try
			{
				// If EnumValues failed or left slot 2 null, names is null. Reading Length then
				// throws NullReferenceException, caught below, and the record keeps only the user
				// fields and the date.
				for ( int i = 0; i < names.Length; i++ )
				{
					if ( names[i] == string.Empty || names[i] == null || names[i] == "" ) continue;

					// The same array is reused. GetStringValue and GetDWORDValue also take hive,
					// subkey and value name first, and each writes its value into slot 3.
					readInParams[2] = names[i];
					// Only these five value names are read, matched case-sensitively. Any other
					// value under the key falls to default and is ignored.
					switch ( names[i] )
					{
					case "AutoConfigProxy":
						{
							Logger.AddLine( $"........Get AutoConfigProxy" );
							try
							{
								registryRead.InvokeMethod( "GetStringValue", readInParams );
								// A string value is stored as returned. If slot 3 holds a
								// non-string, the cast throws and the handler records it.
								temp.AutoConfigProxy = ( string )readInParams[3];
							}
							catch ( NullReferenceException nullEx )
							{
								Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
								errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
							}
							catch ( Exception ex )
							{
								Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 3 );
								errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
							}
							Logger.AddVLine( $"............Value: {temp.AutoConfigProxy}" );
							break;
						}
					case "ProxyEnable":
						{
							Logger.AddLine( $"........Get ProxyEnable" );
							try
							{
								registryRead.InvokeMethod( "GetDWORDValue", readInParams );
								// Unboxing to uint throws if slot 3 is null or not a uint, and the
								// catch records it. Only exactly 1 gives "True", so 0 or 2 both
								// give "False".
								temp.ProxyEnable = ( ( uint )readInParams[3] == 1 ).ToString( );
							}
							catch ( NullReferenceException nullEx )
							{
								Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
								errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
							}
							catch ( Exception ex )
							{
								Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 3 );
								errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
							}
							Logger.AddVLine( $"............Value: {temp.ProxyEnable}" );
							break;
						}
					case "ProxyServer":
						{
							Logger.AddLine( $"........Get ProxyServer" );
							try
							{
								registryRead.InvokeMethod( "GetStringValue", readInParams );
								temp.ProxyServer = ( string )readInParams[3];
							}
							catch ( NullReferenceException nullEx )
							{
								Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
								errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
							}
							catch ( Exception ex )
							{
								Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 3 );
								errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
							}
							Logger.AddVLine( $"............Value: {temp.ProxyServer}" );
							break;
						}
					case "ProxyOverride":
						{
							Logger.AddLine( $"........Get ProxyOverride" );
							try
							{
								registryRead.InvokeMethod( "GetStringValue", readInParams );
								temp.ProxyOverride = ( string )readInParams[3];
							}
							catch ( NullReferenceException nullEx )
							{
								Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
								errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
							}
							catch ( Exception ex )
							{
								Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 3 );
								errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
							}
							Logger.AddVLine( $"............Value: {temp.ProxyOverride}" );
							break;
						}
					case "MigrateProxy":
						{
							Logger.AddLine( $"........Get MigrateProxy" );
							try
							{
								registryRead.InvokeMethod( "GetDWORDValue", readInParams );
								// Parsed like ProxyEnable: "True" only for a DWORD equal to 1.
								temp.MigrateProxy = ( ( uint )readInParams[3] == 1 ).ToString( );
							}
							catch ( NullReferenceException nullEx )
							{
								Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
								errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
							}
							catch ( Exception ex )
							{
								Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 3 );
								errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
							}
							Logger.AddVLine( $"............Value: {temp.MigrateProxy}" );
							break;
						}
					default: break;
					}
				}
			}
			catch ( NullReferenceException nullEx )
			{
				Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}", 2 );
				errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {nullEx.Message}" );
			}
			catch ( Exception ex )
			{
				Logger.AddLine( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}", 3 );
				errorMessages.Add( $"{MethodBase.GetCurrentMethod( ).Name}: {ex.Message}" );
			}

			// Identity and local timestamp are filled after all reads, so even a record whose
			// reads all failed carries them.
			temp.UserDomain = Logger.CurrentUserDomain;
			temp.UserName = Logger.CurrentUserName;
			temp.EILastRunDate = DateTime.Now;

			temp.__exists = true;
			ProxyList.Add( temp );
			// The StdRegProv class is released only after the record has been added.
			registryRead.Dispose( );

			Logger.AddLine( );

			return errorMessages;
		}
	}
}
