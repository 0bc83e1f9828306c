// Stand-in for Infragistics (Infragistics.Win.FormattedLinkLabel): written from the program's callers, not the vendor's code.
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel;

/// <summary>
/// Label of formatted text: <see cref="Value"/> may hold &lt;a href="..."&gt;links&lt;/a&gt; and line
/// breaks (&lt;br/&gt;); other tags are dropped. A click on a link raises <see cref="LinkClicked"/>;
/// unless a handler sets OpenLink to false, a link with an address is opened.
/// </summary>
[ToolboxItem(true)]
public class UltraFormattedLinkLabel : LinkLabel
{
    private static readonly Regex s_Tags = new(@"<a(?:\s+href\s*=\s*[""']([^""']*)[""'])?[^>]*>(.*?)</a>|<br\s*/?>|<[^>]+>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    private object m_Value;

    public UltraFormattedLinkLabel()
    {
        AutoSize = false;
        LinkBehavior = LinkBehavior.HoverUnderline;
    }

    public new event LinkClickedEventHandler LinkClicked;

    /// <summary>The formatted text.</summary>
    public object Value
    {
        get => m_Value;
        set { m_Value = value; Show(value?.ToString() ?? string.Empty); }
    }

    /// <summary>
    /// In this stub, Appearance, SupportsZooming, TextRenderingMode, WrapText and BorderStyle are
    /// only stored and change nothing that is drawn. The library's label applies its appearance and
    /// draws the chosen border.
    /// </summary>
    public new Appearance Appearance { get; set; } = new Appearance();
    public bool SupportsZooming { get; set; }
    public bool UseAppStyling { get; set; } = true;
    public TextRenderingMode TextRenderingMode { get; set; }
    public bool WrapText { get; set; } = true;
    public UIElementBorderStyle BorderStyle { get; set; }

    private void Show(string formatted)
    {
        var text = new StringBuilder();
        var links = new List<(int Start, int Length, string Href)>();
        var last = 0;
        foreach (Match match in s_Tags.Matches(formatted))
        {
            text.Append(System.Net.WebUtility.HtmlDecode(formatted.Substring(last, match.Index - last)));
            last = match.Index + match.Length;
            if (match.Value.StartsWith("<br", StringComparison.OrdinalIgnoreCase)) text.Append(Environment.NewLine);
            else if (match.Groups[2].Success)
            {
                var label = System.Net.WebUtility.HtmlDecode(Regex.Replace(match.Groups[2].Value, "<[^>]+>", string.Empty));
                links.Add((text.Length, label.Length, match.Groups[1].Success ? match.Groups[1].Value : label));
                text.Append(label);
            }
        }
        text.Append(System.Net.WebUtility.HtmlDecode(formatted.Substring(last)));
        base.Text = text.ToString();
        Links.Clear();
        foreach (var (start, length, href) in links) Links.Add(start, length, href);
    }

    protected override void OnLinkClicked(System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        base.OnLinkClicked(e);
        var link = e.Link;
        var args = new LinkClickedEventArgs(link.LinkData as string, Text.Substring(link.Start, link.Length));
        LinkClicked?.Invoke(this, args);
        if (args.OpenLink && Uri.TryCreate(args.LinkRef, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            Process.Start(new ProcessStartInfo(uri.AbsoluteUri) { UseShellExecute = true });
    }
}

public class LinkClickedEventArgs : EventArgs
{
    public LinkClickedEventArgs(string linkRef, string linkText) { LinkRef = linkRef; LinkText = linkText; }
    public string LinkRef { get; }
    public string LinkText { get; }
    /// <summary>Set false to keep the link from being opened.</summary>
    public bool OpenLink { get; set; } = true;
}

public delegate void LinkClickedEventHandler(object sender, LinkClickedEventArgs e);
