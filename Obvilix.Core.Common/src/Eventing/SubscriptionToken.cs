/*
 * Identifies one subscription by a wrapped Guid and compares tokens by value: two tokens are equal
 * exactly when their Guids are. Hashing and ToString defer to the Guid, so tokens work as
 * dictionary keys, and CreateNew draws a fresh random Guid.
 */
namespace Obvilix.Core.Common.Eventing;

public readonly struct SubscriptionToken : IEquatable<SubscriptionToken>
{
    private readonly Guid _id;

    public SubscriptionToken(Guid id)
    {
        _id = id;
    }

    public static SubscriptionToken CreateNew()
    {
        return new SubscriptionToken(Guid.NewGuid());
    }

    #region Implementation of IEquatable<SubscriptionToken>

    public bool Equals(SubscriptionToken other)
    {
        return other._id == _id;
    }

    #endregion

    #region Overrides of ValueType

    public override bool Equals(object? obj)
    {
        if (obj is SubscriptionToken sub)
        {
            return Equals(sub);
        }

        return false;
    }

    public override int GetHashCode()
    {
        return _id.GetHashCode();
    }

    public override string ToString()
    {
        return _id.ToString();
    }

    #endregion
}
