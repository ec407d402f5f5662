/*
 * Links one user SID and that user's group SIDs to one device resource ID. It supplies value
 * equality and the IScopable methods that expose each part as scoped devices, groups and users.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class UserDeviceRelationship : IObvilixPluginResult, IScopable
    {
        [DataMember]
        public string UserSid { get; set; }

        [DataMember]
        public List<string> GroupSids { get; set; } = new List<string>();

        [DataMember]
        public string DeviceResourceId { get; set; }

        /// <summary>
        /// Equality needs exact matches of UserSid and DeviceResourceId, then GroupSids in the same
        /// order; a null list equals only another null list, so null and an empty list are unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is UserDeviceRelationship udr))
            {
                return false;
            }

            if (UserSid != udr.UserSid)
            {
                return false;
            }

            if (DeviceResourceId != udr.DeviceResourceId)
            {
                return false;
            }

            if (GroupSids == null && udr.GroupSids == null)
            {
                return true;
            }

            if (GroupSids == null || udr.GroupSids == null)
            {
                return false;
            }

            if (GroupSids.Count != udr.GroupSids.Count)
            {
                return false;
            }

            // Order matters: ["A","B"] and ["B","A"] have equal counts but differ at index 0, so
            // the two objects are unequal.
            for (int i = 0; i < GroupSids.Count; i++)
            {
                if (GroupSids[i] != udr.GroupSids[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Hashes only UserSid and DeviceResourceId, which Equals also requires to match, so equal
        /// objects always share a hash; objects whose group lists differ simply collide.
        /// </summary>
        public override int GetHashCode()
        {
            return Tuple.Create(UserSid, DeviceResourceId).GetHashCode();
        }

        public IEnumerable<IScopedDevice> GetScopableDevices()
        {
            return new List<IScopedDevice>()
            {
                new ScopedDevice()
                {
                    ResourceID = DeviceResourceId
                }
            };
        }

        /// <summary>
        /// Builds one ScopedGroup per SID in list order and keeps duplicates; a null GroupSids
        /// throws when the foreach starts.
        /// </summary>
        public IEnumerable<IScopedGroup> GetScopableGroups()
        {
            var scopableSids = new List<IScopedGroup>();
            foreach (var sid in GroupSids)
            {
                scopableSids.Add(new ScopedGroup()
                {
                    SID = sid
                });
            }

            return scopableSids;
        }

        /// <summary>
        /// No OUs are attached, so each call returns a new empty list.
        /// </summary>
        public IEnumerable<IScopedOU> GetScopableOUs()
        {
            return new List<IScopedOU>();
        }

        public IEnumerable<IScopedUser> GetScopableUsers()
        {
            return new List<IScopedUser>()
            {
                new ScopedUser()
                {
                    SID = UserSid
                }
            };
        }
    }
}
