using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class MSStorageDriver_FailurePredictFunction {
        public MSStorageDriver_FailurePredictFunction(ManagementObject obj) {
            ManagementObject = obj;
        }

        public ManagementObject ManagementObject { get; set; }

        public bool? Active {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        public string InstanceName {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        public static IList<MSStorageDriver_FailurePredictFunction> GetInstances(string computerName = ".",
                                                                                 string filter = "",
                                                                                 int connectTimeout = 20) {
            var coll = new List<MSStorageDriver_FailurePredictFunction>();
            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            scope.Connect();

            var query = "select * from MSStorageDriver_FailurePredictFunction";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }

            var q = new ObjectQuery(query);

            using (var searcher = new ManagementObjectSearcher(scope, q)) {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get()) {
                    foreach (ManagementObject mObj in results) {
                        coll.Add(new MSStorageDriver_FailurePredictFunction(mObj));
                    }
                }
            }

            return coll;
        }

        /// <summary>
        ///     If Allow is set to FALSE, the device should not take any actions that may affect I/O performance.  If Allow (Input)
        ///     is set to TRUE, the device is free to take any actions to improve it's failure prediction
        ///     algorithms.  For example, read/write error correction algorithms that can recover the data most associated with the
        ///     media are allow if Allow (Input) is set to TRUE, but would be disallowed if set to FALSE.
        /// </summary>
        public MSStorageDriver_FailurePredictFunction_AllowPerformanceHitReturnValue AllowPerformanceHit(
            bool? Allow) {
            var mPar = ManagementObject.GetMethodParameters("AllowPerformanceHit");
            mPar["Allow"] = Allow;
            return new MSStorageDriver_FailurePredictFunction_AllowPerformanceHitReturnValue(
                ManagementObject.InvokeMethod("AllowPerformanceHit", mPar,
                                              null));
        }

        public class MSStorageDriver_FailurePredictFunction_AllowPerformanceHitReturnValue {
            public MSStorageDriver_FailurePredictFunction_AllowPerformanceHitReturnValue(ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }

            public ManagementBaseObject ManagementBaseObject { get; set; }
        }

        /// <summary>
        ///     If Enable (Input) is set to TRUE, then the device status bit will better reflect the state of the health of the
        ///     device.  Also, the device shall try to increase the sensitivity of its failure prediction
        ///     algorithms.  This shall cause the device to take additional actions that my reduce I/O performance and consume more
        ///     device resources.
        ///     The device shall also obey the AllowPerformanceHit(Input) value.
        ///     This call will override any previous polling periods set by a call to.
        ///     EnableDisableFailurePredictionPolling(Input) (Input) method.  If Enable (Input) is set to FALSE,
        ///     then failure prediction polling and failure predication smart hardware checks will be disabled.
        /// </summary>
        public MSStorageDriver_FailurePredictFunction_EnableDisableHardwareFailurePredictionReturnValue
            EnableDisableHardwareFailurePrediction(bool? Enable) {
            var mPar = ManagementObject.GetMethodParameters("EnableDisableHardwareFailurePrediction");
            mPar["Enable"] = Enable;
            return new MSStorageDriver_FailurePredictFunction_EnableDisableHardwareFailurePredictionReturnValue(
                ManagementObject.InvokeMethod("EnableDisableHardwareFailurePrediction", mPar,
                                              null));
        }

        public class MSStorageDriver_FailurePredictFunction_EnableDisableHardwareFailurePredictionReturnValue {
            public MSStorageDriver_FailurePredictFunction_EnableDisableHardwareFailurePredictionReturnValue(
                ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }

            public ManagementBaseObject ManagementBaseObject { get; set; }
        }

        /// <summary>
        ///     This call enables or disables the polling for device failure. If Enable (Input) is Nonzero,
        ///     the device shall poll its failure prediction sensors. In addition, this call along with the polling Period (Input)
        ///     shall cause a hardware check that determines if the device considers itself healthy or not healthy.
        ///     Based on the Period (Input), the device shall check the failure prediction sensors and update.
        ///     the SMART failure prediction status so that any WMI requests for device failure prediction status shall return on
        ///     up-to-date value.  The Period(Input) shall provide the time in milliseconds between each poll of
        ///     the device failure prediction sensors.   This call will override any previous Period( Input)
        ///     that was used by the EnableDisableFailurePredictionPolling and some internal algorithms.  The device should poll
        ///     its device failure prediction sensors as low as possible but not lower than Period (Input).
        ///     It is expected that the device will be in its highest power state (S0) when this call is made.  Sensors
        ///     last polled immediately prior to entering any low power states may read the sensors immediately when the device
        ///     enters its S0  or operating.  If the Enable (Input) is set to FALSE, then polling of the device
        ///     failure prediction sensors is disabled.
        /// </summary>
        public MSStorageDriver_FailurePredictFunction_EnableDisableFailurePredictionPollingReturnValue
            EnableDisableFailurePredictionPolling(bool? Enable, uint? Period) {
            var mPar = ManagementObject.GetMethodParameters("EnableDisableFailurePredictionPolling");
            mPar["Enable"] = Enable;
            mPar["Period"] = Period;
            return new MSStorageDriver_FailurePredictFunction_EnableDisableFailurePredictionPollingReturnValue(
                ManagementObject.InvokeMethod("EnableDisableFailurePredictionPolling", mPar,
                                              null));
        }

        public class MSStorageDriver_FailurePredictFunction_EnableDisableFailurePredictionPollingReturnValue {
            public MSStorageDriver_FailurePredictFunction_EnableDisableFailurePredictionPollingReturnValue(
                ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }

            public ManagementBaseObject ManagementBaseObject { get; set; }
        }

        /// <summary>
        ///     This call returns the device failure prediction capability. It is expected that it will.
        ///     be called first by the Failure predication WDM filter driver prior to configuring write cache.  The reason for this
        ///     call is so that drives that don't know their failure predication capabilities at driver startup will have an
        ///     opportunity to make this determination prior to WDM filterdriver configuring write cache.  This is cache.
        ///     This call should not cause the device to enter any state that it would consider as "not healthy".
        /// </summary>
        public uint? GetFailurePredictionCapability() {
            var mPar = ManagementObject.GetMethodParameters("GetFailurePredictionCapability");
            return ManagementObject.InvokeMethod("GetFailurePredictionCapability", mPar,
                                                 null)["Capability"] as uint?;
        }

        /// <summary>This call enables instruction invocation of Phoenix diagnostics to begin as per Microsoft specification.</summary>
        public bool? EnableOfflineDiags() {
            var mPar = ManagementObject.GetMethodParameters("EnableOfflineDiags");
            return ManagementObject.InvokeMethod("EnableOfflineDiags", mPar, null)["Success"] as bool?;
        }

        public MSStorageDriver_FailurePredictFunction_ReadLogSectorsReturnValue ReadLogSectors(byte LogAddress,
            byte SectorCount) {
            var mPar = ManagementObject.GetMethodParameters("ReadLogSectors");
            mPar["LogAddress"] = LogAddress;
            mPar["SectorCount"] = SectorCount;
            return new MSStorageDriver_FailurePredictFunction_ReadLogSectorsReturnValue(
                ManagementObject.InvokeMethod("ReadLogSectors", mPar,
                                              null));
        }

        public class MSStorageDriver_FailurePredictFunction_ReadLogSectorsReturnValue {
            public MSStorageDriver_FailurePredictFunction_ReadLogSectorsReturnValue(ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }

            public ManagementBaseObject ManagementBaseObject { get; set; }

            public uint? Length {
                get => ManagementBaseObject["Length"] as uint?;
                set => ManagementBaseObject["Length"] = value;
            }

            public byte[] LogSectors {
                get => ManagementBaseObject["LogSectors"] as byte[];
                set => ManagementBaseObject["LogSectors"] = value;
            }
        }

        public bool? WriteLogSectors(uint? Length, byte LogAddress, byte[] LogSectors, byte SectorCount) {
            var mPar = ManagementObject.GetMethodParameters("WriteLogSectors");
            mPar["Length"] = Length;
            mPar["LogAddress"] = LogAddress;
            mPar["LogSectors"] = LogSectors;
            mPar["SectorCount"] = SectorCount;
            return ManagementObject.InvokeMethod("WriteLogSectors", mPar, null)["Success"] as bool?;
        }

        public uint? ExecuteSelfTest(byte Subcommand) {
            var mPar = ManagementObject.GetMethodParameters("ExecuteSelfTest");
            mPar["Subcommand"] = Subcommand;
            return ManagementObject.InvokeMethod("ExecuteSelfTest", mPar, null)["ReturnCode"] as uint?;
        }
    }
}
