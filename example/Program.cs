/*
 * Prints a few localized strings for a culture named on the command line, then looks up any
 * further arguments as resource keys.
 */
using System;
using System.Globalization;
using Localization.Resx;

namespace Example
{
    internal class Program
    {
        // Usage: Example [culture] [key ...]
        private static void Main(string[] args)
        {
            // Index of the first key argument; it moves to 1 only when args[0] names a culture, so
            // an unrecognized first argument is looked up as a key instead.
            int first = 0;
            CultureInfo culture = args.Length > 0 ? FindCulture(args[0]) : null;
            if (culture != null)
            {
                Resources.Culture = culture;
                first = 1;
            }

            // A null Resources.Culture makes lookups use the current UI culture, so that culture's
            // name is printed instead.
            Console.WriteLine("Culture: " + (Resources.Culture?.Name ?? CultureInfo.CurrentUICulture.Name));
            Console.WriteLine("LauncherName = " + Resources.LauncherName);
            Console.WriteLine("StartGame = " + Resources.StartGame);
            Console.WriteLine("Cancel = " + Resources.Cancel);

            for (int i = first; i < args.Length; i++)
            {
                Console.WriteLine(args[i] + " = " + Resources.ResourceManager.GetString(args[i], Resources.Culture));
            }
        }

        private static CultureInfo FindCulture(string name)
        {
            try
            {
                // Passing true accepts only predefined cultures; any other name throws and yields
                // null.
                return CultureInfo.GetCultureInfo(name, true);
            }
            catch (CultureNotFoundException)
            {
                return null;
            }
        }
    }
}
