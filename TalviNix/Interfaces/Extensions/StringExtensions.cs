using System.IO;
using System.Text.RegularExpressions;

namespace TalviNix.Interfaces.Extensions;

public static class StringExtensions
{
    /// <summary>
    /// A bare drive such as "C:" becomes "C:\", so it refers to the drive root and not to the
    /// current directory on that drive; other paths pass through unchanged.
    /// </summary>
    public static string SanitizePath(this string path)
    {
        if (path == null || path.Length != 2)
        {
            return path!;
        }

        return new Regex("[A-Za-z]:").IsMatch(path) ? path + Path.DirectorySeparatorChar : path;
    }
}
