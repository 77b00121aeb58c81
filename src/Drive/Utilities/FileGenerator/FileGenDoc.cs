/*
 * Builds documentation files by scanning C sources for tagged comments. `makeStateMachineDocFiles`
 * reads six fixed sources and turns the state and transition tags between start and end markers
 * into dot graphs, then renders each one to PNG with the external dot program.
 * `makeSequenceDocFiles` gathers sequence tags from the .c files under a root folder and merges
 * them into message sequences. It writes one .signalling file per sequence and runs a caller-given
 * executable to render it. `makeConsoleDocFile` and `makeAutoCompleteFile` parse one console
 * source for strcmp/return pairs and write a sorted command list. Inputs are relative to the
 * working directory, and output goes to GlobalResources/GeneratedFiles, with images copied into a
 * caller-given folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using MotionControlInterface.Drive.Utilities;

namespace MotionControlInterface.Drive.Utilities.FileGenerator
{
    public class FileGenDoc
    {
        /// <summary>
        /// START means the sending side of a message has been seen, END the receiving side, and
        /// RETURN a received message that also gets a reply arrow.
        /// </summary>
        private enum MessageDirection
        {
            START,
            END,
            RETURN
        }

        /// <summary>
        /// One message arrow, identified by `seqName` plus `msgIndex`. Its sender and receiver can
        /// come from separate tags in different files.
        /// </summary>
        private class MessageEntry
        {
            public string seqName;
            public string msgName;
            public string sender;
            public string receiver;
            public int msgIndex;
            public MessageDirection direction;

            public MessageEntry()
            {
                msgName = "";
                sender = "";
                receiver = "";
                msgIndex = 0;
                direction = MessageDirection.START;
            }

        }

        private class MessageSequence
        {
            public List<MessageEntry> messageList;
            public string name;

            public MessageSequence()
            {
                messageList = new List<MessageEntry>();
                name = "";
            }
        }

        /// <summary>
        /// This list is static and never cleared, so it persists across the six input files and
        /// across calls. A state already listed gets no node line in a later graph, although dot
        /// still draws it when an edge names it.
        /// </summary>
        private static List<string> stateList = new List<string>();

        public static void makeStateMachineDocFiles(string imgOutPath)
        {
            // `pathIn` and `pathOut` are paired by position and must have the same length.
            string[] pathIn = new string[]
            {
                "../../Nios/dev/flowcontrol/statemachine/DriveStateMachine.c",
                "../../Nios/dev/control/profilemotion/TrajAccConst.c", 
                "../../Nios/dev/control/profilemotion/TrajJerkLimited.c",
                "../../Nios/dev/control/homing/Homing.c",
                "../../Nios/dev/control/interpolatedmotion/Interpolation.c",
                "../../Nios/dev/control/camdisk/CAMDisk.c"
            };

            string[] pathOut = new string[]
            {
                "GlobalResources/GeneratedFiles/DriveStateMachine.gv", 
                "GlobalResources/GeneratedFiles/TrajAccConst.gv", 
                "GlobalResources/GeneratedFiles/TrajJerkLimited.gv", 
                "GlobalResources/GeneratedFiles/Homing.gv",
                "GlobalResources/GeneratedFiles/Interpolation.gv",
                "GlobalResources/GeneratedFiles/CAMDisk.gv"
            };

            /* delimiters */
            char[] del1 = { ' ', '.', ':', ';' };
            // Splitting at '.' yields the text between the first and second dot, which becomes the
            // transition label.
            char[] del2 = { '.' };
            char[] del3 = { ' ', '/', '*' };

            bool genFlag = false;
            string startState = "";

            for (int i = 0; i < pathIn.Length; i++)
            {
                // `genFlag` is reset for each file, but `startState` is not. A transition that
                // appears before any state tag in a file therefore uses the previous file's last
                // state, or "".
                genFlag = false;

                try
                {
                    StreamReader inFile = new StreamReader(pathIn[i]);
                    StreamWriter outFile = new StreamWriter(pathOut[i]);

                    /* dot file setup */
                    outFile.WriteLine("digraph states {");
                    outFile.WriteLine("\tnode [fontname=Arial,fontsize=8]" );
                    outFile.WriteLine("\tedge [fontname=Arial,fontsize=8]");
                    outFile.WriteLine("\tsize = \"50,50\"");
                    outFile.WriteLine("\trankdir = TB");
                    outFile.WriteLine("\tnode[shape = ellipse]");

                    string curLine;
                    while ((curLine = inFile.ReadLine()) != null)
                    {
                        // begin file
                        if (curLine.Contains("@statemachine start"))
                        {
                            genFlag = true;
                        }

                        // stop file
                        if (curLine.Contains("@statemachine end"))
                        {
                            genFlag = false;
                        }

                        if (genFlag)
                        {
                            if (curLine.Contains("@stt"))
                            {
                                string[] curTags = curLine.Split(del1);
                                startState = curTags[1];

                                /* check for duplicity in state names, write to .dot file */
                                if (!stateList.Contains(startState))
                                {
                                    stateList.Add(startState);
                                    outFile.WriteLine("\t" + startState + " [label = \"" + startState + "\"]");
                                }
                            }

                            if (curLine.Contains("@trans"))
                            {
                                string[] curTags = curLine.Split(del1);
                                string endState = curTags[2];

                                /* write state transition to .dot file */
                                string[] signalName = curLine.Split(del2);

                                outFile.WriteLine("\t" + startState + " -> " + endState + " [label = \""
                                                    + signalName[1].Trim(del3) + "\"]");
                            }
                        }
                    }

                    outFile.WriteLine("}");
                    inFile.Close();
                    outFile.Close();

                    /* plot via dot binary */
                    ProcessStartInfo info = new ProcessStartInfo();

                    // dot has to be startable by that bare name.
                    info.CreateNoWindow = false;
                    info.UseShellExecute = false;
                    info.FileName = "dot";
                    info.WindowStyle = ProcessWindowStyle.Hidden;

                    // `Replace` changes every "gv" in the whole path, not just the extension. None
                    // of the current output paths contain another "gv".
                    string pngFile = pathOut[i].Replace("gv","png");

                    // The paths are passed unquoted, so they must not contain spaces.
                    info.Arguments = " -Tpng " + pathOut[i] + " -o " + pngFile;

                    try
                    {
                        // Any failure starting dot or copying the image is swallowed. The .gv
                        // file is still kept, and the loop goes on to the next file.
                        using (Process exeProcess = Process.Start(info))
                        {
                            // Waits for the process to exit so that the PNG exists before it is
                            // copied.
                            exeProcess.WaitForExit();

                            string[] serachPath = pathOut[i].Split(new char[] { '/' });
                            string newFileName = serachPath[serachPath.Length - 1];
                            // get image file name
                            string targetPath = imgOutPath + newFileName.Replace("gv", "png");

                            System.IO.File.Copy(pngFile, targetPath, true);
                        }
                    }
                    catch
                    {
                    }
                }
                catch (IOException e)
                {
                    // An `IOException` from reading or writing a .gv file ends the whole run, and
                    // the remaining files are skipped.
                    throw e;
                }
            }

        }

        public static void makeSequenceDocFiles(string fileName, string imgOutPath)
        {
            string rootPath = "../../Nios/dev";
            List<MessageSequence> seqList = new List<MessageSequence>();
            List<string> fileNames = new List<string>();

            // Process the list of files found in the directory.
            foreach (string fileNameNew in Directory.GetFiles(rootPath, "*.c"))
            {
                // Backslashes become '/' because the source name is later taken from the last '/'
                // segment of the path.
                fileNames.Add( fileNameNew.Replace("\\", "/") );
            }

            /* recursive file .c search */
            FileUtils.getFileLists(rootPath, "*.c", ref fileNames);

            /* scan for sequences */
            foreach (string curFilePath in fileNames)
            {
                StreamReader inFile = new StreamReader(curFilePath);
                String curLine;

                while ((curLine = inFile.ReadLine()) != null)
                {
                    if (curLine.Contains("@seq"))
                    {
                        string[] startEnd = curLine.Split(new char[] { '@' });
                        string[] curTags = startEnd[1].Split(new char[] { '.' });
                        string[] nameVec = curFilePath.Split(new char[] {'/'});
                        string sourceName = nameVec[nameVec.Length - 1];

                        MessageEntry newMessage = new MessageEntry();
                        newMessage.seqName = curTags[1];
                        // A non-numeric index throws `FormatException`, and a tag with fewer than
                        // three dots throws `IndexOutOfRangeException`. Neither is caught here.
                        newMessage.msgIndex = Convert.ToInt32(curTags[2]);
                        if (curTags[3].Contains("start"))
                        {
                            newMessage.direction = MessageDirection.START;
                            newMessage.sender = sourceName;
                            string[] msgName = startEnd[0].Split(new char[] { ';' });
                            newMessage.msgName = msgName[0].Trim();
                        }
                        else if (curTags[3].Contains("end"))
                        {
                            newMessage.direction = MessageDirection.END;
                            newMessage.receiver = sourceName;
                        }
                        else if (curTags[3].Contains("return"))
                        {
                            newMessage.direction = MessageDirection.RETURN;
                            newMessage.receiver = sourceName;
                        }

                        // does sequence exist?
                        bool sequenceExists = false;
                        // Tags that share a sequence name and an index are merged into one entry,
                        // so its start, end and return tags may come from any files in any order.
                        foreach (MessageSequence curSeq in seqList)
                        {
                            if (curSeq.name == newMessage.seqName)
                            {
                                sequenceExists = true;
                                bool flagMatch = false;
                                foreach (MessageEntry curMsg in curSeq.messageList)
                                {
                                    if (curMsg.msgIndex == newMessage.msgIndex)
                                    {
                                        flagMatch = true;
                                        if (newMessage.direction == MessageDirection.END)
                                        {
                                            curMsg.receiver = newMessage.receiver;
                                        }
                                        else if (newMessage.direction == MessageDirection.RETURN)
                                        {
                                            curMsg.receiver = newMessage.receiver;
                                            curMsg.direction = MessageDirection.RETURN;
                                        }
                                        else if (newMessage.direction == MessageDirection.START)
                                        {
                                            curMsg.sender = newMessage.sender;
                                            curMsg.msgName = newMessage.msgName;
                                        }
                                    }
                                }
                                // add new message
                                if (!flagMatch)
                                {
                                    curSeq.messageList.Add(newMessage);
                                }
                            }
                        }

                        // add new sequence
                        if (!sequenceExists)
                        {
                            // Every sequence is created with one message, so no sequence ever has
                            // an empty list.
                            MessageSequence newSeq = new MessageSequence();
                            newSeq.name = newMessage.seqName;
                            newSeq.messageList.Add(newMessage);
                            seqList.Add(newSeq);
                        }
                    }
                }
                inFile.Close();
            }

            /* write a new file for each sequence */
            foreach (MessageSequence curSeq in seqList)
            {
                string pngFile = "";
                string targetPath = "";

                // The sequence name becomes part of the file name, so it must be valid there.
                string outName = "GlobalResources/GeneratedFiles/seq_" + curSeq.name + ".signalling";
                StreamWriter outFile = new StreamWriter(outName);

                outFile.WriteLine("title:sequence " + curSeq.name + ";");
                outFile.WriteLine("msc=modern_blue;");
                outFile.WriteLine("hscale=auto;");

                // The participant line lists each message's receiver in message order, separated
                // by commas and ended with ';'. Repeated receivers are written every time they
                // occur.
                for (int i = 0; i < curSeq.messageList.Count; i++)
                {
                    MessageEntry curMsg = curSeq.messageList[i];
                    if (i < curSeq.messageList.Count - 1)
                    {
                        outFile.Write(curMsg.receiver + ",");
                    }
                    else
                    {
                        outFile.WriteLine(curMsg.receiver + ";");
                    }
                    
                }

                foreach (MessageEntry curMsg in curSeq.messageList)
                {
                    outFile.WriteLine(curMsg.sender + "->" + curMsg.receiver + ":" + curMsg.msgName + ";");
                    // A RETURN message gets a second arrow in the reverse direction, labelled
                    // "return".
                    if (curMsg.direction == MessageDirection.RETURN)
                    {
                        outFile.WriteLine(curMsg.sender + "<-" + curMsg.receiver + ":return;");
                    }
                }
                outFile.Close();

                /* create png file with msc-gen.exe */
                ProcessStartInfo info = new ProcessStartInfo();

                info.CreateNoWindow = false;
                info.UseShellExecute = false;
                info.FileName = fileName;
                info.WindowStyle = ProcessWindowStyle.Hidden;

                info.Arguments = " " + outName;

                try
                {
                    using (Process exeProcess = Process.Start(info))
                    {
                        exeProcess.WaitForExit();
                        // The image is expected beside the .signalling file, with "signalling"
                        // replaced anywhere in the path.
                        pngFile = outName.Replace("signalling", "png");
                        targetPath = imgOutPath + curSeq.name + ".png";

                        System.IO.File.Copy(pngFile, targetPath, true);
                    }
                }
                catch(Exception e)
                {
                    // Unlike the state-machine renderer, any failure here, such as a missing
                    // executable or a missing PNG, stops the remaining sequences.
                    throw e;
                }
            }
        }

        public static void makeConsoleDocFile()
        {
            string curPath = "../../Nios/dev/hal/console/console.c";
            string targetPath = "GlobalResources/GeneratedFiles/consoleDoc.txt";
            char[] delimiter = { ' ', '(', ')', ',', ';', '"' };
            SortedList<string, string> fcnList = new SortedList<string, string>();

            try
            {
                StreamReader inFile = new StreamReader(curPath);

                string curLine;
                string cmd = "";
                string fcnDescription = "";
                bool bStr = false;
                // For example, `if (!strcmp("help", s)) return SHOW_HELP;` splits so that the
                // token two after "!strcmp" is "help" and the one after "return" is SHOW_HELP,
                // which gives the entry "help" → "show help". The command must be written as the
                // first argument, directly after '(' and inside quotes.
                while ((curLine = inFile.ReadLine()) != null)
                {
                    // The flag is cleared on every line, so the strcmp and its return must be on
                    // the same line.
                    bStr = false;
                    string[] curTags = curLine.Split(delimiter);
                    for (int i = 0; i < curTags.Length; i++)
                    {
                        if (curTags[i].Contains("strcmp"))
                        {
                            // `i + 2` or `i + 1` past the end of the tokens throws
                            // `IndexOutOfRangeException`. That exception is not an `IOException`,
                            // so it is not caught below.
                            cmd = curTags[i + 2];
                            bStr = true;
                        }

                        if (bStr && curTags[i].Contains("return"))
                        {
                            fcnDescription = curTags[i + 1];
                            fcnDescription = fcnDescription.Replace('_', ' ');
                            fcnDescription = fcnDescription.ToLower();
                            // `SortedList.Add` throws `ArgumentException` on a repeated command,
                            // which stops the whole parse.
                            fcnList.Add(cmd, fcnDescription);
                            bStr = false;
                        }
                    }
                }


                StreamWriter outFile = new StreamWriter(targetPath);
                // write header
                outFile.WriteLine("command\t\t\t\tdescription\n");
                // Entries come out in key order, so the file is sorted by command name.
                foreach(KeyValuePair<string, string> curPair in fcnList)
                {                
                    outFile.WriteLine(curPair.Key + "\t\t\t\t" + curPair.Value);
                    outFile.Flush();
                }
                outFile.Close();
            }
            catch (IOException e)
            {
                throw e;
            }
        }

        public static void makeAutoCompleteFile()
        {
            string curPath = "../../Nios/dev/hal/console/console.c";
            string targetPath = "GlobalResources/GeneratedFiles/terminalAutoComplete.txt";
            char[] delimiter = { ' ', '(', ')', ',', ';', '"' };
            SortedList<string, string> fcnList = new SortedList<string, string>();

            try
            {
                StreamReader inFile = new StreamReader(curPath);

                string curLine;
                string cmd = "";
                string fcnDescription = "";
                bool bStr = false;
                // The parsing is the same as in `makeConsoleDocFile`, with the same rules: the
                // quoted command comes first in strcmp, the return is on the same line, and
                // repeated commands are not allowed.
                while ((curLine = inFile.ReadLine()) != null)
                {
                    bStr = false;
                    string[] curTags = curLine.Split(delimiter);
                    for (int i = 0; i < curTags.Length; i++)
                    {
                        if (curTags[i].Contains("strcmp"))
                        {
                            cmd = curTags[i + 2];
                            bStr = true;
                        }

                        if (bStr && curTags[i].Contains("return"))
                        {
                            fcnDescription = curTags[i + 1];
                            fcnDescription = fcnDescription.Replace('_', ' ');
                            fcnDescription = fcnDescription.ToLower();
                            fcnList.Add(cmd, fcnDescription);
                            bStr = false;
                        }
                    }
                }


                StreamWriter outFile = new StreamWriter(targetPath);
                // Only the command names are written, one per line and sorted. The descriptions
                // are collected but not used.
                foreach (KeyValuePair<string, string> curPair in fcnList)
                {                    
                    outFile.WriteLine(curPair.Key);
                    outFile.Flush();
                }
                outFile.Close();
            }
            catch (IOException e)
            {
                throw e;
            }
        }
    }
}
