using System.Collections.Concurrent;
using Obvilix.Core.Common.Authentication;
using Obvilix.Core.Common.Extensions;

namespace Obvilix.Core.Common.Collections;

/// <summary>
/// A thread-safe dictionary that scopes keys by organization GUID.
/// All operations require an organization parameter to ensure proper data isolation.
/// </summary>
/// <typeparam name="TKey">The type of keys in the inner dictionaries.</typeparam>
/// <typeparam name="TValue">The type of values in the inner dictionaries.</typeparam>
public class OrganizationScopedConcurrentDictionary<TKey, TValue>
{
    /// <summary>
    /// The internal dictionary structure: Organization -> (Key -> Value)
    /// </summary>
    private readonly ConcurrentDictionary<OrganizationGuid, ConcurrentDictionary<TKey, TValue>> _dictionary = new();

    /// <summary>
    /// Gets all organization GUIDs that have entries in this dictionary.
    /// </summary>
    public ICollection<OrganizationGuid> Organizations => _dictionary.Keys;

    /// <summary>
    /// Gets or adds the inner dictionary for a specific organization.
    /// </summary>
    /// <param name="organization">The organization GUID.</param>
    /// <returns>The inner dictionary for the organization.</returns>
    public ConcurrentDictionary<TKey, TValue> GetOrAdd(OrganizationGuid organization)
    {
        // An inner dictionary is created and kept even for read-style callers, so this alone makes
        // the organization appear in Organizations.
        return _dictionary.GetOrAdd(organization, _ => new ConcurrentDictionary<TKey, TValue>());
    }

    /// <summary>
    /// Checks if a key exists within the specified organization's dictionary.
    /// </summary>
    /// <param name="organization">The organization GUID.</param>
    /// <param name="key">The key to check.</param>
    /// <returns>True if the key exists for the organization; otherwise, false.</returns>
    public bool ContainsKey(OrganizationGuid organization, TKey key)
    {
        // Reads never create an inner dictionary, so looking up an unknown organization leaves the
        // structure unchanged.
        return _dictionary.TryGetValue(organization, out var innerDict) && innerDict.ContainsKey(key);
    }

    /// <summary>
    /// Tries to get a value for the specified organization and key.
    /// </summary>
    /// <param name="organization">The organization GUID.</param>
    /// <param name="key">The key to look up.</param>
    /// <param name="value">The value if found; otherwise, default.</param>
    /// <returns>True if found; otherwise, false.</returns>
    public bool TryGetValue(OrganizationGuid organization, TKey key, out TValue? value)
    {
        value = default;
        return _dictionary.TryGetValue(organization, out var innerDict) && innerDict.TryGetValue(key, out value);
    }

    /// <summary>
    /// Tries to add a value for the specified organization and key.
    /// </summary>
    /// <param name="organization">The organization GUID.</param>
    /// <param name="key">The key to add.</param>
    /// <param name="value">The value to add.</param>
    /// <returns>True if the item was added; false if the key already exists.</returns>
    public bool TryAdd(OrganizationGuid organization, TKey key, TValue value)
    {
        // Writes create the organization's inner dictionary on first use.
        var innerDict = GetOrAdd(organization);
        return innerDict.TryAdd(key, value);
    }

    /// <summary>
    /// Tries to remove a value for the specified organization and key.
    /// </summary>
    /// <param name="organization">The organization GUID.</param>
    /// <param name="key">The key to remove.</param>
    /// <param name="value">The value that was removed, if found.</param>
    /// <returns>True if the item was removed; otherwise, false.</returns>
    public bool TryRemove(OrganizationGuid organization, TKey key, out TValue? value)
    {
        value = default;
        return _dictionary.TryGetValue(organization, out var innerDict) && innerDict.TryRemove(key, out value);
    }

    /// <summary>
    /// Adds or updates a value for the specified organization and key.
    /// </summary>
    /// <param name="organization">The organization GUID.</param>
    /// <param name="key">The key to add or update.</param>
    /// <param name="value">The value to set.</param>
    public void AddOrUpdate(OrganizationGuid organization, TKey key, TValue value)
    {
        var innerDict = GetOrAdd(organization);
        // This two-argument AddOrUpdate is not a ConcurrentDictionary member, so it resolves to an
        // extension from the Extensions namespace.
        innerDict.AddOrUpdate(key, value);
    }

    /// <summary>
    /// Clears all entries for a specific organization.
    /// </summary>
    /// <param name="organization">The organization GUID.</param>
    public void Clear(OrganizationGuid organization)
    {
        // Clearing leaves the empty inner dictionary in place, so the organization stays listed in
        // Organizations; use TryRemoveOrganization to drop it.
        if (_dictionary.TryGetValue(organization, out var innerDict))
        {
            innerDict.Clear();
        }
    }

    /// <summary>
    /// Removes an entire organization and all its entries.
    /// </summary>
    /// <param name="organization">The organization GUID.</param>
    /// <param name="removed">The inner dictionary that was removed, if found.</param>
    /// <returns>True if the organization was removed; otherwise, false.</returns>
    public bool TryRemoveOrganization(OrganizationGuid organization, out ConcurrentDictionary<TKey, TValue>? removed)
    {
        return _dictionary.TryRemove(organization, out removed);
    }

    /// <summary>
    /// Gets the count of entries for a specific organization.
    /// </summary>
    /// <param name="organization">The organization GUID.</param>
    /// <returns>The number of entries for the organization.</returns>
    public int Count(OrganizationGuid organization)
    {
        return _dictionary.TryGetValue(organization, out var innerDict) ? innerDict.Count : 0;
    }

    /// <summary>
    /// Gets all values for a specific organization.
    /// </summary>
    /// <param name="organization">The organization GUID.</param>
    /// <returns>A collection of all values for the organization.</returns>
    public ICollection<TValue> Values(OrganizationGuid organization)
    {
        // An unknown organization gets a new empty list rather than a live view, so later
        // additions for it are not seen through the returned collection.
        return _dictionary.TryGetValue(organization, out var innerDict) ? innerDict.Values : new List<TValue>();
    }

    /// <summary>
    /// Gets or sets a value for the specified organization and key.
    /// </summary>
    /// <param name="organization">The organization GUID.</param>
    /// <param name="key">The key.</param>
    /// <returns>The value associated with the organization and key.</returns>
    /// <exception cref="KeyNotFoundException">Thrown when the key is not found.</exception>
    public TValue this[OrganizationGuid organization, TKey key]
    {
        get
        {
            if (!TryGetValue(organization, key, out var value))
            {
                // A null key gives an exception with a null message.
                throw new KeyNotFoundException(key?.ToString());
            }
            return value!;
        }
        set => AddOrUpdate(organization, key, value);
    }
}
