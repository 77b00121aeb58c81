/*
 * Writes a 512-entry arctangent lookup table twice in the same loop: as a C array initialiser in
 * TableAtan2.c and as "index<TAB>value" lines in TableAtan2.dat. Both paths are relative to the
 * working directory, and the GeneratedFiles folder must already exist.
 */
using System;
using System.IO;
using MotionControlInterface.Drive.Utilities;

namespace MotionControlInterface.Drive.Utilities.FileGenerator
{
    public class FileGenAtanTable
    {
        public static void generateAtanTableFile()
        {
            string firstFileName = "GlobalResources/GeneratedFiles/TableAtan2.c";
            string secondFileName = "GlobalResources/GeneratedFiles/TableAtan2.dat";
            StreamWriter firstOutFile = new StreamWriter(firstFileName);
            StreamWriter secondOutFile = new StreamWriter(secondFileName);
            firstOutFile.WriteLine("/**");
            firstOutFile.WriteLine(" * \\copyright 2012 GALROZO Motion Control GmbH.");
            firstOutFile.WriteLine(" * \\author: Dr. Jane Doe.");
            firstOutFile.WriteLine(" * \\brief Table for atan2 function.");
            firstOutFile.WriteLine(" */");
            firstOutFile.WriteLine("int32_t tableAtan2[512] = {");
            const int max = 512;
            double cur;

            // Scales the angles so that atan(1) maps to 2^13 = 8192.
            double scale = Math.Pow(2, 13) / Math.Atan(1.0);
            for (int i = 0; i < max; i++)
            {
                // Entry i is round(scale·atan(i/512)). For example, i = 0 gives 0, i = 256 gives
                // round(10430.38·0.46365) = 4836, and i = 511 gives 8182.
                cur = scale * Math.Atan((double)i / 512.0);
                if (i < max - 1)
                {
                    firstOutFile.Write("\t" + (int)Math.Round(cur) + ",");
                }
                else
                {
                    firstOutFile.WriteLine("\t" + (int)Math.Round(cur));
                }
                // `max / 100` is the integer 5, so a line break follows entries 0, 5, 10 and so
                // on. The first row therefore holds one value and the later rows five.
                if (i % (max / 100) == 0)
                {
                    firstOutFile.WriteLine();
                }

                secondOutFile.WriteLine(i + "\t" + (int)Math.Round(cur));
            }
            firstOutFile.WriteLine("};");
            firstOutFile.Close();
            secondOutFile.Close();
        }
    }
}
