using System.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obvilix.Odyssey.Common;
using Obvilix.Odyssey.Dto.ActiveDirectory;
using Xunit;

namespace Obvilix.Odyssey.Tests;

public class OdysseyTests
{
    [Fact]
    public void ADObject_travels_as_identifier_name_and_type_and_is_one_object_per_identifier()
    {
        var group = new ADObject("S-1-5-21-1-2-3-512", "CORP\\Domain Admins", ADObjectType.Group);

        var json = JObject.Parse(JsonConvert.SerializeObject(group));
        Assert.Equal(new[] { "ActiveDirectoryIdentifier", "Name", "Type" }, json.Properties().Select(p => p.Name).OrderBy(n => n));

        var back = JsonConvert.DeserializeObject<ADObject>(json.ToString());
        Assert.Equal(ADObjectType.Group, back.Type);
        Assert.Equal(group.Name, back.Name);

        // Equality and hashing go by identifier only, so a renamed object is still the same one.
        var renamed = new ADObject(group.ActiveDirectoryIdentifier, "CORP\\Admins renamed", PrincipalType.Group);
        Assert.Single(new HashSet<ADObject> { group, back, renamed });
        Assert.Equal(ADObjectType.Device, new ADObject("x", "PC01$", PrincipalType.Device).Type);
    }

    [Fact]
    public void ConvertTo_reads_directory_values_into_the_asked_type()
    {
        Assert.Equal(ADObjectType.Group, "Group".ConvertTo<ADObjectType>());
        Assert.Equal(ADObjectType.Group, "4".ConvertTo<ADObjectType>());
        var guid = Guid.NewGuid();
        Assert.Equal(guid, guid.ToString().ConvertTo<Guid>());
        Assert.Null(DBNull.Value.ConvertTo<int?>());
        Assert.Equal(512, "512".ConvertTo<int?>());
        Assert.Equal(7, "not a number".ConvertTo(7));
        Assert.Throws<FormatException>(() => "not a number".ConvertTo<int>());
    }

    [Fact]
    public void AsEnumerable_casts_a_plain_collection_and_fails_on_a_foreign_item()
    {
        var tokenGroups = new ArrayList { new byte[] { 1 }, new byte[] { 2, 3 } };
        Assert.Equal(new[] { 1, 2 }, tokenGroups.AsEnumerable<byte[]>().Select(b => b.Length));

        tokenGroups.Add("not a SID");
        Assert.Throws<InvalidCastException>(() => tokenGroups.AsEnumerable<byte[]>().ToList());
    }

    [Fact]
    public void GetMessageWithInnerExceptions_names_each_inner_exception_of_an_aggregate_once()
    {
        var ex = new AggregateException("outer", new InvalidOperationException("first"), new InvalidOperationException("second"));

        Assert.Equal($"{ex.Message}, inner: first, inner: second", ex.GetMessageWithInnerExceptions());
    }

    [Fact]
    public void GetPathReversedHeadAndTail_splits_off_the_last_segment_despite_trailing_separators()
    {
        var sep = Path.DirectorySeparatorChar;
        Assert.Equal(($"a{sep}b", "c"), PathExtensions.GetPathReversedHeadAndTail("/a\\b/c\\"));
    }
}
