using System.Diagnostics;
using System.Globalization;

namespace TalviNix.BL.Brink;

/// <summary>
/// Writes technical messages (with a level and an exception) to the trace and to the log file in
/// the user's application data folder.
/// </summary>
public static class BLogging
{
    private static readonly object s_Slot = new();

    public static string LogBestand => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TalviNix", "TalviNix.log");

    public static void MeldingLoggen(string melding) => MeldingLoggen(melding, TraceLevel.Info, null);

    public static void MeldingLoggen(string melding, TraceLevel niveau) => MeldingLoggen(melding, niveau, null);

    public static void MeldingLoggen(string melding, TraceLevel niveau, Exception? exception)
    {
        string tekst = exception == null ? $"{niveau}: {melding}" : $"{niveau}: {melding}{Environment.NewLine}{exception}";
        Trace.WriteLine(tekst);
        WriteToLogFile(tekst);
    }

    /// <summary>
    /// As above, naming the part (bron) the message comes from.
    /// </summary>
    public static void MeldingLoggen(string melding, TraceLevel niveau, Exception? exception, string bron) => MeldingLoggen($"{bron}: {melding}", niveau, exception);

    /// <summary>
    /// Adds a line with the time to the log file; a file that cannot be written is skipped.
    /// </summary>
    public static void WriteToLogFile(string tekst)
    {
        try
        {
            lock (s_Slot)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(LogBestand)!);
                File.AppendAllText(LogBestand, $"{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)} {tekst}{Environment.NewLine}");
            }
        }
        catch (IOException)
        {
        }
        catch (UnauthorizedAccessException)
        {
        }
    }
}
