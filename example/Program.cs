/*
 * Optionally passes the first command-line argument to WriteRegCode, then prints whether the trial
 * is over and whether registration is present, showing the stored code only when it is.
 */
using System;
using RegTable;

namespace Example
{
    class Program
    {
        static void Main(string[] args)
        {
            Opperations op = new Opperations();
            if (args.Length > 0)
            {
                op.WriteRegCode(args[0]);
            }
            Console.WriteLine("Trial over: " + op.isOutDate());
            bool registered = op.IsRegited();
            Console.WriteLine("Registered: " + registered);
            if (registered)
            {
                Console.WriteLine("Code: " + op.ReadRegCode());
            }
        }
    }
}
