namespace Dorrinex.Framework.Windows.MFCUIBase
{
    /// <summary>
    /// Window messages, as Windows numbers them.
    /// </summary>
    public enum WM
    {
        KEYDOWN = 0x0100,
    }

    /// <summary>
    /// Virtual key codes, as Windows numbers them.
    /// </summary>
    public enum VirtualKeys
    {
        F5 = 0x74,
    }
}
