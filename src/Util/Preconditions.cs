/*
 * Argument guards that throw ArgumentException with a message built from the argument name.
 */
using System;
using Quanevio;


namespace Quanevio.Util
{
    public static class Preconditions
    {
        public static void CheckArgument(bool? expression, string message)
        {
            // A null expression fails just as false does.
            if (expression == null || !(bool)expression) {
                throw new ArgumentException(message);
            }
        }

        public static void CheckNotNull(object argument, string name)
        {
            if (argument == null) {
                // A null argument is reported as ArgumentException, with the message "<name> must
                // not be null".
                throw new ArgumentException(name + " must not be null");
            }
        }

        public static void CheckNotEmpty(string argument, string name)
        {
            // Whitespace-only strings are rejected as well, through StringUtils.IsEmpty.
            if (StringUtils.IsEmpty(argument)) {
                throw new ArgumentException(name + " must not be empty");
            }
        }
    }
}
