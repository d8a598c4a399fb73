// Stand-in for the obfuscator's runtime start-up call. It does nothing.
namespace cJxwT5Abi5ieaPFhYb
{
    public static class VGBw0HDkD6ecRxNgrT
    {
        public static void CcXDJGhzHlhlR()
        {
        }
    }
}
