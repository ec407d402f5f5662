/*
 * Wraps a Win32 registry key behind IRegistryKey and keeps its hive and view, so every subkey it
 * opens or creates is wrapped with the same pair. Most members forward straight to the inner key,
 * and Close and Dispose release it.
 */
using Microsoft.Win32;

namespace Obvilix.Core.Common.LocalSystem;

internal class RegistryKey : IRegistryKey
{
	private readonly Microsoft.Win32.RegistryKey _baseKey;
	private readonly RegistryHive _hive;
	private readonly RegistryView _view;

	public RegistryKey(RegistryHive hive, RegistryView view)
	{
		_hive = hive;
		_view = view;
		// Opens the root of the hive in the requested view, such as the 32-bit or 64-bit registry.
		_baseKey = Microsoft.Win32.RegistryKey.OpenBaseKey(hive, view);
	}

	public RegistryKey(RegistryHive hive, RegistryView view, string subkey, bool writable = true)
	{
		_view = view;
		_hive = hive;
		// OpenSubKey returns null when the subkey does not exist, and that null becomes the inner
		// key.
		_baseKey = Microsoft.Win32.RegistryKey.OpenBaseKey(hive, View).OpenSubKey(subkey, writable);
	}

	/// <summary>
	/// Used by CreateSubKey and OpenSubKey to wrap a key opened from this one.
	/// </summary>
	private RegistryKey(RegistryHive hive, RegistryView view, Microsoft.Win32.RegistryKey baseKey)
	{
		_hive = hive;
		_view = view;
		_baseKey = baseKey;
	}

	public int SubKeyCount => _baseKey.SubKeyCount;
	public int ValueCount => _baseKey.ValueCount;

	public RegistryView View => _view;

	public void Close() => _baseKey.Close();

	public IRegistryKey CreateSubKey(string subkey,
									 bool writable = true,
									 RegistryOptions options = RegistryOptions.None)
	{
		return new RegistryKey(_hive, _view, _baseKey.CreateSubKey(subkey, writable, options));
	}

	public void DeleteSubKey(string subkey) => _baseKey.DeleteSubKey(subkey);

	/// <summary>
	/// A call with a single argument binds to the one-parameter overload above, so this overload
	/// only runs when the flag is passed explicitly.
	/// </summary>
	public void DeleteSubKey(string subkey, bool throwOnMissingSubKey = true) =>
		_baseKey.DeleteSubKey(subkey, throwOnMissingSubKey);

	public void DeleteSubKeyTree(string subkey, bool throwOnMissingSubKey = true) =>
		_baseKey.DeleteSubKeyTree(subkey, throwOnMissingSubKey);

	public void DeleteValue(string name, bool throwOnMissingValue = true) =>
		_baseKey.DeleteValue(name, throwOnMissingValue);

	/// <summary>
	/// The null check lets Dispose run even when no inner key was opened.
	/// </summary>
	public void Dispose() => _baseKey?.Dispose();

	public void Flush() => _baseKey.Flush();

	public string[] GetSubKeys() => _baseKey.GetSubKeyNames();

	public object GetValue(string name,
						   object defaultValue = null,
						   RegistryValueOptions options = RegistryValueOptions.None) =>
		_baseKey.GetValue(name, defaultValue, options);

	public RegistryValueKind GetValueKind(string name) => _baseKey.GetValueKind(name);

	public string[] GetValueNames() => _baseKey.GetValueNames();

	public IRegistryKey OpenSubKey(string subkey, bool writable = true)
	{
		// As with the constructor, a missing subkey leaves the new wrapper holding a null inner
		// key.
		return new RegistryKey(_hive, _view, _baseKey.OpenSubKey(subkey, writable));
	}

	public void SetValue(string name, object value, RegistryValueKind valueKind = RegistryValueKind.Unknown) =>
		_baseKey.SetValue(name, value, valueKind);
}
