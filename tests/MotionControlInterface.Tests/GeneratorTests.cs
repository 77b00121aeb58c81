/*
 * Runs the file generators in a throwaway directory tree and checks what they write: the atan
 * lookup table as C array and data file, Graphviz and sequence-chart sources and a console command
 * list built from marker comments in C sources, and C and C# macros plus get/set switch code built
 * from an XDD file. Each test gets a fresh tree because xUnit creates a new instance per test and
 * disposes it afterwards. The constructor moves the process-wide working directory into the tree,
 * and Dispose moves it back.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MotionControlInterface.Drive.Utilities.FileGenerator;
using MotionControlInterface.utils.canopen;
using Xunit;

namespace MotionControlInterface.Tests
{
    public class GeneratorTests : IDisposable
    {
        readonly string oldDir = Environment.CurrentDirectory;
        readonly string root = Path.Combine(Path.GetTempPath(), "mci_gen_" + Guid.NewGuid().ToString("N"));
        readonly string work;

        // The generators write to GlobalResources/GeneratedFiles below the working directory and
        // read C sources from ../../Nios/dev, so the working directory sits two levels down.
        public GeneratorTests()
        {
            // Two levels below root, so ../../Nios/dev resolves to root/Nios/dev. The
            // GeneratedFiles folder is created up front because the generators write into it.
            work = Path.Combine(root, "app", "bin");
            Directory.CreateDirectory(Path.Combine(work, "GlobalResources", "GeneratedFiles"));
            Environment.CurrentDirectory = work;
        }

        /// <summary>
        /// Restores the working directory before deleting the tree, since the tree cannot be
        /// removed while it is still the current directory.
        /// </summary>
        public void Dispose()
        {
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(root, true);
        }

        /// <summary>
        /// The path is relative, so this reads from the current test's tree.
        /// </summary>
        static string Gen(string name) => File.ReadAllText("GlobalResources/GeneratedFiles/" + name);

        static void Write(string path, string text)
        {
            // Creates the missing parent folders so sources can go at any depth.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        [Fact]
        public void AtanTableIsAClosedCArrayAndDataFile()
        {
            // Writes TableAtan2.c and TableAtan2.dat into GeneratedFiles.
            FileGenAtanTable.generateAtanTableFile();

            string c = Gen("TableAtan2.c");
            Assert.Contains("int32_t tableAtan2[512] = {", c);
            Assert.EndsWith("};" + Environment.NewLine, c);
            // Takes everything after the first brace and strips the trailing newline, brace and
            // semicolon, leaving only the comma-separated numbers.
            string body = c.Substring(c.IndexOf('{') + 1).TrimEnd('\r', '\n', '}', ';');
            int[] values = body.Split(',').Select(s => int.Parse(s.Trim())).ToArray();
            Assert.Equal(512, values.Length);
            // Pins one table entry so that a change in scaling or formula shows.
            Assert.Equal(4836, values[256]);
            string[] dat = Gen("TableAtan2.dat").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(512, dat.Length);
            // The data file has one "index<TAB>value" line per entry, matching the C array.
            Assert.Equal("511\t" + values[511], dat[511].TrimEnd('\r'));
        }

        [Fact]
        public void DocFilesFromCSources()
        {
            string dev = Path.Combine(root, "Nios", "dev");
            // These sources exist but are empty, so they add no markers.
            foreach (string f in new[] { "control/profilemotion/TrajAccConst.c", "control/profilemotion/TrajJerkLimited.c",
                "control/homing/Homing.c", "control/interpolatedmotion/Interpolation.c", "control/camdisk/CAMDisk.c" })
                Write(Path.Combine(dev, f), "");
            // Only lines between the start and end markers count. A "@trans to X. label" line adds
            // an edge from the last @stt state, with the text after the dot as its label.
            // DOC_IGNORED lies after the end marker.
            Write(Path.Combine(dev, "flowcontrol/statemachine/DriveStateMachine.c"),
                "// @statemachine start\n//@stt DOC_IDLE\n//@trans to DOC_RUN. enable command\n" +
                "//@stt DOC_RUN\n//@trans to DOC_IDLE. disable\n// @statemachine end\n//@stt DOC_IGNORED\n");
            // Both files carry steps of sequence Boot. Steps are ordered by number, and start,
            // return and end mark the kind of arrow.
            Write(Path.Combine(dev, "Main.c"), "    CTRL_start(); //@seq.Boot.1.start\n    x = y; //@seq.Boot.2.end\n");
            Write(Path.Combine(dev, "control/Ctrl.c"), "void CTRL_start() { //@seq.Boot.1.return\n    LOG_done(); //@seq.Boot.2.start\n");
            Write(Path.Combine(dev, "hal/console/console.c"),
                "if(strcmp(\"stop\",cmd)==0) return STOP_THE_DRIVE;\nif(strcmp(\"go\",cmd)==0) return START_MOTION;\n");
            // stands in for msc-gen: writes the image next to the input
            string tool = Path.Combine(root, "mscgen.sh");
            // Needs a Unix shell and chmod, because the fake tool is a shell script.
            File.WriteAllText(tool, "#!/bin/sh\ncp \"$1\" \"${1%.signalling}.png\"\n");
            Process.Start("chmod", "+x " + tool).WaitForExit();
            // The trailing slash is kept because the image folder is passed as a path prefix.
            string img = Path.Combine(root, "img") + "/";
            Directory.CreateDirectory(img);

            FileGenDoc.makeStateMachineDocFiles(img);
            FileGenDoc.makeSequenceDocFiles(tool, img);
            FileGenDoc.makeConsoleDocFile();

            string gv = Gen("DriveStateMachine.gv");
            Assert.StartsWith("digraph states {", gv);
            Assert.Contains("\tDOC_IDLE [label = \"DOC_IDLE\"]", gv);
            Assert.Contains("\tDOC_IDLE -> DOC_RUN [label = \"enable command\"]", gv);
            Assert.Contains("\tDOC_RUN -> DOC_IDLE [label = \"disable\"]", gv);
            // Also checks that the state after the end marker is left out of the graph.
            Assert.DoesNotContain("DOC_IGNORED", gv);
            Assert.EndsWith("}" + Environment.NewLine, gv);

            string[] seq = Gen("seq_Boot.signalling").Replace("\r", "").Split('\n');
            Assert.Equal("title:sequence Boot;", seq[0]);
            Assert.Equal("Ctrl.c,Main.c;", seq[3]);
            Assert.Equal("Main.c->Ctrl.c:CTRL_start();", seq[4]);
            Assert.Equal("Main.c<-Ctrl.c:return;", seq[5]);
            Assert.Equal("Ctrl.c->Main.c:LOG_done();", seq[6]);
            Assert.True(File.Exists(img + "Boot.png"));

            string[] console = Gen("consoleDoc.txt").Replace("\r", "").Split('\n');
            // Entries are sorted by command, so go comes before stop although stop comes first in
            // the source. Each return code is lower-cased with underscores turned into spaces.
            Assert.Equal("go\t\t\t\tstart motion", console[2]);
            Assert.Equal("stop\t\t\t\tstop the drive", console[3]);
        }

        [Fact]
        public void DictionarySourcesFromXddFile()
        {
            // The header supplies the element count and the C variable names that the get/set code
            // refers to.
            Write("GlobalResources/Files/objects.h", "#define maxObjDicElements 2\n extern UNSIGNED16 p402_statusword;\n" +
                " extern IDENTITY_T p301_identity[1];\nVALUE_DESC_T x;\n");
            // A previous ObjDictMacros.cs is expected to be kept as a .bak copy.
            File.WriteAllText("GlobalResources/GeneratedFiles/ObjDictMacros.cs", "old");
            File.WriteAllText("dict.xdd", "<ISO15745ProfileContainer><ObjectList>\n" +
                "<CANopenObject index=\"6041\" name=\"Statusword\" objectType=\"7\" dataType=\"0006\" accessType=\"ro\" defaultValue=\"0\" lowLimit=\"0\" highLimit=\"0xFFFF\"/>\n" +
                "<CANopenObject index=\"1018\" name=\"Identity object\" objectType=\"9\" subNumber=\"2\">\n" +
                " <CANopenSubObject subIndex=\"00\" name=\"Number of entries\" objectType=\"7\" dataType=\"0005\" accessType=\"const\" defaultValue=\"1\" lowLimit=\"0\" highLimit=\"4\"/>\n" +
                " <CANopenSubObject subIndex=\"01\" name=\"Vendor-ID\" objectType=\"7\" dataType=\"0007\" accessType=\"ro\" defaultValue=\"0x1A2\" lowLimit=\"0\" highLimit=\"0xFFFFFFFF\"/>\n" +
                "</CANopenObject>\n" +
                "<CANopenObject index=\"8000\" name=\"Device name\" objectType=\"7\" dataType=\"0009\" accessType=\"ro\" defaultValue=\"-\" lowLimit=\"0\" highLimit=\"0\"/>\n" +
                "</ObjectList></ISO15745ProfileContainer>\n");

            // The run ends with an information box: close it once it shows.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); };
            timer.Start();
            // A null dictionary with true generates the source files from the XDD. The box shown
            // at the end runs a modal loop, which lets the timer close it.
            int n = CANopenDictionaryHandler.readFromXMLFile("dict.xdd", null, true);
            timer.Dispose();

            // Three top-level objects: Statusword, the identity record and the device name.
            Assert.Equal(3, n);
            string h = Gen("ObjDictMacros.h");
            Assert.Contains("#define OD_STATUSWORD (0x60410000)", h);
            Assert.Contains("#define OD_IDENTITY_OBJECT_VENDOR_ID (0x10180001)", h);
            Assert.EndsWith("#endif" + Environment.NewLine, h);
            string cs = Gen("ObjDictMacros.cs");
            Assert.Contains("        public const int OD_IDENTITY_OBJECT_NUMBER_OF_ENTRIES = 0x10180000;", cs);
            // Index 0x8000 gives 0x80000000, which is beyond int range, so the constant is written
            // with unchecked.
            Assert.Contains("        public const int OD_DEVICE_NAME = unchecked((int)0x80000000);", cs);
            Assert.EndsWith("    }" + Environment.NewLine + "}" + Environment.NewLine, cs);
            Assert.Equal("old", Gen("ObjDictMacros.cs.bak"));
            string get = Gen("GenericCommMngGet.c");
            // A record's sub-object is reached as a field of the extern array's variable, here
            // vendorId for Vendor-ID.
            Assert.Contains("        case OD_STATUSWORD: data = p402_statusword; break;", get);
            Assert.Contains("        case OD_IDENTITY_OBJECT_VENDOR_ID: data = p301_identity.vendorId; break;", get);
            Assert.Contains("    return data;", get);
            string set = Gen("GenericCommMngSet.c");
            Assert.Contains("        case OD_IDENTITY_OBJECT_NUMBER_OF_ENTRIES: p301_identity.numOfEntries = data; break;", set);
            // A key with no case falls through to the invalid index error.
            Assert.Contains("return APPERROR_SDO_WRITE_INVALID_INDEX_SUBINDEX;", set);
        }
    }
}
