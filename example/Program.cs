using System;
using System.IO;

namespace Example
{
    /// <summary>
    /// Starts the app, then runs the input lines from the file named as the argument, or from
    /// standard input, until they end or the app quits. The log goes to standard output.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length > 0 && !File.Exists(args[0]))
            {
                Console.WriteLine("no such input file: " + args[0]);
                return 1;
            }
            var input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
            App.Boot();
            App.Run(input);
            return 0;
        }
    }
}
