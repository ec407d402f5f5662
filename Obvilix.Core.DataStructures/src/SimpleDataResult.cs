/*
 * Obsolete base for display results: a title, subtext, optional action and success flag that can
 * become a ViewItem, a string parameter map or a grid row. ToOutputParameters and ToGridRow walk
 * the runtime type's properties by reflection, so a subclass adds columns just by declaring
 * properties. Any property that is itself a SimpleDataResult is flattened into the parent's map
 * recursively.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections;
using System.Reflection;

namespace Obvilix.Core.DataStructures {
  [Obsolete("Removed in 4.0.")]
  [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Data_Display_Classes")]
  public class SimpleDataResult {
    /// <summary>
    /// ViewItems starts empty and has no DataMember, so it is not part of the serialized form.
    /// </summary>
    public SimpleDataResult() {
      this.ViewItems = new List<Tuple<int, ViewItem>>();
    }

    [DataMember]
    public string Title { get; set; }

    [DataMember]
    public string SubText { get; set; }

    [DataMember]
    [HideFromGridRow]
    public PluginAction Action { get; set; }

    [DataMember]
    [HideFromGridRow]
    public bool Success { get; set; }

    [HideFromGridRow]
    public IList<Tuple<int, ViewItem>> ViewItems { get; set; }

    public virtual ViewItem ToViewItem() {
      return new ViewItem(this.Title, this.SubText, this.Action);
    }

    /// <summary>
    /// Each readable runtime property becomes an entry keyed by its name, with a null value written
    /// as "". A nested result's entries are merged only where the key is still free. A later plain
    /// property whose name is already taken makes Add throw inside the try and is skipped.
    /// </summary>
    public virtual Dictionary<string, string> ToOutputParameters() {
      var retVal = new Dictionary<string, string>();


      foreach (var prop in this.GetType().GetRuntimeProperties()) {

        if (typeof(SimpleDataResult).GetTypeInfo().IsAssignableFrom(prop.PropertyType.GetTypeInfo())) {

          var subItem = (SimpleDataResult)prop.GetMethod.Invoke(this, new object[] { });
          // A null nested result still yields a key, with an empty value, under the parent
          // property's name.
          if (subItem == null)
            retVal.Add(prop.Name, "");
          else {
            var subData = subItem.ToOutputParameters();
            foreach (var subField in subData) {
              if (!retVal.ContainsKey(subField.Key))
                retVal.Add(subField.Key, subField.Value);
            }
          }


        }
        else {
          // Getter failures and duplicate keys are swallowed here, so such a property is simply
          // absent from the output.
          try {
            retVal.Add(prop.Name, prop.GetMethod.Invoke(this, new object[] { })?.ToString() ?? "");
          }
          catch {
          }

        }
      }
      return retVal;
    }

    /// <summary>
    /// Same reflection walk as ToOutputParameters, with four differences: values stay objects,
    /// HideFromGridRow properties are skipped, DisplayName can rename a column, and a later plain
    /// property overwrites an existing column instead of being dropped.
    /// </summary>
    public virtual Dictionary<string, object> ToGridRow() {

      var retVal = new Dictionary<string, object>();
      foreach (var prop in this.GetType().GetRuntimeProperties()) {

        if (prop.GetCustomAttribute<HideFromGridRow>() != null) {
          continue;
        }

        string columnName = prop.Name;
        // Title and SubText become columns only on a plain SimpleDataResult; subclasses leave them
        // out of the row.
        if (this.GetType() != typeof(SimpleDataResult) && (columnName == "Title" || columnName == "SubText"))
          continue;

        DisplayName name = prop.GetCustomAttribute<DisplayName>();
        if (!string.IsNullOrEmpty(name?.Value))
        {
          columnName = name.Value;
        }

        // A null nested result gives an empty-string column under the parent's (possibly renamed)
        // name. A non-null one contributes its own row, and keys already present win.
        if (typeof(SimpleDataResult).GetTypeInfo().IsAssignableFrom(prop.PropertyType.GetTypeInfo())) {

          var subItem = (SimpleDataResult)prop.GetMethod.Invoke(this, new object[] { });
          if (subItem == null)
            retVal.Add(columnName, "");
          else {
            var subData = subItem.ToGridRow();
            foreach (var subField in subData) {
              if (!retVal.ContainsKey(subField.Key))
                retVal.Add(subField.Key, subField.Value);
            }
          }


        }
        else {
          // Exceptions from the getter are swallowed, leaving the column out.
          try {
            var value = prop.GetMethod.Invoke(this, new object[] { });
            if (!retVal.ContainsKey(columnName)) {
              retVal.Add(columnName, value);
            }
            else {
              retVal[columnName] = value;
            }
          }
          catch {
          }

        }
      }
      return retVal;
    }





  }
}
