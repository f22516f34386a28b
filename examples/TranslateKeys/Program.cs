/*
 * Looks up the keys given after the set and language arguments through
 * ResourceLocalizer.TranslateKeys, prints each key beside its value, then prints the localizer's
 * ErrNotFound.
 */
using System;
using System.Linq;

// Usage: TranslateKeys.exe <set> <language> <key>...   e.g. Multi.Language.App en btn_save yes
class Program
{
    static void Main(string[] args)
    {
        var localizer = new Velvevia.ResourceLocalizer();
        // With fewer than two arguments, args[0] or args[1] throws IndexOutOfRangeException. A
        // null result is reported as an unknown set.
        string[] values = localizer.TranslateKeys(args.Skip(2).ToArray(), args[0], args[1], true);
        if (values == null)
        {
            Console.WriteLine("unknown set: " + args[0]);
            return;
        }
        for (int i = 0; i < values.Length; i++)
        {
            // values[i] is printed beside args[i + 2], so the output assumes the results come back
            // in the order of the keys.
            Console.WriteLine(args[i + 2] + " = " + values[i]);
        }
        Console.WriteLine("ErrNotFound = " + localizer.ErrNotFound);
    }
}
