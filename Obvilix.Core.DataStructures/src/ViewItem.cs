/*
 * Obsolete display entry: a title, subtext, an optional PluginAction or link, a display style, and
 * a confirmation flag with its prompt. The action-based constructor copies the action's danger
 * settings and, for URI-type actions, parses the command as the link. ToSimpleDataResult carries
 * title, subtext and action back into a SimpleDataResult, mirroring SimpleDataResult.ToViewItem.
 */
using System;
using System.Dynamic;
using System.Runtime.Serialization;
using Obvilix.Core.DataStructures;

namespace Obvilix.Core.DataStructures {
  [Obsolete("Removed in 4.0.", true)]
  [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Data_Display_Classes")]
  public class ViewItem {

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Data_Display_Classes")]
    public enum ViewType {
      [EnumMember]
      View,
      [EnumMember]
      Action,
      [EnumMember]
      URI,
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Data_Display_Classes")]
    public enum ViewItemDisplayType {
      [EnumMember]
      Text,
      [EnumMember]
      SettingBool,
      [EnumMember]
      SettingText,
      [EnumMember]
      TextImage,
      [EnumMember]
      Button,
      [EnumMember]
      SettingPassword,
      [EnumMember]
      SettingDateTime,
      [EnumMember]
      DropDownMenu
    }

    public ViewItem() {
      this.DangerousAction = false;
    }

    public ViewItem(string title, string subText, PluginAction action) : this() {
      this.Title = title;
      this.SubText = subText;
      this.Action = action;

      // Without an action, DangerousAction keeps the false set by this().
      if (action != null) {
        this.DangerousAction = action.Dangerous;
        this.DangerActionPromptString = action.DangerousPromptString;
      }

      // A command that is not a valid absolute URI, such as "reports/list", throws inside the try
      // and leaves URI null.
      if (action != null && action.Type == ViewType.URI) {
        try {
          this.URI = new Uri(action.PluginCommand);
        }
        catch (Exception) {
        }
      }
      // This constructor always sets Text; any other display type must be assigned afterwards.
      this.DisplayType = ViewItemDisplayType.Text;
    }

    public ViewItem(string title, string subText, Uri uri) : this() {
      this.Title = title;
      this.SubText = subText;
      this.URI = uri;

      this.DisplayType = ViewItemDisplayType.Text;
    }

    [DataMember]
    public string Title { get; set; }

    [DataMember]
    public string SubText { get; set; }

    [DataMember]
    public PluginAction Action { get; set; }

    [DataMember]
    public Uri URI { get; set; }

    [DataMember]
    public ViewItemDisplayType DisplayType { get; set; }

    [DataMember]
    public bool DangerousAction { get; set; }

    [DataMember]
    public string DangerActionPromptString { get; set; }

    /// <summary>
    /// Only title, subtext and action carry over; URI, display type and the danger fields are
    /// dropped, and Success stays false.
    /// </summary>
    public SimpleDataResult ToSimpleDataResult() {
      return new SimpleDataResult() { Action = this.Action, Title = this.Title, SubText = this.SubText };
    }

  }
}
