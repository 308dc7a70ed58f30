/*
 * Converts a mode name into the integer value of the matching iomode member.
 */
using evnerel;
using evnerel.fusion;

namespace evnerel
{
    namespace fusion
    {
        public partial class Parameters
        {
            /// <summary>
            /// Matching is exact and case-sensitive, so "Read", null or any unlisted string returns
            /// -1, which callers must treat as no match.
            /// </summary>
            static int String_to_iomode_value(string v)
            {
                if      (v == "read")
                    return (int)iomode.read;
                else if (v == "write")
                    return (int)iomode.write;
                else if (v == "readwrite")
                    return (int)iomode.readwrite;
                else
                    return -1;
            }
        }
    }
}
