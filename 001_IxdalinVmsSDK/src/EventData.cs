using System;
using System.Collections.Generic;
using System.Text;

namespace Ixdalin.Vms.SDK
{
  /// <summary>
  /// Contains information about a client event that has occured.
  /// The information is available as properties.
  /// </summary>
  /// <remarks>This class is quite general - depending on the event type you want to get information about, you must know
  ///          which properties are available within the <see cref="EventData"/> object. The specific information for
  ///          a specific event type can be retrieved using <see cref="EventData"/>[string key], where the possible keys
  ///          are named after the event variables available for that event type. </remarks>
  [Serializable]
  public class EventData : IEnumerable<KeyValuePair<String, String>>
  {
    /// <summary>
    /// Contains information about a state change.
    /// </summary>
    [Serializable]
    public class StateInfo
    {
      /// <summary>
      /// The old state, or an empty string if not available.
      /// </summary>
      public readonly String Old;

      /// <summary>
      /// The new state, or an empty string if not available.
      /// </summary>
      public readonly String New;
      
      /// <summary>
      /// indicates whether the data provided is valid.
      /// </summary>
      public readonly bool IsValid;

      /// <summary>
      /// IsValid becomes true when either NewState or OldState is present. A missing key leaves
      /// that side as an empty string, never null. A null dictionary throws here.
      /// </summary>
      internal StateInfo (Dictionary<String,String> data)
      {
        if (!data.TryGetValue ("NewState", out New))
        {
          New = "";
        }
        else
        {
          IsValid = true;
        }
        if (!data.TryGetValue ("OldState", out Old))
        {
          Old = "";
        }
        else
        {
          IsValid = true;
        }
      }
    }
    /// <summary>
    /// The event type.
    /// </summary>
    public readonly string Type;

    /// <summary>
    /// The <see cref="Device">Device</see> that caused the event.
    /// </summary>
    public readonly Device Device;

    /// <summary>
    /// The name of the device.
    /// </summary>
    public readonly string DeviceName;

    /// <summary>
    /// The time the event occured.
    /// </summary>
    public readonly DateTime Time;

    /// <summary>
    /// Information about a state change.
    /// </summary>
    public readonly StateInfo State;
    /// <summary>
    /// Holds the caller's dictionary reference, not a copy, so later changes to it show through the
    /// indexer and the enumerator.
    /// </summary>
    private readonly Dictionary<string, string> data;

    /// <summary>
    /// Gets a value for an event variable available for the fired event type.
    /// </summary>
    /// <param name="key">The name of the event variable of type <see cref="String"/>.</param>
    /// <remarks>If the value is not available, empty string is returned.</remarks>
    /// <returns>The value of the specified event variable of type <see cref="String"/>.</returns>
    public String this[string key]
    {
      // Passes "" as the default, so a missing key and a key with an empty value look the same.
      get { return this[key, ""]; }
    }

    /// <summary>
    /// Gets a value for an event variable available for the fired event type.
    /// </summary>
    /// <param name="key">The name of the event variable of type <see cref="String"/>.</param>
    /// <param name="default_result">The value that is returned if the specified event variable is not available or can't be extracted.</param>
    /// <remarks>If the value is not available, the provided parameter default_result will be returned.</remarks>
    /// <returns>The value of the specified event variable of type <see cref="String"/>.</returns>
    public String this[string key, string default_result]
    {
      get
      {
        string result;
        // A null key makes TryGetValue throw. The default is used only for a missing key; a stored
        // null value is returned as null.
        if (!data.TryGetValue(key, out result))
        {
          result = default_result;
        }
        return result;
      }
    }

    /// <summary>
    /// Returns the enumeration of tuples key|value of the fired event type that is available for each at runtime.
    /// </summary>
    /// <returns>The enumeration of tuples key|value of variables of type <see cref="String"/>.</returns>
    public IEnumerator<KeyValuePair<String, String>> GetEnumerator()
    {
      return data.GetEnumerator();
    }

    /// <summary>
    /// non-generic enumerator (mandatory to implement)
    /// </summary>
    /// <returns>The enumerator over the event variables.</returns>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return data.GetEnumerator();
    }

    /// <summary>
    /// Get a human readable string.
    /// </summary>
    /// <returns>the string representation of the event.</returns>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder(256);
      // Device prints through SdkHandle.ToString. Pairs follow dictionary enumeration order, one "
      // [key]: value" line each.
      sb.AppendFormat("Device {0} fired {1} at {2} with the following data:\n", Device, Type, Time);
      foreach (KeyValuePair<string, string> kvp in data)
      {
        sb.Append(" [");
        sb.Append(kvp.Key);
        sb.Append("]: ");
        sb.Append(kvp.Value);
        sb.Append('\n');
      }
      return sb.ToString();
    }

    /// <summary>
    /// State is derived from data once, here, and keeps its strings even if the dictionary changes
    /// afterwards.
    /// </summary>
    public EventData(string type, Device device, string deviceName, DateTime time, Dictionary < string, string > data)
    {
      this.Type = type;
      this.Device = device;
      this.DeviceName = deviceName;
      this.Time = time;
      this.data = data;
      this.State = new StateInfo(data);
    }
  }
}
