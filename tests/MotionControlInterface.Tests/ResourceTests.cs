/*
 * Checks that the drive's object dictionary loads from the build output and from a small
 * hand-written XML file with the expected counts, keys and limits. It also checks that an
 * application setting written to the settings file comes back at startup.
 */
using System.Linq;
using System;
using System.IO;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.utils.canopen;
using Xunit;

namespace MotionControlInterface.Tests
{
    public class ResourceTests
    {
        /// <summary>
        /// The test application domain's base directory, which is the build output.
        /// </summary>
        static string BinDir => AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void DriveDictionaryLoadsFromBuildOutput()
        {
            Environment.CurrentDirectory = BinDir;
            CANopenObjectDictionary dict = new CANopenObjectDictionary();

            // The loader returns the number of top-level objects, which must equal the
            // CANopenObject elements in the same file; they are matched by local name so that any
            // XML namespace is ignored.
            int objects = CANopenDictionaryHandler.readFromXMLFile(ApplicationSettings.EdsFile, dict, false);

            Assert.Equal(System.Xml.Linq.XDocument.Load(ApplicationSettings.EdsFile).Descendants().Count(e => e.Name.LocalName == "CANopenObject"), objects);
            Assert.True(dict.list.ContainsKey(0x60410000) && dict.list.ContainsKey(0x60610000));
            // A key puts the object index in its upper 16 bits and the sub-index in its lower 16,
            // as the next test shows with index 2002, sub-index 01 stored as 0x20020001.
            CANopenObjectDictionary.CANopenDictEntry range = dict.list[0x3A120004]; // acceleration sensor range setting
            Assert.Equal((int)CANopenObjectDictionary.ObjectDataType.DATATYPE_UNSIGNED_INTEGER8, range.dataType);
            Assert.Equal(0, range.lowLimit);
            Assert.Equal(3u, range.highLimit);
        }

        [Fact]
        public void LimitsAreNotCarriedOverAndSubObjectsUseTheirOwnType()
        {
            string file = Path.GetTempFileName();
            // A has limits and B has none, so B would show -5 and 5 if A's values were carried
            // over; C is type 0009, while its sub-object D is 0004 with limits 0 to 100.
            File.WriteAllText(file, "<CANopenObjectList>" +
                "<CANopenObject index=\"2000\" name=\"A\" objectType=\"7\" dataType=\"0004\" defaultValue=\"1\" lowLimit=\"-5\" highLimit=\"5\"/>" +
                "<CANopenObject index=\"2001\" name=\"B\" objectType=\"7\" dataType=\"0004\"/>" +
                "<CANopenObject index=\"2002\" name=\"C\" objectType=\"9\" subNumber=\"1\" dataType=\"0009\" defaultValue=\"x\" lowLimit=\"0\" highLimit=\"0\">" +
                "<CANopenSubObject subIndex=\"01\" name=\"D\" objectType=\"7\" dataType=\"0004\" defaultValue=\"0\" lowLimit=\"0\" highLimit=\"100\"/>" +
                "</CANopenObject></CANopenObjectList>");
            CANopenObjectDictionary dict = new CANopenObjectDictionary();
            try
            {
                // Three, not four: sub-objects are stored but not counted.
                Assert.Equal(3, CANopenDictionaryHandler.readFromXMLFile(file, dict, false));
            }
            finally
            {
                File.Delete(file);
            }

            Assert.Equal(0, dict.list[0x20010000].lowLimit);
            Assert.Equal(0u, dict.list[0x20010000].highLimit);
            Assert.Equal(100u, dict.list[0x20020001].highLimit);
        }

        [Fact]
        public void WrittenSettingIsReadBackAtStartup()
        {
            int before = ApplicationSettings.CANopenNodeID;
            try
            {
                ApplicationSettings.CANopenNodeID = 42;
                ApplicationSettings.WriteAppSettingsFile();
                ApplicationSettings.CANopenNodeID = 1;
                // Reload drops the in-memory settings, so ReadStartupSettings has to take 42 from
                // the written file.
                Properties.Settings.Default.Reload();

                ApplicationSettings.ReadStartupSettings();

                Assert.Equal(42, ApplicationSettings.CANopenNodeID);
            }
            finally
            {
                // Restores and rewrites the previous node ID even when the assert fails.
                ApplicationSettings.CANopenNodeID = before;
                ApplicationSettings.WriteAppSettingsFile();
            }
        }
    }
}
