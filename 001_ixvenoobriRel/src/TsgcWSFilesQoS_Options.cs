/*
 * Holds the quality-of-service settings for file messages: the level, and the Interval and Timeout
 * values (in seconds, per their descriptions), which default to qosLevel0, 60 and 300.
 */
namespace ixveno.obriRel
{
    using System.ComponentModel;
    using System.Threading;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSFilesQoS_Options
    {
      #region TsgcWSFilesQoS_Options
      /// <summary>
      /// The setters below do no range checks, so zero or negative values are stored exactly as
      /// given.
      /// </summary>
      private TwsQoS level = TwsQoS.qosLevel0;
      private int interval = 60;
      private int timeout = 300;
      #endregion
      //-------------------------------------------------------------------------

      #region Properties
      [Category("Level"), Description("Indicates the Quality Of Service of published message.")]
      public TwsQoS Level
      {
        get { return level; }
        set { level = value; }
      }

      [Category("Interval"), Description("Indicates the interval in seconds to check if messages has been ack.")]
      public int Interval
      {
        get { return interval; }
        set { interval = value; }
      }

      [Category("Timeout"), Description("Indicates the maximum time to wait in seconds before resend a message.")]
      public int Timeout
      {
        get { return timeout; }
        set { timeout = value; }
      }

      #endregion
    }
}
