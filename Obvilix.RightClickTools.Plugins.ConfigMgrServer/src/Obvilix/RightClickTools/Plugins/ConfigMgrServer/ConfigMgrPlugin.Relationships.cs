/*
 * Builds relationship records for ConfigMgr resources from a list of resource IDs. Each method
 * turns the IDs into one IN list and runs several GetPartial queries with the caller's connection
 * settings. It stores the returned instances in a CimInstanceGraph keyed by resourceid, then adds
 * MSCM_RESOURCE_RELATIONSHIPS records to the caller's results list without clearing it. The S2
 * path keeps escrow, firmware and BIOS rows only for resources that also have collection
 * membership rows. The S3 path joins encryptable-volume rows with system rows to project BitLocker
 * fields.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using IConfigMgrServerPlugin = Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions.IConfigMgrServerPlugin;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer
{
	public partial class ConfigMgrPlugin : IConfigMgrServerPlugin, IObvilixServerPluginInterface
	{
		partial void PartialGetS2RelationshipsForSccmServerItems(string server, ObvilixAuthenticationType authType, string username, string password, ObvilixConnectionType connectionType, List<uint> parameters, ref List<IObvilixCimInstance> results)
		{
			// The IDs are joined with commas, so [5, 12] becomes "5,12" and each query ends with
			// "IN (5,12)".
			var queryCondition = string.Join(",", parameters);
			var systemEncs = GetPartial($"SELECT * FROM SMS_SystemEscrow_DATA WHERE resourceid IN ({queryCondition});", server, authType, connectionType, username, password);
			var systemFirmwares = GetPartial($"SELECT * FROM SMS_SystemFirmware_DATA WHERE resourceid IN ({queryCondition});", server, authType, connectionType, username, password);
			var pcBiosData = GetPartial($"SELECT * FROM SMS_SystemPCBios_DATA WHERE resourceid IN ({queryCondition});", server, authType, connectionType, username, password);
			var collectionMembers = GetPartial($"SELECT * FROM v_FullCollectionMembership WHERE resourceid IN ({queryCondition});", server, authType, connectionType, username, password);
			var graph = new CimInstanceGraph();

			// The join keeps only rows whose resourceid also appears in the membership rows. A
			// resource in three collections matches three times, and Distinct reduces the repeated
			// instance to one entry.
			foreach (var sysEnc in systemEncs.Join(collectionMembers, systemEnc => systemEnc["resourceid"].Value, coll => coll["resourceid"].Value, (systemEnc, coll) => systemEnc).Distinct())
				graph.Append(sysEnc["resourceid"].Value, sysEnc);

			foreach (var sysFirmware in systemFirmwares.Join(collectionMembers, systemFirmware => systemFirmware["resourceid"].Value, coll => coll["resourceid"].Value, (systemFirmware, coll) => systemFirmware).Distinct())
				graph.Append(sysFirmware["resourceid"].Value, sysFirmware);

			foreach (var pcBios in pcBiosData.Join(collectionMembers, systemPcBios => systemPcBios["resourceid"].Value, coll => coll["resourceid"].Value, (systemPcBios, coll) => systemPcBios).Distinct())
				graph.Append(pcBios["resourceid"].Value, pcBios);

			// One record is added for each requested ID, even an ID that had no matching rows. The
			// listing call takes the same class and key arguments for every ID.
			foreach (var resource in parameters)
			{
				results.Add(new MSCM_RESOURCE_RELATIONSHIPS(
					resource,
					resource,
					graph.ListCimInstances(new string[] { "SMS_SystemEscrow_DATA", "SMS_SystemFirmware_DATA", "SMS_SystemPCBios_DATA" }, new string[] { "ResourceID" })
				));
			}
		}

		partial void PartialGetS3RelationshipsForSccmServerItems(string server, ObvilixAuthenticationType authType, string username, string password, ObvilixConnectionType connectionType, List<uint> parameters, ref List<IObvilixCimInstance> results)
		{
			var queryCondition = string.Join(",", parameters);
			var bitlockerDetails = GetPartial($"SELECT * FROM SMS_EncryptableVolume_DATA WHERE resourceid IN ({queryCondition});", server, authType, connectionType, username, password);
			var systems = GetPartial($"SELECT * FROM SMS_R_System WHERE resourceid IN ({queryCondition});", server, authType, connectionType, username, password);

			var graph = new CimInstanceGraph();

			// Every volume row goes into the graph, including rows whose resourceid has no
			// matching SMS_R_System row.
			foreach (var bitlockerDetail in bitlockerDetails)
				graph.Append(bitlockerDetail["resourceid"].Value, bitlockerDetail);

			// This is an inner join, so a volume without a matching system row is left out of the
			// projection, and a system with two volumes gives two rows. Missing numeric fields
			// fall back to fixed values: Compliant 99, ConversionStatus 6, EncryptionMethod 8,
			// ProtectionStatus 2. int.Parse reads the value's string form. IsAutoUnlockEnabled
			// maps a uint 0 to false and 1 to true; any other value, or a value that is not a
			// uint, gives null.
			var bitLockerResults = bitlockerDetails.Join(
				systems,
				bitlockerDetail => bitlockerDetail["resourceid"].Value,
				rSystem => rSystem["resourceid"].Value,
				(bitlockerDetail, rSystem) => new
				{
					Name = rSystem["Name"]?.Value as string,
					FullDomainName = rSystem["FullDomainName"]?.Value as string,
					BitlockerPersistentVolumeId = bitlockerDetail["BitlockerPersistentVolumeId"]?.Value as string,
					Compliant = (BitlockerCompliance)(bitlockerDetail["Compliant"]?.Value != null ? int.Parse(bitlockerDetail["Compliant"]?.Value?.ToString()) : 99),
					ConversionStatus = (ConversionStates)(bitlockerDetail["ConversionStatus"]?.Value != null ? int.Parse(bitlockerDetail["ConversionStatus"]?.Value?.ToString()) : 6),
					DeviceId = bitlockerDetail["DeviceId"]?.Value as string,
					DriveLetter = bitlockerDetail["DriveLetter"]?.Value as string,
					EncryptionMethod = (EncryptionMethods)(bitlockerDetail["EncryptionMethod"]?.Value != null ? int.Parse(bitlockerDetail["EncryptionMethod"]?.Value?.ToString()) : 8),
					EnforcePolicyDate = bitlockerDetail["EnforcePolicyDate"]?.Value as string,
					GroupId = bitlockerDetail["GroupId"]?.Value as uint?,
					IsAutoUnlockEnabled = (bitlockerDetail["IsAutoUnlockEnabled"]?.Value as uint?) == 0 ? false : (bitlockerDetail["IsAutoUnlockEnabled"]?.Value as uint?) == 1 ? true : default(bool?),
					KeyProtectorTypes = bitlockerDetail["KeyProtectorTypes"]?.Value as string,
					MbamPersistentVolumeId = bitlockerDetail["MbamPersistentVolumeId"]?.Value as string,
					MbamVolumeType = bitlockerDetail["MbamVolumeType"]?.Value as uint?,
					NoncomplianceDetectedDate = bitlockerDetail["NoncomplianceDetectedDate"]?.Value as string,
					ProtectionStatus = (ProtectionStates)(bitlockerDetail["ProtectionStatus"]?.Value != null ? (bitlockerDetail["ProtectionStatus"]?.Value as uint?).Value : 2u),
					ReasonsForNonCompliance = bitlockerDetail["ReasonsForNonCompliance"]?.Value as string,
					ResourceID = bitlockerDetail["ResourceID"]?.Value as uint?,
					RevisionID = bitlockerDetail["RevisionID"]?.Value as uint?,
					TimeStamp = bitlockerDetail["TimeStamp"]?.Value as DateTime?
				});

			// One record is added per returned system row, not per requested ID. Each record
			// receives the whole joined projection for all systems and the same graph listing. The
			// cast needs resourceid to hold a boxed uint.
			foreach (var rSystem in systems)
			{
				results.Add(new MSCM_RESOURCE_RELATIONSHIPS(
					(uint)(rSystem["resourceid"].Value),
					bitLockerResults,
					graph.ListCimInstances(new string[] { "SMS_EncryptableVolume_DATA" }, new string[] { "ResourceID" })
				));
			}
		}
	}
}
