/*
 * Declares clipboard read and write operations, keyed either by an explicit format string or by a
 * type argument.
 */
namespace TalviNix.UI.Programma
{
  public interface IClipboardManager
  {
    void Schrijven<T> (object data);
    void Schrijven (string format, object data);
    /// <summary>
    /// The params tuple array lets several format and data pairs be written in one call.
    /// </summary>
    void Schrijven (params (string format, object data)[] items);
    void Schrijven<T, U> (object data1, object data2);

    /// <summary>
    /// The clipboardIsLeeg out flag comes back beside the result; converteer is false when omitted.
    /// </summary>
    T TryLezen<T> (string format, out bool clipboardIsLeeg, bool converteer = false);
    T TryLezen<T> (out bool clipboardIsLeeg, bool converteer = false);
    TOut TryLezen<TOut, TIn> (out bool clipboardIsLeeg, bool converteer = false);
    bool HeeftDataMetFormat (string format, out bool clipboardIsLeeg, bool converteer = false);
    bool HeeftDataMetFormat<T> (out bool clipboardIsLeeg, bool converteer = false);
  }
}
