/*
 * Groups three consecutive int codes, from 0 to 2, as named constants.
 */
using System.Runtime.CompilerServices;
namespace evnerel
{
    public class mpsformattype
    {
        public const int strict = 0;
        public const int relaxed = 1;
        public const int free = 2;

    };

}
