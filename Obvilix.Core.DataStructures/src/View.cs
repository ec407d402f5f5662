/*
 * Obsolete serializable list of ViewItems with a plugin name and a search action. The constructors
 * that take items set PluginName from the last item that has an Action, so a later item's plugin
 * overrides an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.Core.DataStructures {
  [Obsolete("Removed in 4.0.", true)]
  [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Data_Display_Classes")]
  public class View {
    public View() {
      this.ViewItems = new List<ViewItem>();
    }
    /// <summary>
    /// A null element in list throws when its Action is read.
    /// </summary>
    public View(params ViewItem[] list) {
      this.ViewItems = new List<ViewItem>();
      foreach (var item in list) {
        if (item.Action != null) this.PluginName = item.Action.PluginName;
        this.ViewItems.Add(item);
      }
    }

    /// <summary>
    /// Copies the item list one level deep, sharing the ViewItem objects; SearchAction is not
    /// copied.
    /// </summary>
    public View(View view) {
      this.ViewItems = new List<ViewItem>();
      foreach (var item in view.ViewItems) {
        this.ViewItems.Add(item);
      }
      this.PluginName = view.PluginName;
    }

    public View(IList<ViewItem> viewItems) {
      this.ViewItems = new List<ViewItem>();
      foreach (var item in viewItems) {
        if (item.Action != null) this.PluginName = item.Action.PluginName;
        this.ViewItems.Add(item);
      }
    }

    [DataMember]
    public string PluginName { get; set; }

    public void Add(ViewItem viewItem) {
      this.ViewItems.Add(viewItem);
    }

    [DataMember]
    public string SearchAction { get; set; }

    [DataMember]
    public IList<ViewItem> ViewItems { get; set; }
  }
}
