using System;
using Common.Foundation.Global.Sys;

// Example of the process helper library: prints what it finds on this machine.
static class Program
{
    static void Main()
    {
        Console.WriteLine("IsDorrinexRunning:   " + ProcessHelper.IsDorrinexRunning());
        Console.WriteLine("IsDocuwareAvailable: " + ProcessHelper.IsDocuwareAvailable());
        Console.WriteLine("ZmistPath:           '" + ProcessHelper.ZmistPath + "'");
    }
}
