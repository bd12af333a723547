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
            int first = 0;
            if (args.Length > 0 && IsCulture(args[0]))
            {
                Resources.Culture = new CultureInfo(args[0]);
                first = 1;
            }

            Console.WriteLine("Culture: " + (Resources.Culture?.Name ?? CultureInfo.CurrentUICulture.Name));
            Console.WriteLine("LauncherName = " + Resources.LauncherName);
            Console.WriteLine("StartGame = " + Resources.StartGame);
            Console.WriteLine("Cancel = " + Resources.Cancel);

            for (int i = first; i < args.Length; i++)
            {
                Console.WriteLine(args[i] + " = " + Resources.ResourceManager.GetString(args[i], Resources.Culture));
            }
        }

        private static bool IsCulture(string name)
        {
            try
            {
                CultureInfo.GetCultureInfo(name, true);
                return true;
            }
            catch (CultureNotFoundException)
            {
                return false;
            }
        }
    }
}
