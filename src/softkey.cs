/*
 * locksoft asks NoxAppClass to find a device for a fixed user id and then to open the returned
 * handle with a password; a nonzero result from either call sets the shared StaticIni._key flag to
 * false, and nothing here sets it to true.
 */
using System;
using NOXAPPCOMLib;
using System.Windows.Forms;
namespace School
{
    class softkey
    {

        public static void locksoft(Form fm)
        {

            NoxAppClass noxapp = new NoxAppClass();
            int[] Handle = new int[8];
            int pc = 0;
            int userid;
            String password;
            userid = 428347651;
            if (noxapp.NoxFind(userid, ref Handle[0], ref pc) != 0)
            {
                StaticIni._key = false;
            }
            password = "<DONGLE_PASSWORD>";
            if (0 != noxapp.NoxOpen(Handle[0], password))
            {
                StaticIni._key = false;
            }
        }
    }
}
