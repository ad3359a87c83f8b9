namespace Dorrinex.Diagnostics
{
    /// <summary>
    /// The suite's trace source; listeners are configured under its name in the program's .config.
    /// </summary>
    public class TraceSource : System.Diagnostics.TraceSource
    {
        public TraceSource(string name)
            : base(name)
        {
        }
    }
}
