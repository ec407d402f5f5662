/*
 * Wraps one WMI object of the CIM_DataFile class behind typed properties and methods. Each
 * property reads or writes a named value on the held ManagementObject, and the date properties
 * convert WMI's DMTF text into DateTime on read. GetInstances runs a WQL query against the
 * root\cimv2 namespace of a chosen machine and wraps each returned object. The instance methods
 * copy their arguments into the in-parameters of the WMI method with the same name, invoke it, and
 * read its result. The methods ending in Ex return the whole output object inside a small nested
 * class that exposes ReturnValue and StopFileName.
 */
using System;
using System.Management;

namespace MelvoTro.root.cimv2
{

  /// <summary>
  /// Holds no state beyond the wrapped object, so two wrappers built on the same ManagementObject
  /// see each other's property writes.
  /// </summary>
  public class CIM_DataFile
  {

    /// <summary>
    /// Every property and method dereferences this, so it must be non-null before any of them is
    /// used; a null object makes each member throw NullReferenceException.
    /// </summary>
    public ManagementObject ManagementObject { get; set; }

    public uint? AccessMask
    {
      get
      {
        // The as cast yields null both when WMI reports no value and when the stored value is
        // boxed as any type other than uint, such as int. The same pattern holds for every bool?,
        // string and ulong? property below.
        return ManagementObject["AccessMask"] as uint?;
      }
      set
      {
        // Writes only to this local ManagementObject; nothing in this class calls Put, so the
        // change stays local unless a caller commits it.
        ManagementObject["AccessMask"] = value;
      }
    }

    public bool? Archive
    {
      get
      {
        return ManagementObject["Archive"] as bool?;
      }
      set
      {
        ManagementObject["Archive"] = value;
      }
    }

    public string Caption
    {
      get
      {
        return ManagementObject["Caption"] as string;
      }
      set
      {
        ManagementObject["Caption"] = value;
      }
    }

    public bool? Compressed
    {
      get
      {
        return ManagementObject["Compressed"] as bool?;
      }
      set
      {
        ManagementObject["Compressed"] = value;
      }
    }

    public string CompressionMethod
    {
      get
      {
        return ManagementObject["CompressionMethod"] as string;
      }
      set
      {
        ManagementObject["CompressionMethod"] = value;
      }
    }

    public string CreationClassName
    {
      get
      {
        return ManagementObject["CreationClassName"] as string;
      }
      set
      {
        ManagementObject["CreationClassName"] = value;
      }
    }

    public DateTime? CreationDate
    {
      get
      {
        // A missing date is returned as null instead of being handed to the converter.
        if (ManagementObject["CreationDate"] != null)
        {
          // ManagementDateTimeConverter parses the DMTF datetime text that WMI stores into a
          // DateTime, using the offset carried in that text.
          return ManagementDateTimeConverter.ToDateTime(ManagementObject["CreationDate"] as string);
        }
        return null;
      }
      set
      {
        ManagementObject["CreationDate"] = value;
      }
    }

    public string CSCreationClassName
    {
      get
      {
        return ManagementObject["CSCreationClassName"] as string;
      }
      set
      {
        ManagementObject["CSCreationClassName"] = value;
      }
    }

    public string CSName
    {
      get
      {
        return ManagementObject["CSName"] as string;
      }
      set
      {
        ManagementObject["CSName"] = value;
      }
    }

    public string Description
    {
      get
      {
        return ManagementObject["Description"] as string;
      }
      set
      {
        ManagementObject["Description"] = value;
      }
    }

    public string Drive
    {
      get
      {
        return ManagementObject["Drive"] as string;
      }
      set
      {
        ManagementObject["Drive"] = value;
      }
    }

    public string EightDotThreeFileName
    {
      get
      {
        return ManagementObject["EightDotThreeFileName"] as string;
      }
      set
      {
        ManagementObject["EightDotThreeFileName"] = value;
      }
    }

    public bool? Encrypted
    {
      get
      {
        return ManagementObject["Encrypted"] as bool?;
      }
      set
      {
        ManagementObject["Encrypted"] = value;
      }
    }

    public string EncryptionMethod
    {
      get
      {
        return ManagementObject["EncryptionMethod"] as string;
      }
      set
      {
        ManagementObject["EncryptionMethod"] = value;
      }
    }

    public string Extension
    {
      get
      {
        return ManagementObject["Extension"] as string;
      }
      set
      {
        ManagementObject["Extension"] = value;
      }
    }

    public string FileName
    {
      get
      {
        return ManagementObject["FileName"] as string;
      }
      set
      {
        ManagementObject["FileName"] = value;
      }
    }

    public ulong? FileSize
    {
      get
      {
        return ManagementObject["FileSize"] as ulong?;
      }
      set
      {
        ManagementObject["FileSize"] = value;
      }
    }

    public string FileType
    {
      get
      {
        return ManagementObject["FileType"] as string;
      }
      set
      {
        ManagementObject["FileType"] = value;
      }
    }

    public string FSCreationClassName
    {
      get
      {
        return ManagementObject["FSCreationClassName"] as string;
      }
      set
      {
        ManagementObject["FSCreationClassName"] = value;
      }
    }

    public string FSName
    {
      get
      {
        return ManagementObject["FSName"] as string;
      }
      set
      {
        ManagementObject["FSName"] = value;
      }
    }

    public bool? Hidden
    {
      get
      {
        return ManagementObject["Hidden"] as bool?;
      }
      set
      {
        ManagementObject["Hidden"] = value;
      }
    }

    public DateTime? InstallDate
    {
      get
      {
        // Same null guard and DMTF conversion as CreationDate.
        if (ManagementObject["InstallDate"] != null)
        {
          return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
        }
        return null;
      }
      set
      {
        ManagementObject["InstallDate"] = value;
      }
    }

    public ulong? InUseCount
    {
      get
      {
        return ManagementObject["InUseCount"] as ulong?;
      }
      set
      {
        ManagementObject["InUseCount"] = value;
      }
    }

    public DateTime? LastAccessed
    {
      get
      {
        // Same null guard and DMTF conversion as CreationDate.
        if (ManagementObject["LastAccessed"] != null)
        {
          return ManagementDateTimeConverter.ToDateTime(ManagementObject["LastAccessed"] as string);
        }
        return null;
      }
      set
      {
        ManagementObject["LastAccessed"] = value;
      }
    }

    public DateTime? LastModified
    {
      get
      {
        // Same null guard and DMTF conversion as CreationDate.
        if (ManagementObject["LastModified"] != null)
        {
          return ManagementDateTimeConverter.ToDateTime(ManagementObject["LastModified"] as string);
        }
        return null;
      }
      set
      {
        ManagementObject["LastModified"] = value;
      }
    }

    public string Manufacturer
    {
      get
      {
        return ManagementObject["Manufacturer"] as string;
      }
      set
      {
        ManagementObject["Manufacturer"] = value;
      }
    }

    public string Name
    {
      get
      {
        return ManagementObject["Name"] as string;
      }
      set
      {
        ManagementObject["Name"] = value;
      }
    }

    public string Path
    {
      get
      {
        return ManagementObject["Path"] as string;
      }
      set
      {
        ManagementObject["Path"] = value;
      }
    }

    public bool? Readable
    {
      get
      {
        return ManagementObject["Readable"] as bool?;
      }
      set
      {
        ManagementObject["Readable"] = value;
      }
    }

    public string Status
    {
      get
      {
        return ManagementObject["Status"] as string;
      }
      set
      {
        ManagementObject["Status"] = value;
      }
    }

    public bool? System
    {
      get
      {
        return ManagementObject["System"] as bool?;
      }
      set
      {
        ManagementObject["System"] = value;
      }
    }

    public string Version
    {
      get
      {
        return ManagementObject["Version"] as string;
      }
      set
      {
        ManagementObject["Version"] = value;
      }
    }

    public bool? Writeable
    {
      get
      {
        return ManagementObject["Writeable"] as bool?;
      }
      set
      {
        ManagementObject["Writeable"] = value;
      }
    }

    /// <summary>
    /// Keeps the given object by reference without checking it; all later reads, writes and method
    /// calls act on it.
    /// </summary>
    public CIM_DataFile(ManagementObject obj)
    {
      ManagementObject = obj;
    }

    /// <summary>
    /// Fills the list eagerly, so every result is wrapped before the method returns. A query that
    /// matches nothing returns an empty list, not null. filter is the condition text of a WQL where
    /// clause, given without the where keyword.
    /// </summary>
    public static System.Collections.Generic.IList<CIM_DataFile> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
      System.Collections.Generic.List<CIM_DataFile> arrCol = new System.Collections.Generic.List<CIM_DataFile>();
      // With the default ".", the path becomes \\.\root\cimv2, the local machine. A name such as
      // server1 gives \\server1\root\cimv2.
      ManagementScope msc = new System.Management.ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
      // Connecting before the query is built makes an unreachable machine or namespace fail at
      // this call.
      msc.Connect();
      // An empty or null filter yields "select * from CIM_DataFile". A filter of "Extension='txt'"
      // yields "select * from CIM_DataFile where Extension='txt'". The filter text is inserted as
      // given, so the caller handles its quoting.
      var q = new System.Management.ObjectQuery(string.Format("select * from CIM_DataFile{0}", (string.IsNullOrEmpty(filter) ? string.Empty : " where " + filter)));
      using (var searcher = new ManagementObjectSearcher(msc, q))
      {
        // The TimeSpan constructor takes hours, minutes and seconds, so connectTimeout counts
        // minutes. The default 20 gives a 20-minute limit. That limit applies to this search, not
        // to the Connect call above, which has already run.
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        // The collection is disposed after the loop. The objects already added live on by
        // reference in the wrappers in arrCol.
        using (var data = searcher.Get())
        {
          // Each item is cast to ManagementObject as it is enumerated and wrapped in the order WMI
          // returns it.
          foreach (ManagementObject currentObject in data)
          {
            arrCol.Add(new CIM_DataFile(currentObject));
          }
        }
      }
      return arrCol;
    }

    public uint? TakeOwnerShip()
    {
      // GetMethodParameters fetches the in-parameter template for the named method from the class
      // definition. A name that the class lacks makes it throw a ManagementException.
      var mpc = ManagementObject.GetMethodParameters("TakeOwnerShip");
      // The null options argument means default invocation settings. The call blocks until WMI
      // hands back the output-parameter object.
      var res = ManagementObject.InvokeMethod("TakeOwnerShip", mpc, null);
      // Reads the numeric result code. The value is null when the output holds no uint under
      // ReturnValue.
      return res["ReturnValue"] as uint?;
    }

    /// <summary>
    /// Both arguments are placed into the in-parameters as given. A null Option leaves that
    /// parameter null.
    /// </summary>
    public uint? ChangeSecurityPermissions(uint? Option, Win32_SecurityDescriptor SecurityDescriptor)
    {
      var mpc = ManagementObject.GetMethodParameters("ChangeSecurityPermissions");
      mpc["Option"] = Option;
      mpc["SecurityDescriptor"] = SecurityDescriptor;
      var res = ManagementObject.InvokeMethod("ChangeSecurityPermissions", mpc, null);
      return res["ReturnValue"] as uint?;
    }

    /// <summary>
    /// FileName is the only input. The uint result is read the same way as in TakeOwnerShip.
    /// </summary>
    public uint? Copy(string FileName)
    {
      var mpc = ManagementObject.GetMethodParameters("Copy");
      mpc["FileName"] = FileName;
      var res = ManagementObject.InvokeMethod("Copy", mpc, null);
      return res["ReturnValue"] as uint?;
    }

    /// <summary>
    /// Uses the same steps as Copy, but invokes Rename on the same wrapped object.
    /// </summary>
    public uint? Rename(string FileName)
    {
      var mpc = ManagementObject.GetMethodParameters("Rename");
      mpc["FileName"] = FileName;
      var res = ManagementObject.InvokeMethod("Rename", mpc, null);
      return res["ReturnValue"] as uint?;
    }

    /// <summary>
    /// Takes no inputs, so the fetched parameter template is passed to InvokeMethod unchanged.
    /// </summary>
    public uint? Delete()
    {
      var mpc = ManagementObject.GetMethodParameters("Delete");
      var res = ManagementObject.InvokeMethod("Delete", mpc, null);
      return res["ReturnValue"] as uint?;
    }

    /// <summary>
    /// Takes no inputs, like Delete. Only the method name differs.
    /// </summary>
    public uint? Compress()
    {
      var mpc = ManagementObject.GetMethodParameters("Compress");
      var res = ManagementObject.InvokeMethod("Compress", mpc, null);
      return res["ReturnValue"] as uint?;
    }

    /// <summary>
    /// Takes no inputs, like Delete. Only the method name differs.
    /// </summary>
    public uint? Uncompress()
    {
      var mpc = ManagementObject.GetMethodParameters("Uncompress");
      var res = ManagementObject.InvokeMethod("Uncompress", mpc, null);
      return res["ReturnValue"] as uint?;
    }

    /// <summary>
    /// Unlike the plain methods, this returns the whole output object, so callers can read both
    /// ReturnValue and StopFileName from one call.
    /// </summary>
    public CIM_DataFile_TakeOwnerShipExReturnValue TakeOwnerShipEx(bool? Recursive, string StartFileName)
    {
      var mpc = ManagementObject.GetMethodParameters("TakeOwnerShipEx");
      mpc["Recursive"] = Recursive;
      mpc["StartFileName"] = StartFileName;
      // Nothing here inspects ReturnValue. The caller gets the wrapper whatever code WMI returned.
      return new CIM_DataFile_TakeOwnerShipExReturnValue(ManagementObject.InvokeMethod("TakeOwnerShipEx", mpc, null));
    }

    /// <summary>
    /// Sets four in-parameters, then wraps the output in the same way as TakeOwnerShipEx.
    /// </summary>
    public CIM_DataFile_ChangeSecurityPermissionsExReturnValue ChangeSecurityPermissionsEx(uint? Option, bool? Recursive, Win32_SecurityDescriptor SecurityDescriptor, string StartFileName)
    {
      var mpc = ManagementObject.GetMethodParameters("ChangeSecurityPermissionsEx");
      mpc["Option"] = Option;
      mpc["Recursive"] = Recursive;
      mpc["SecurityDescriptor"] = SecurityDescriptor;
      mpc["StartFileName"] = StartFileName;
      return new CIM_DataFile_ChangeSecurityPermissionsExReturnValue(ManagementObject.InvokeMethod("ChangeSecurityPermissionsEx", mpc, null));
    }

    /// <summary>
    /// Combines the FileName input of Copy with the Recursive and StartFileName inputs of the other
    /// Ex methods.
    /// </summary>
    public CIM_DataFile_CopyExReturnValue CopyEx(string FileName, bool? Recursive, string StartFileName)
    {
      var mpc = ManagementObject.GetMethodParameters("CopyEx");
      mpc["FileName"] = FileName;
      mpc["Recursive"] = Recursive;
      mpc["StartFileName"] = StartFileName;
      return new CIM_DataFile_CopyExReturnValue(ManagementObject.InvokeMethod("CopyEx", mpc, null));
    }

    /// <summary>
    /// Sets StartFileName as its only input. It takes no Recursive flag.
    /// </summary>
    public CIM_DataFile_DeleteExReturnValue DeleteEx(string StartFileName)
    {
      var mpc = ManagementObject.GetMethodParameters("DeleteEx");
      mpc["StartFileName"] = StartFileName;
      return new CIM_DataFile_DeleteExReturnValue(ManagementObject.InvokeMethod("DeleteEx", mpc, null));
    }

    /// <summary>
    /// Sets Recursive and StartFileName as given, then returns the wrapped output.
    /// </summary>
    public CIM_DataFile_CompressExReturnValue CompressEx(bool? Recursive, string StartFileName)
    {
      var mpc = ManagementObject.GetMethodParameters("CompressEx");
      mpc["Recursive"] = Recursive;
      mpc["StartFileName"] = StartFileName;
      return new CIM_DataFile_CompressExReturnValue(ManagementObject.InvokeMethod("CompressEx", mpc, null));
    }

    /// <summary>
    /// Uses the same steps as CompressEx, with a different method name and result type.
    /// </summary>
    public CIM_DataFile_UncompressExReturnValue UncompressEx(bool? Recursive, string StartFileName)
    {
      var mpc = ManagementObject.GetMethodParameters("UncompressEx");
      mpc["Recursive"] = Recursive;
      mpc["StartFileName"] = StartFileName;
      return new CIM_DataFile_UncompressExReturnValue(ManagementObject.InvokeMethod("UncompressEx", mpc, null));
    }

    /// <summary>
    /// Returns bool? rather than uint?, because ReturnValue is read with as bool?. An output value
    /// of any other type reads as null.
    /// </summary>
    public bool? GetEffectivePermission(uint? Permissions)
    {
      var mpc = ManagementObject.GetMethodParameters("GetEffectivePermission");
      mpc["Permissions"] = Permissions;
      var res = ManagementObject.InvokeMethod("GetEffectivePermission", mpc, null);
      return res["ReturnValue"] as bool?;
    }

    /// <summary>
    /// Is a thin view over one method's output object. Its setters change only that local output
    /// object.
    /// </summary>
    public class CIM_DataFile_TakeOwnerShipExReturnValue
    {

      /// <summary>
      /// Is set by the constructor from InvokeMethod's result. Both properties below read through
      /// it.
      /// </summary>
      public ManagementBaseObject ManagementBaseObject { get; set; }

      public uint? ReturnValue
      {
        get
        {
          return ManagementBaseObject["ReturnValue"] as uint?;
        }
        set
        {
          ManagementBaseObject["ReturnValue"] = value;
        }
      }

      /// <summary>
      /// Is read as string, so a missing value comes back as null.
      /// </summary>
      public string StopFileName
      {
        get
        {
          return ManagementBaseObject["StopFileName"] as string;
        }
        set
        {
          ManagementBaseObject["StopFileName"] = value;
        }
      }

      /// <summary>
      /// Stores the output object as passed, without checks.
      /// </summary>
      public CIM_DataFile_TakeOwnerShipExReturnValue(ManagementBaseObject obj)
      {
        ManagementBaseObject = obj;
      }

    }

    /// <summary>
    /// Has the same shape as CIM_DataFile_TakeOwnerShipExReturnValue, but wraps
    /// ChangeSecurityPermissionsEx output.
    /// </summary>
    public class CIM_DataFile_ChangeSecurityPermissionsExReturnValue
    {

      public ManagementBaseObject ManagementBaseObject { get; set; }

      public uint? ReturnValue
      {
        get
        {
          return ManagementBaseObject["ReturnValue"] as uint?;
        }
        set
        {
          ManagementBaseObject["ReturnValue"] = value;
        }
      }

      public string StopFileName
      {
        get
        {
          return ManagementBaseObject["StopFileName"] as string;
        }
        set
        {
          ManagementBaseObject["StopFileName"] = value;
        }
      }

      public CIM_DataFile_ChangeSecurityPermissionsExReturnValue(ManagementBaseObject obj)
      {
        ManagementBaseObject = obj;
      }

    }

    /// <summary>
    /// Has the same shape as CIM_DataFile_TakeOwnerShipExReturnValue, but wraps CopyEx output.
    /// </summary>
    public class CIM_DataFile_CopyExReturnValue
    {

      public ManagementBaseObject ManagementBaseObject { get; set; }

      public uint? ReturnValue
      {
        get
        {
          return ManagementBaseObject["ReturnValue"] as uint?;
        }
        set
        {
          ManagementBaseObject["ReturnValue"] = value;
        }
      }

      public string StopFileName
      {
        get
        {
          return ManagementBaseObject["StopFileName"] as string;
        }
        set
        {
          ManagementBaseObject["StopFileName"] = value;
        }
      }

      public CIM_DataFile_CopyExReturnValue(ManagementBaseObject obj)
      {
        ManagementBaseObject = obj;
      }

    }

    /// <summary>
    /// Has the same shape as CIM_DataFile_TakeOwnerShipExReturnValue, but wraps DeleteEx output.
    /// </summary>
    public class CIM_DataFile_DeleteExReturnValue
    {

      public ManagementBaseObject ManagementBaseObject { get; set; }

      public uint? ReturnValue
      {
        get
        {
          return ManagementBaseObject["ReturnValue"] as uint?;
        }
        set
        {
          ManagementBaseObject["ReturnValue"] = value;
        }
      }

      public string StopFileName
      {
        get
        {
          return ManagementBaseObject["StopFileName"] as string;
        }
        set
        {
          ManagementBaseObject["StopFileName"] = value;
        }
      }

      public CIM_DataFile_DeleteExReturnValue(ManagementBaseObject obj)
      {
        ManagementBaseObject = obj;
      }

    }

    /// <summary>
    /// Has the same shape as CIM_DataFile_TakeOwnerShipExReturnValue, but wraps CompressEx output.
    /// </summary>
    public class CIM_DataFile_CompressExReturnValue
    {

      public ManagementBaseObject ManagementBaseObject { get; set; }

      public uint? ReturnValue
      {
        get
        {
          return ManagementBaseObject["ReturnValue"] as uint?;
        }
        set
        {
          ManagementBaseObject["ReturnValue"] = value;
        }
      }

      public string StopFileName
      {
        get
        {
          return ManagementBaseObject["StopFileName"] as string;
        }
        set
        {
          ManagementBaseObject["StopFileName"] = value;
        }
      }

      public CIM_DataFile_CompressExReturnValue(ManagementBaseObject obj)
      {
        ManagementBaseObject = obj;
      }

    }

    /// <summary>
    /// Has the same shape as CIM_DataFile_TakeOwnerShipExReturnValue, but wraps UncompressEx
    /// output.
    /// </summary>
    public class CIM_DataFile_UncompressExReturnValue
    {

      public ManagementBaseObject ManagementBaseObject { get; set; }

      public uint? ReturnValue
      {
        get
        {
          return ManagementBaseObject["ReturnValue"] as uint?;
        }
        set
        {
          ManagementBaseObject["ReturnValue"] = value;
        }
      }

      public string StopFileName
      {
        get
        {
          return ManagementBaseObject["StopFileName"] as string;
        }
        set
        {
          ManagementBaseObject["StopFileName"] = value;
        }
      }

      public CIM_DataFile_UncompressExReturnValue(ManagementBaseObject obj)
      {
        ManagementBaseObject = obj;
      }

    }
  }
}
