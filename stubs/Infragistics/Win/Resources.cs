// Stand-in for Infragistics: written from the program's callers, not the vendor's code.
// Each part of the library has its own set of customizable texts.
using Infragistics.Shared;

namespace Infragistics.Win
{
    public static class Resources
    {
        public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
    }
}

namespace Infragistics.Win.SupportDialogs
{
    public static class Resources
    {
        public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
    }
}

namespace Infragistics.Win.UltraWinDock
{
    public static class Resources
    {
        public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public static class Resources
    {
        public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
    }
}

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public static class Resources
    {
        public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
    }
}

namespace Infragistics.Win.UltraWinToolbars
{
    public static class Resources
    {
        public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
    }
}
