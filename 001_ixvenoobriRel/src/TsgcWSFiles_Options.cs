/*
 * Groups the file-transfer settings: buffer size, whether received and sent streams are cleared on
 * disconnect, and the save directory. It also holds a nested QoS options object, and
 * ExpandableObjectConverter lets a property grid expand the whole group.
 */
namespace ixveno.obriRel
{
  using System;
  using System.ComponentModel;

  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class TsgcWSFiles_Options
  {
    #region TsgcWSFiles_Options
    private TsgcWSFilesQoS_Options qos;
    /// <summary>
    /// Starts at 0 and is stored unchecked; the code that reads it decides what zero or a negative
    /// size means.
    /// </summary>
    private int bufferSize = 0;
    private bool clearReceivedStreamsOnDisconnect = true;
    private bool clearSentStreamsOnDisconnect = true;
    private string saveDirectory = "";

    public TsgcWSFiles_Options()
    {
      // Creating the QoS object in the constructor means QoS is non-null from the start; it
      // becomes null only if a caller assigns null through the setter.
      qos = new TsgcWSFilesQoS_Options();
    }
    #endregion

    #region Properties
    [Category("QoS"), Description("Quality of Service")]
    public TsgcWSFilesQoS_Options QoS
    {
      get { return qos; }
      set { qos = value; }
    }

    [Category("BufferSize"), Description("Size of the Buffer in bytes")]
    public int BufferSize
    {
      get { return bufferSize; }
      set { bufferSize = value; }
    }

    [Category("ClearReceivedStreamsOnDisconnect"), Description("Received Streams are cleared after Disconnect event.")]
    public bool ClearReceivedStreamsOnDisconnect
    {
      get { return clearReceivedStreamsOnDisconnect; }
      set { clearReceivedStreamsOnDisconnect = value; }
    }

    [Category("ClearSentStreamsOnDisconnect"), Description("Sent Streams are cleared after Disconnect event.")]
    public bool ClearSentStreamsOnDisconnect
    {
      get { return clearSentStreamsOnDisconnect; }
      set { clearSentStreamsOnDisconnect = value; }
    }

    [Category("SaveDirectory"), Description("Path where files are saved.")]
    public string SaveDirectory
    {
      get { return saveDirectory; }
      set { saveDirectory = value; }
    }
    #endregion
  }
}
