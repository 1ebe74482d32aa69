// Replacement of the runtime units PABCSystem, __RedirectIOMode and PABCExtensions, written from this
// program's calls alone: random numbers and sleeping; the module hooks have nothing to do here.
using System.Collections.Generic;
using System.Threading;

namespace PABCSystem
{
    public class PABCSystem
    {
        public static Dictionary<string, string> __CONFIG__ = new Dictionary<string, string>();
        static System.Random random = new System.Random();

        public static void __InitModule__() { }
        public static void __FinalizeModule__() { }

        // An int from 0 to n - 1.
        public static int Random(int n) { return random.Next(n); }

        public static void Sleep(int ms) { Thread.Sleep(ms); }
    }
}

namespace __RedirectIOMode
{
    public class __RedirectIOMode
    {
        public static void __InitModule__() { }
    }
}

namespace PABCExtensions
{
    public class PABCExtensions
    {
        public static void __InitModule__() { }
    }
}
