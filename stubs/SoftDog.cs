// Stand-in for the software licence dongle (加密狗) driver. The dongle is a licence device that
// can't be had here: this stand-in always refuses, so the program ends at its licence check.
namespace SoftDog
{
    public static class Dongle
    {
        /// <summary>No dongle is present: never registered.</summary>
        public static bool Check() => false;

        /// <summary>Registration needs the dongle: always refused.</summary>
        public static bool Register() => false;
    }
}
