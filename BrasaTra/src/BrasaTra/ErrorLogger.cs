/*
 * Writes any caught exception, with its stack trace, to standard error.
 */
using System;

namespace BrasaTra
{
    public static class ErrorLogger
    {
        public static void ErrorLogg(Exception e)
        {
            Console.Error.WriteLine(e);
        }
    }
}
