/*
 * A dictionary that owns its values: Dispose calls Dispose on each non-null value, then sets a
 * flag so later calls do nothing. Keys are never disposed, and entries stay in the dictionary
 * after disposal.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Obvilix.Odyssey.Common;

[Serializable]
public class DisposableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IDisposable where TValue : IDisposable
{
    private bool disposedValue;

    public DisposableDictionary() { }

    [ExcludeFromCodeCoverage]
    protected DisposableDictionary(SerializationInfo info, StreamingContext context)
        : base(info, context) { }

    public DisposableDictionary(IDictionary<TKey, TValue> items) : base(items) { }


    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
                foreach (var value in Values)
                {
                    // Null values are skipped, since a reference-type TValue may be stored as
                    // null.
                    if (value is not null)
                    {
                        value.Dispose();
                    }
                }
            }

            disposedValue = true;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
