/*
 * Reads, writes and deletes registry values through a small wrapper layer. Registry opens the
 * 64-bit view of a hive through IRegistryKeyProvider and works only with IRegistryKey objects. It
 * turns every failure into a false result with a log entry. RegistryKey and RegistryKeyProvider
 * adapt Microsoft.Win32.RegistryKey to those interfaces and return null wherever the underlying
 * call does.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using System;
using System.Security;

namespace Obvilix.PrivilegeManager.Agent
{
  public interface IRegistry
  {
    bool TryReadValue(RegistryHive registryHive, string registryKey, string valueName, out string value);
    bool TryWriteValue(RegistryHive registryHive, string registryKey, string valueName, string value);
    bool TryDeleteKey(RegistryHive registryHive, string registryKey);
  }

  public class Registry : IRegistry
  {
    private readonly ILogger<Registry> _logger;
    private readonly IRegistryKeyProvider _reg;

    public Registry(ILogger<Registry> logger, IRegistryKeyProvider registryProvider)
    {
      _logger = logger;
      _reg = registryProvider;
    }

    /// <summary>
    /// Opens the key read-only and returns the value formatted as a string. A missing key or a
    /// missing value returns false and leaves value null.
    /// </summary>
    public bool TryReadValue(RegistryHive registryHive, string registryKey, string valueName, out string value)
    {
      IRegistryKey localMachine = null;
      IRegistryKey key = null;
      value = null;
      try
      {
        // 64 bit registry view is required for managing some of the system parameters in registry
        localMachine = _reg.OpenBaseKey(registryHive, RegistryView.Registry64);
        key = localMachine.OpenSubKey(registryKey, false);

        if (key == null)
        {
          _logger.LogDebug("TryReadValue(): Registry key didn't exist.");
          return false;
        }

        var readValue = key.GetValue(valueName);
        if (readValue == null)
        {
          _logger.LogWarning("TryReadValue(): Registry value " + valueName + " in key " + registryKey + " doesn't exist.");
          return false;
        }

        _logger.LogInformation("TryReadValue(): Registry key read successfully.");
        value = $"{readValue}";
        return true;
      }
      catch (Exception e) when (e is SecurityException || e is UnauthorizedAccessException)
      {
        // Permission errors and other exceptions both end in false; they differ only in the
        // message logged.
        _logger.LogError("TryReadValue(): Insufficient privileges. Please try again with admin rights. " + e.Message);
      }
      catch (Exception e)
      {
        _logger.LogError("TryReadValue(): An error has occurred: " + e.Message);
      }
      finally
      {
        // Both handles are closed on every path, including the early returns inside the try.
        localMachine?.Close();
        key?.Close();
      }
      return false;
    }

    public bool TryWriteValue(RegistryHive registryHive, string registryKey, string valueName, string value)
    {
      IRegistryKey localMachine = null;
      IRegistryKey key = null;
      try
      {
        // 64 bit registry view is required for managing some of the system parameters in registry
        localMachine = _reg.OpenBaseKey(registryHive, RegistryView.Registry64);
        // The key is opened writable because SetValue below needs write access.
        key = localMachine.OpenSubKey(registryKey, true);

        if (key == null)
        {
          // CreateSubKey also creates any missing parent keys along the path.
          key = localMachine.CreateSubKey(registryKey, true);
          if (key == null)
          {
            _logger.LogInformation("TryWriteValue(): Registry key didn't exist and failed to create new registry key.");
            return false;
          }

          _logger.LogInformation("TryWriteValue(): Registry key didn't exist. Created new registry key.");
        }

        // A string argument is stored as a REG_SZ value, replacing any existing value with that
        // name.
        key.SetValue(valueName, value);

        _logger.LogInformation($"TryWriteValue(): Value '{value}' written to registry '{registryHive}\\{registryKey}\\{valueName}' successfully!");
        return true;
      }
      catch (Exception e) when (e is SecurityException || e is UnauthorizedAccessException)
      {
        _logger.LogError("TryWriteValue(): Insufficient privileges. Please try again with admin rights. " + e.Message);
      }
      catch (Exception e)
      {
        _logger.LogError("TryWriteValue(): An unexpected error has occurred " + e.Message);
      }
      finally
      {
        localMachine?.Close();
        key?.Close();
      }
      return false;
    }

    public bool TryDeleteKey(RegistryHive registryHive, string registryKey)
    {
      try
      {
        _logger.LogDebug(Logging.ExecutingContext + " Removing registry key " + registryKey);

        // 64 bit registry view is required for managing some of the system parameters in registry
        using (var localMachine = _reg.OpenBaseKey(registryHive, RegistryView.Registry64))
        {
          // The key is removed together with all its subkeys. With throwOnMissingSubKey set to
          // false an absent key is not an error, so deleting one still returns true.
          localMachine.DeleteSubKeyTree(registryKey, false);
          return true;
        }
      }
      catch (Exception e)
      {
        _logger.LogError(Logging.ExecutingContext + " Unable to delete registry key. Error: " + e.Message);
        return false;
      }
    }
  }

  /// <summary>
  /// Covers the Microsoft.Win32.RegistryKey operations that Registry uses, so the registry can be
  /// swapped behind this interface.
  /// </summary>
  public interface IRegistryKey : IDisposable
  {
    void Close();
    IRegistryKey OpenSubKey(string key, bool writable);
    object GetValue(string valueName);
    IRegistryKey CreateSubKey(string key, bool writable);
    void SetValue(string name, object value);
    void DeleteSubKeyTree(string key, bool throwOnMissingSubKey);
  }

  public interface IRegistryKeyProvider
  {
    IRegistryKey OpenBaseKey(RegistryHive hKey, RegistryView view);
  }

  /// <summary>
  /// Each member forwards directly to the wrapped Microsoft.Win32.RegistryKey.
  /// </summary>
  public class RegistryKey : IRegistryKey
  {
    private readonly Microsoft.Win32.RegistryKey _key;
    private bool disposedValue;

    public RegistryKey(Microsoft.Win32.RegistryKey key) => _key = key;

    public void Close()
    {
      _key.Close();
    }

    public IRegistryKey OpenSubKey(string key, bool writable)
    {
      var regKey = _key.OpenSubKey(key, writable);
      // A missing subkey yields null rather than a wrapper around null, so callers can test the
      // result directly.
      return regKey == null ? null : new RegistryKey(regKey);
    }

    public object GetValue(string valueName)
    {
      return _key.GetValue(valueName);
    }

    public IRegistryKey CreateSubKey(string key, bool writable)
    {
      var regKey = _key.CreateSubKey(key, writable);
      return regKey == null ? null : new RegistryKey(regKey);
    }

    public void SetValue(string name, object value)
    {
      _key.SetValue(name, value);
    }

    public void DeleteSubKeyTree(string key, bool throwOnMissingSubKey)
    {
      _key.DeleteSubKeyTree(key, throwOnMissingSubKey);
    }

    /// <summary>
    /// disposedValue makes repeated Dispose calls harmless. The wrapped key is disposed only when
    /// called from the public Dispose.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!disposedValue)
      {
        if (disposing)
        {
          _key.Dispose();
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

  public class RegistryKeyProvider : IRegistryKeyProvider
  {
    /// <summary>
    /// Each call opens a new base key, which the caller then closes or disposes.
    /// </summary>
    public IRegistryKey OpenBaseKey(RegistryHive hKey, RegistryView view) => new RegistryKey(Microsoft.Win32.RegistryKey.OpenBaseKey(hKey, view));
  }
}
