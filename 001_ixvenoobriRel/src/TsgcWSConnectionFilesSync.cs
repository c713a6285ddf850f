/*
 * Carries one event's arguments, plus the Cancel, FileName and Accept values a handler may change,
 * across a SynchronizationContext Send or Post.
 */
namespace ixveno.obriRel
{
  public class TsgcWSConnectionFilesSync
  {
    public TsgcWSConnection Connection
    {
      get;
      set;
    }
    public TsgcWSMessageFile MessageFile
    {
      get;
      set;
    }
    public string Error
    {
      get;
      set;
    }

    public bool Cancel
    {
      get;
      set;
    }

    public string FileName
    {
      get;
      set;
    }

    public bool Accept
    {
      get;
      set;
    }

  }
}
