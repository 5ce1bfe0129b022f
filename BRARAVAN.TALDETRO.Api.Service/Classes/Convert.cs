/*
 * Parses a string to an int, giving 0 when parsing fails, as for null, "" or "12a".
 */
using System;

namespace BRARAVAN.TALDETRO.Api.Service.Classes
{
    class Convert
    {
        public static int Val(string value)
        {
            int buffer = 0;

            int.TryParse(value, out buffer);

            return (buffer);
        }
    }
}
