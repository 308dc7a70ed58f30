/*
 * Forwards formatted text to the console only when the static dodebug flag is set.
 */
using System;
using System.Diagnostics;

namespace evnerel
{
    public class Debug
    {
        /// <summary>
        /// Starts false and nothing here sets it, so both writers stay silent.
        /// </summary>
        static bool dodebug = false;

        public static void WriteLine(string fmt, params object[] args)
        {
            if (dodebug)
                Console.WriteLine(fmt, args);
        }
        /** Debug write without end of line.
	    */
        public static void Write(string fmt, params object[] args)
        {
            if (dodebug)
                Console.Write(fmt, args);
        } /* Write */

    };

}
