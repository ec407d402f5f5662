/*
 * Carries a Type as a serializable string and turns it back into a Type, caching each type it
 * resolves.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.Base.Abstractions;

[DataContract]
public class SanitizedType
{
    [DataMember] public string Data { get; set; } = string.Empty;

    private static readonly ConcurrentDictionary<string, Type> _typeCache = new();
    public SanitizedType() { }

    public SanitizedType(Type t)
    {
        if (t == null)
            return;

        // Types whose full name contains Obvilix keep the assembly-qualified name, so Type.GetType
        // can load them from their own assembly; other types keep only their type name.
        if (t.FullName.Contains("Obvilix"))
            Data = t.AssemblyQualifiedName;
        else
            Data = t.ToString();
    }

    public Type ToType()
    {
        if (string.IsNullOrWhiteSpace(Data))
        {
            return null;
        }

        // ✅ Fast path → avoid reflection entirely
        if (_typeCache.TryGetValue(Data, out var cached) &&
            cached != null)
        {
            return cached;
        }

        var resolved = ToTypeInternal();

        // A name that fails to resolve is not cached, so each later call repeats the whole lookup.
        if (resolved != null)
        {
            _typeCache.AddOrUpdate(Data, resolved, (k, v) => resolved);
        }

        return resolved;
    }

    private Type ToTypeInternal()
    {
        // 1️⃣ Try full Obvilix type
        var t = Type.GetType(Data);
        if (t != null)
            return t;

        // 2️⃣ Search loaded assemblies by simple name
        foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
        {
            // A plain name only matches a type defined in that assembly; the first loaded assembly
            // with a match wins.
            t = asm.GetType(Data);

            if (t != null)
            {
                return t;
            }
        }

        return null;
    }
}
