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
            Console.WriteLine("Registered: " + op.IsRegited());
            if (op.IsRegited())
            {
                Console.WriteLine("Code: " + op.ReadRegCode());
            }
        }
    }
}
