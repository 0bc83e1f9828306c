// Stand-in for Infragistics (Infragistics.Win / Infragistics.Win.UltraWinToolbars): written from the program's callers, not the vendor's code.
// The stand-in draws with plain Windows Forms controls and has no element tree of its own, so a
// creation filter set on a manager is kept but never called.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>A drawn part of a control.</summary>
    public abstract class UIElement
    {
        private readonly List<UIElement> m_Children = new();

        protected UIElement(UIElement parent)
        {
            Parent = parent;
            parent?.m_Children.Add(this);
        }

        public UIElement Parent { get; }
        public Rectangle Rect { get; set; }
        public IReadOnlyList<UIElement> ChildElements => m_Children;

        /// <summary>The first element below this one of the given type, or null.</summary>
        public UIElement GetDescendant(Type type)
        {
            foreach (var child in m_Children)
            {
                if (type.IsInstanceOfType(child)) return child;
                var found = child.GetDescendant(type);
                if (found != null) return found;
            }
            return null;
        }
    }

    /// <summary>The text shown by an editor (an item's or cell's text).</summary>
    public class EditorWithTextDisplayTextUIElement : UIElement
    {
        public EditorWithTextDisplayTextUIElement(Rectangle rect) : base(null) => Rect = rect;
    }

    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element) => Element = element;
        public UIElement Element { get; }
    }

    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    /// <summary>The editor of a value being edited.</summary>
    public class EmbeddableEditorBase
    {
        public object Value { get; set; }
    }

    /// <summary>Lets a program change elements as they are created.</summary>
    public interface IUIElementCreationFilter
    {
        void AfterCreateChildElements(UIElement parent);
        bool BeforeCreateChildElements(UIElement parent);
    }
}

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>The element of a tool that holds a control.</summary>
    public class ControlContainerToolUIElement : UIElement
    {
        public ControlContainerToolUIElement(UIElement parent, UltraToolbarsManager manager, Control control) : base(parent)
        {
            ToolbarsManager = manager;
            ContainedControl = control;
        }

        public UltraToolbarsManager ToolbarsManager { get; }
        public Control ContainedControl { get; }
    }

    /// <summary>The content area of the application menu.</summary>
    public class BackStageContentAreaUIElement : UIElement
    {
        public BackStageContentAreaUIElement(UIElement parent) : base(parent) { }
    }

    /// <summary>The menu part of the application menu's content area.</summary>
    public class BackStageContentAreaMenuUIElement : UIElement
    {
        public BackStageContentAreaMenuUIElement(UIElement parent) : base(parent) { }
    }
}
