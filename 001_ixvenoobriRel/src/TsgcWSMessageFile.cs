/*
 * Holds the fields of one file-transfer message and converts them to and from a flat key/value
 * text. GetText writes every field under a "MessageFile." key, passing each string through
 * Helpers.Base64Encode and writing each number as is. ReadText parses that text back with
 * Helpers.GetDictionary and the matching decode calls, so both methods must keep the same twelve
 * key names.
 */
namespace ixveno.obriRel
{
  using System;
  using System.Collections.Generic;
  //---------------------------------------------------------------------------
  public class TsgcWSMessageFile
  {
    #region Private vars
    private int bufferSize = 0;
    private String channel = "";
    private String method = "";
    private String fileId = "";
    private String data = "";
    private String fileName = "";
    private long filePosition = 0;
    private long fileSize = 0;
    private String id = "";
    private String qos = "";
    private String streaming = "";
    private String text = "";
    #endregion
    //-------------------------------------------------------------------------

    #region Properties

    public int BufferSize
    {
      get { return bufferSize; }
      set { bufferSize = value; }
    }

    public String Channel
    {
      get { return channel; }
      set { channel = value; }
    }

    public String Method
    {
      get { return method; }
      set { method = value; }
    }

    public String FileId
    {
      get { return fileId; }
      set { fileId = value; }
    }

    public String Data
    {
      get { return data; }
      set { data = value; }
    }

    public String FileName
    {
      get { return fileName; }
      set { fileName = value; }
    }

    public long FilePosition
    {
      get { return filePosition; }
      set { filePosition = value; }
    }

    public long FileSize
    {
      get { return fileSize; }
      set { fileSize = value; }
    }

    public String Id
    {
      get { return id; }
      set { id = value; }
    }

    public String QoS
    {
      get { return qos; }
      set { qos = value; }
    }

    public String Streaming
    {
      get { return streaming; }
      set { streaming = value; }
    }

    public String Text
    {
      get { return text; }
      set { text = value; }
    }
    #endregion

    #region Internal methods
    /// <summary>
    /// Each entry is a key, Const.CS_DELIMITER_KEYPAIR and a value, and Const.CS_DELIMITER_CHAR
    /// separates the entries; the final Text entry gets no trailing delimiter.
    /// </summary>
    internal protected String GetText()
    {
      String lText;
      // BufferSize, FilePosition and FileSize are appended without encoding, so a FileSize of 2048
      // appears in the text as 2048.
      lText = "MessageFile.BufferSize" + Const.CS_DELIMITER_KEYPAIR + this.BufferSize + Const.CS_DELIMITER_CHAR;
      lText = lText + "MessageFile.Channel" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(this.Channel) + Const.CS_DELIMITER_CHAR;
      lText = lText + "MessageFile.Method" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(this.Method) + Const.CS_DELIMITER_CHAR;
      lText = lText + "MessageFile.FileId" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(this.FileId) + Const.CS_DELIMITER_CHAR;
      lText = lText + "MessageFile.Data" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(this.Data) + Const.CS_DELIMITER_CHAR;
      lText = lText + "MessageFile.FileName" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(this.FileName) + Const.CS_DELIMITER_CHAR;
      lText = lText + "MessageFile.FilePosition" + Const.CS_DELIMITER_KEYPAIR + this.FilePosition + Const.CS_DELIMITER_CHAR;
      lText = lText + "MessageFile.FileSize" + Const.CS_DELIMITER_KEYPAIR + this.FileSize + Const.CS_DELIMITER_CHAR;
      lText = lText + "MessageFile.Id" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(this.Id) + Const.CS_DELIMITER_CHAR;
      lText = lText + "MessageFile.QoS" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(this.QoS) + Const.CS_DELIMITER_CHAR;
      lText = lText + "MessageFile.Streaming" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(this.Streaming) + Const.CS_DELIMITER_CHAR;
      lText = lText + "MessageFile.Text" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(this.Text);
      return lText;
    }
    internal protected void ReadText(String Text)
    {
      // Null or empty input returns at once and changes nothing, so a freshly created object keeps
      // its defaults of empty strings and zeros.
      if (string.IsNullOrEmpty(Text)) return;

      // Every key is read with the dictionary indexer, so text missing any of the twelve keys
      // throws KeyNotFoundException partway through, with the earlier fields already overwritten.
      Dictionary<string, string> lMF = Helpers.GetDictionary(Text);
      // Non-numeric text for BufferSize, FilePosition or FileSize makes int.Parse or long.Parse
      // throw at that point.
      this.BufferSize = int.Parse(lMF["MessageFile.BufferSize"]);
      this.Channel = Helpers.Base64Decode(lMF["MessageFile.Channel"]);
      this.Method = Helpers.Base64Decode(lMF["MessageFile.Method"]);
      this.FileId = Helpers.Base64Decode(lMF["MessageFile.FileId"]);
      this.Data = Helpers.Base64Decode(lMF["MessageFile.Data"]);
      this.FileName = Helpers.Base64Decode(lMF["MessageFile.FileName"]);
      this.FilePosition = long.Parse(lMF["MessageFile.FilePosition"]);
      this.FileSize = long.Parse(lMF["MessageFile.FileSize"]);
      this.Id = Helpers.Base64Decode(lMF["MessageFile.Id"]);
      this.QoS = Helpers.Base64Decode(lMF["MessageFile.QoS"]);
      this.Streaming = Helpers.Base64Decode(lMF["MessageFile.Streaming"]);
      this.Text = Helpers.Base64Decode(lMF["MessageFile.Text"]);
    }
    #endregion
  }
}
