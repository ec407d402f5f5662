using System.Text;

namespace Obvilix.Core.Common.Extensions;

public static class DictionaryExtensions
{
	/// <summary>
	/// Converts a dictionary to a formatted string where each key-value pair is placed on its own line.
	/// </summary>
	/// <param name="dictionary">The dictionary to convert.</param>
	/// <returns>A formatted string with each key-value pair on its own line.</returns>
	public static string ToFormattedString(this Dictionary<string, object> dictionary)
	{
#pragma warning disable CS8714 // The type cannot be used as type parameter in the generic type or method. Nullability of type argument doesn't match 'notnull' constraint.
		if (dictionary == null || dictionary.Count is 0)
			return string.Empty;
#pragma warning restore CS8714 // The type cannot be used as type parameter in the generic type or method. Nullability of type argument doesn't match 'notnull' constraint.

		var formattedString = new StringBuilder();

		foreach (var item in dictionary)
		{
			formattedString.AppendLine($"{item.Key}: {item.Value}");
		}

		return formattedString.ToString();
	}
}
