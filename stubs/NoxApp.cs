// Stand-in for NOXAPPCOMLib.NoxAppClass, the driver of the USB key device that softkey.cs asks for
// a licence key. The device is not rebuilt: no key is ever found, so both calls answer non-zero
// and the trial limits stay in force.
namespace NOXAPPCOMLib
{
    public class NoxAppClass
    {
        public int NoxFind(int userId, ref int handle, ref int count)
        {
            count = 0;
            return 1;
        }

        public int NoxOpen(int handle, string password)
        {
            return 1;
        }
    }
}
