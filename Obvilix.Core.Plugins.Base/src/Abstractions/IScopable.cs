namespace Obvilix.Core.Plugins.Base.Abstractions
{
    /// <summary>
    /// An input or result that can be checked against a user's scope.
    /// </summary>
    public interface IScopable
    {
    }

    public interface IScopedDevice : IScopable
    {
        string ComputerName { get; set; }

        string SID { get; set; }

        string ResourceID { get; set; }
    }

    public interface IScopedUser : IScopable
    {
        string UserName { get; set; }

        string SID { get; set; }

        string ResourceID { get; set; }
    }

    public interface IScopedGroup : IScopable
    {
        string GroupName { get; set; }

        string SID { get; set; }

        string ResourceID { get; set; }
    }

    public interface IScopedOU : IScopable
    {
        string DistinguishedName { get; set; }
    }

    public interface IScopedCollection : IScopable
    {
        string CollectionName { get; set; }

        string CollectionID { get; set; }

        string CollectionType { get; set; }
    }
}
