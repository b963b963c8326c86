/*
 * Formats a byte count as megabytes of 1024*1024 bytes with exactly two decimals, rounding half up
 * and carrying into the whole part.
 */
using System;


namespace FileServerFrontEnd
{
    public class NumericUtils
    {
        public static string convertByteToMBString(ulong fileSize)
        {
            string tmpstr;
            UInt64 num1;
            UInt64 megaBytes;
            UInt64 mbDec;

            num1 = 1024 * 1024;

            megaBytes = fileSize / num1;

            mbDec = (fileSize % num1) * 1000 / num1;

            // Example: 1572864 bytes gives 1 MB, remainder 524288, 500 thousandths, 50 hundredths,
            // so "1.50"; a remainder of 1048575 yields 999, rounds to 100 and carries.
            mbDec = (mbDec + 5) / 10; /* round to 2 decimal places */

            if (mbDec == 100) /* From rounding */
            {
                megaBytes++; /* Add 1 to MegaBytes */
                mbDec = 0;
            }

            tmpstr = megaBytes.ToString();
            tmpstr += ".";
            if (10 > mbDec)
                tmpstr += "0";

            tmpstr += mbDec.ToString();

            return tmpstr;
        }
    }
}
