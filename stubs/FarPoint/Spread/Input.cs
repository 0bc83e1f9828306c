// Stand-in for FarPoint Spread for WinForms (FarPoint.Win.Spread): keyboard maps. An input map
// ties a keystroke to an action name, the action map ties the name to an action. Only what
// TalviNix uses, written from its callers.
using System.Collections.Generic;
using System.Windows.Forms;

namespace FarPoint.Win.Spread
{
    /// <summary>A key with its modifiers, pressed or (onKeyRelease) released.</summary>
    public sealed class Keystroke
    {
        public Keystroke(Keys keyCode, Keys modifiers) : this(keyCode, modifiers, false)
        {
        }

        public Keystroke(Keys keyCode, Keys modifiers, bool onKeyRelease)
        {
            KeyCode = keyCode & Keys.KeyCode;
            Modifiers = modifiers & Keys.Modifiers;
            OnKeyRelease = onKeyRelease;
        }

        public Keys KeyCode { get; }
        public Keys Modifiers { get; }
        public bool OnKeyRelease { get; }

        public override bool Equals(object obj) =>
            obj is Keystroke k && k.KeyCode == KeyCode && k.Modifiers == Modifiers && k.OnKeyRelease == OnKeyRelease;

        public override int GetHashCode() => ((int)KeyCode | (int)Modifiers) ^ (OnKeyRelease ? 0x40000000 : 0);
    }

    /// <summary>Keystrokes and the names of the actions they start.</summary>
    public class InputMap
    {
        private readonly Dictionary<Keystroke, object> m_Map = new Dictionary<Keystroke, object>();

        /// <summary>Ties the keystroke to an action name; SpreadActions.None makes the spread ignore the key.</summary>
        public void Put(Keystroke keystroke, object actionMapKey) => m_Map[keystroke] = actionMapKey;

        /// <summary>The action name of the keystroke, or null when the keystroke is not mapped.</summary>
        internal object Get(Keystroke keystroke) => m_Map.TryGetValue(keystroke, out var v) ? v : null;
    }

    /// <summary>Action names and the actions behind them.</summary>
    public class ActionMap
    {
        private readonly Dictionary<object, Action> m_Map = new Dictionary<object, Action>();

        public void Put(object key, Action action) => m_Map[key] = action;

        internal Action Get(object key) => key != null && m_Map.TryGetValue(key, out var v) ? v : null;
    }

    /// <summary>Something the spread does on a key; <paramref name="sender"/> is the spread.</summary>
    public abstract class Action
    {
        public abstract void PerformAction(object sender);
    }

    /// <summary>The names of the spread's own actions.</summary>
    public static class SpreadActions
    {
        /// <summary>The key does nothing in the spread.</summary>
        public static readonly object None = "None";
        public static readonly object StartEditing = "StartEditing";
        public static readonly object StopEditing = "StopEditing";
        public static readonly object CancelEditing = "CancelEditing";
        public static readonly object ClipboardCopy = "ClipboardCopy";
        public static readonly object ClipboardCut = "ClipboardCut";
        public static readonly object ClipboardPaste = "ClipboardPaste";
        public static readonly object MoveToNextRow = "MoveToNextRow";
        public static readonly object MoveToPreviousRow = "MoveToPreviousRow";
        public static readonly object MoveToNextColumn = "MoveToNextColumn";
        public static readonly object MoveToPreviousColumn = "MoveToPreviousColumn";
        public static readonly object MoveToNextColumnWrap = "MoveToNextColumnWrap";
        public static readonly object MoveToPreviousColumnWrap = "MoveToPreviousColumnWrap";
        public static readonly object MoveToFirstColumn = "MoveToFirstColumn";
        public static readonly object MoveToLastColumn = "MoveToLastColumn";
        public static readonly object MoveToFirstRow = "MoveToFirstRow";
        public static readonly object MoveToLastRow = "MoveToLastRow";
        public static readonly object MoveToNextPageOfRows = "MoveToNextPageOfRows";
        public static readonly object MoveToPreviousPageOfRows = "MoveToPreviousPageOfRows";
        public static readonly object ExtendToNextRow = "ExtendToNextRow";
        public static readonly object ExtendToPreviousRow = "ExtendToPreviousRow";
        public static readonly object ExtendToNextColumn = "ExtendToNextColumn";
        public static readonly object ExtendToPreviousColumn = "ExtendToPreviousColumn";
        public static readonly object SelectAll = "SelectAll";
    }
}
