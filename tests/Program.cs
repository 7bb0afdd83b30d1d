using System;
using System.Runtime.InteropServices;

// Runs the tests in process, then leaves at once: at a normal exit Mono finalizes the WinForms
// controls the programs leave behind, and those finalizers talk to an X server that is already
// closing, which crashes the exit of a run that passed.
static class Program
{
    [DllImport("libc")]
    static extern void _exit(int status);

    public static int Main(string[] args)
    {
        int result = Xunit.Runner.InProc.SystemConsole.ConsoleRunner.Run(args).GetAwaiter().GetResult();
        Console.Out.Flush();
        _exit(result);
        return result;
    }
}
