/*
 * Holds one row of content distribution data as settable properties that all report changes
 * through a single PropertyChangedExtended event. Every setter follows the same three steps:
 * capture the previous field value, store the new one, then raise the event with the property name
 * and both values. No setter compares the values first, so assigning the same value again still
 * raises the event. Status values come from the nested DistributionState enum, whose members carry
 * color and display metadata.
 */
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.WPF.Charts;
using System;
using System.ComponentModel.DataAnnotations;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.Content
{
    /// <summary>
    /// Implements INotifyPropertyChangedExtended, so listeners receive the previous value with each
    /// change, not just the property name.
    /// </summary>
    public class ContentItem : INotifyPropertyChangedExtended
    {
        private string _dp;
        /// <summary>
        /// Nullable, so null stands for a row with no reported state.
        /// </summary>
        private DistributionState? _messageState;
        private DateTime? _dateCreated;
        private string _description;
        private uint? _featureType;
        private DateTime? _lastUpdateDate;
        private string _objectID;
        private ContentType? _objectType;
        private ObjectContentTypeID? _objectTypeID;
        private string _packageID;
        private string _softwareName;
        private string _sourceSite;
        /// <summary>
        /// Unlike the other value-type fields this one is not nullable, so an item whose size was
        /// never set reports 0 rather than null.
        /// </summary>
        private decimal _sourceSize;
        private uint? _sourceVersion;
        private uint? _targeted;

        /// <summary>
        /// Backed by uint with the values 1, 2 and 4. Each member carries a ColorAttribute, and
        /// InProgress also has a Display name containing a space, as metadata for code that reads
        /// these attributes.
        /// </summary>
        public enum DistributionState : uint
        {
            /// <summary>Distribution Success</summary>
            [ColorAttribute("#29abe2")]
            Success = 1,

            /// <summary>Distribution In Progress</summary>
            [ColorAttribute("#FFBB00")]
            [Display(Name = "In Progress")]
            InProgress = 2,

            /// <summary>Distribution Failed</summary>
            [ColorAttribute("#ff2b2b")]
            Error = 4
        }

        public string Dp
        {
            get => _dp;
            set
            {
                // The old value is taken before the assignment so the event can report both sides
                // of the change.
                var dpOld = _dp;
                // The field is written before the event is raised, so a handler that reads Dp back
                // already sees the new value.
                _dp = value;
                // The null-conditional call skips raising the event when nothing is subscribed.
                // The same pattern repeats in every setter below.
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(Dp), dpOld, _dp));
            }
        }

        public DistributionState? MessageState
        {
            get => _messageState;
            set
            {
                var messageStateOld = _messageState;
                _messageState = value;
                // Because the state is nullable, the first assignment arrives with an old value of
                // null, for example null to Success.
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(MessageState), messageStateOld, _messageState));
            }
        }

        public DateTime? DateCreated
        {
            get => _dateCreated;
            set
            {
                var dateCreatedOld = _dateCreated;
                _dateCreated = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(DateCreated), dateCreatedOld, _dateCreated));
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                var descriptionOld = _description;
                _description = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(Description), descriptionOld, _description));
            }
        }

        public uint? FeatureType
        {
            get => _featureType;
            set
            {
                var featureTypeOld = _featureType;
                _featureType = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(FeatureType), featureTypeOld, _featureType));
            }
        }

        public DateTime? LastUpdateDate
        {
            get => _lastUpdateDate;
            set
            {
                var lastUpdateDateOld = _lastUpdateDate;
                _lastUpdateDate = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(LastUpdateDate), lastUpdateDateOld, _lastUpdateDate));
            }
        }

        public string ObjectID
        {
            get => _objectID;
            set
            {
                var objectIDOld = _objectID;
                _objectID = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(ObjectID), objectIDOld, _objectID));
            }
        }

        public ContentType? ObjectType
        {
            get => _objectType;
            set
            {
                var objectTypeOld = _objectType;
                _objectType = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(ObjectType), objectTypeOld, _objectType));
            }
        }

        public ObjectContentTypeID? ObjectTypeID
        {
            get => _objectTypeID;
            set
            {
                var objectTypeIDOld = _objectTypeID;
                _objectTypeID = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(ObjectTypeID), objectTypeIDOld, _objectTypeID));
            }
        }

        public string PackageID
        {
            get => _packageID;
            set
            {
                var packageIDOld = _packageID;
                _packageID = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(PackageID), packageIDOld, _packageID));
            }
        }

        public string SoftwareName
        {
            get => _softwareName;
            set
            {
                var softwareNameOld = _softwareName;
                _softwareName = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(SoftwareName), softwareNameOld, _softwareName));
            }
        }

        public string SourceSite
        {
            get => _sourceSite;
            set
            {
                var sourceSiteOld = _sourceSite;
                _sourceSite = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(SourceSite), sourceSiteOld, _sourceSite));
            }
        }

        public decimal SourceSize
        {
            get => _sourceSize;
            set
            {
                var sourceSizeOld = _sourceSize;
                _sourceSize = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(SourceSize), sourceSizeOld, _sourceSize));
            }
        }

        public uint? SourceVersion
        {
            get => _sourceVersion;
            set
            {
                var sourceVersionOld = _sourceVersion;
                _sourceVersion = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(SourceVersion), sourceVersionOld, _sourceVersion));
            }
        }

        public uint? Targeted
        {
            get => _targeted;
            set
            {
                var targetedOld = _targeted;
                _targeted = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(Targeted), targetedOld, _targeted));
            }
        }

        /// <summary>
        /// Invoked synchronously from each setter, so handlers finish running before the setter
        /// returns.
        /// </summary>
        public event PropertyChangedExtendedEventHandler PropertyChangedExtended;
    }
}
