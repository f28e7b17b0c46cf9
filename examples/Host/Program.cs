// The Android host's part and no more: starts the partner app's activity marked MainLauncher on the text screen
// and hands it the typed lines.
using System;
using System.Linq;
using System.Reflection;
using Android.App;

namespace Host
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var aplicativo = Assembly.Load(args.Length > 0 ? args[0] : "SyraBex.Zentero.Droid");
            var inicial = aplicativo.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Android.Screen.Start(inicial);
            Android.Screen.Run(Console.In, Console.Out);
        }
    }
}
