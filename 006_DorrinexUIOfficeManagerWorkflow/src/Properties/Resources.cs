using System.Drawing;

namespace Dorrinex.UI.OfficeManager.Workflow.Properties
{
    /// <summary>
    /// The message box's icons. The images are not in this tree: blank placeholders stand for them.
    /// </summary>
    internal static class Resources
    {
        internal static Image error { get; } = new Bitmap(32, 32);
        internal static Image question { get; } = new Bitmap(32, 32);
        internal static Image warning { get; } = new Bitmap(32, 32);
        internal static Image INFO { get; } = new Bitmap(32, 32);
    }
}
