using System.Windows.Forms;
using LanraVan.Interfaces;

namespace LanraVan.UI.WinForms.Extensions;

public static class ConfigurationFormStateExtensions
{
    /// <summary>
    /// Stores the form's position, size and state in scope; a minimized form is not stored.
    /// </summary>
    public static bool TrySetPosition(this IConfigurationValueRef<ConfigurationFormState> formState, Form form, string scope)
    {
        if (form.WindowState == FormWindowState.Minimized)
        {
            return false;
        }

        var bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
        formState.SetValue(new ConfigurationFormState
        {
            Left = bounds.Left,
            Top = bounds.Top,
            Width = bounds.Width,
            Height = bounds.Height,
            WindowState = form.WindowState,
        }, scope);
        return true;
    }

    /// <summary>
    /// Puts the form back where it was stored, when that place is on a screen.
    /// </summary>
    public static void RestoreFormPosition(this IConfigurationValueRef<ConfigurationFormState> formState, Form form)
    {
        var state = formState.Value;
        if (state == null || state.Width <= 0 || state.Height <= 0
            || !Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(state.Bounds)))
        {
            return;
        }

        form.StartPosition = FormStartPosition.Manual;
        form.Bounds = state.Bounds;
        form.WindowState = state.WindowState;
    }
}
