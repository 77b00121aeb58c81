/*
 * Loads a CANopen object dictionary from an XML device description and can also generate C and C#
 * source files from it. It saves and restores dictionary values through a separate XML parameter
 * file. readFromXMLFile walks each CANopenObject element and its CANopenSubObject children,
 * converts their attributes through xddEntryToValue and toAccessCode, and adds entries keyed by
 * index<<16|subindex. With generation on, the n-th object is paired with the n-th variable name
 * that readObjectsHFile collected from objects.h. writeToParameterFile stores each entry's value
 * as hex text, and readFromParameterFile reads that format back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MotionControlInterface.Drive;
using System.IO;
using MotionControlInterface.Drive.Utilities.GUI;

namespace MotionControlInterface.utils.canopen
{
    /// <summary>
    /// Holds only static methods, and every file path it reads or writes is relative to the process
    /// working directory.
    /// </summary>
    class CANopenDictionaryHandler
    {
        /// <summary>
        /// Collects, in file order, one variable name per extern declaration between the line
        /// naming maxObjDicElements and the first line naming VALUE_DESC_T. The list's order and
        /// length must match the CANopenObject elements of the XML file, because readFromXMLFile
        /// indexes it by object count.
        /// </summary>
        static List<string> readObjectsHFile()
        {
            List<string> al = new List<string>();
            try
            {
                // Lines before the maxObjDicElements marker are ignored even if they contain
                // extern.
                bool inObjectBlock = false;

                TextReader txt = new StreamReader("GlobalResources/Files/objects.h");
                // The name is taken as the fourth token, so a line such as extern a b c; yields c.
                // Doubled spaces or tabs create empty tokens that also count and shift the
                // position.
                char[] delemiters = new char[] { ' ', '\t',';', '[' };
                string line = null;
                while ((line = txt.ReadLine()) != null)
                {
                    if (line.Contains("maxObjDicElements"))
                    {
                        inObjectBlock = true;                       
                    }
                    else if (line.Contains("VALUE_DESC_T"))
                    {
                        inObjectBlock = false;
                        // The loop stops at the first VALUE_DESC_T line, so extern lines after it
                        // are never collected.
                        break;
                    }
                    else if (inObjectBlock && line.Contains("extern"))
                    {
                        string[] words = line.Split(delemiters);
                        // A line with too few tokens adds nothing, so every later name pairs with
                        // the object one position earlier.
                        if (words.Length > 3)
                            al.Add(words[3]);
                    }
                }
                txt.Close();
            }
            catch (System.Xml.XmlException ex)
            {
                System.Windows.Forms.MessageBox.Show("could not read GlobalResources/Files/objects.h " + ex.Message);
            }
            
            // If the end marker is never found, the list holds every extern line after the start
            // marker. If the start marker is missing, the list is empty.
            return al;
        }

        /// <summary>
        /// Returns the number of top-level objects processed, with sub-objects not counted. On any
        /// exception it shows an error box and returns the count reached so far. Any entries
        /// already added stay in dict.
        /// </summary>
        public static int readFromXMLFile(string edsFile, CANopenObjectDictionary dict, bool updateGenFiles)
        {
            // Filled only when updateGenFiles is set; every use is behind the same flag.
            List<string> globalResourcesList = null;

            int entryCounter = 0;
            int index = 0;
            int subindex = 0;
            // Reset for every object and subobject: one that lacks an attribute gets an empty
            // text, which the conversion below refuses, and keeps the entry's own zero.
            string defaultValue = string.Empty;
            string lowLimit = string.Empty;
            string highLimit = string.Empty;
            

            try
            {
                // dict may be null, in which case the call only generates files and counts
                // objects.
                if (dict != null)
                    dict.list.Clear();

                System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(edsFile);
                // With no resolver, external resources referenced by the XML are not fetched.
                xmlReader.XmlResolver = null;
                StreamWriter csFileWriter = null;
                StreamWriter hFileWriter = null;
                StreamWriter cGetFileWriter = null;
                StreamWriter cSetFileWriter = null;

                if (updateGenFiles)
                {
                    globalResourcesList = readObjectsHFile();

                    // The previous C# file is kept as a .bak copy, overwriting any older backup,
                    // before the writers below truncate the four generated files.
                    File.Copy("GlobalResources/GeneratedFiles/ObjDictMacros.cs", "GlobalResources/GeneratedFiles/ObjDictMacros.cs.bak", true);
                    hFileWriter = new StreamWriter(@"GlobalResources/GeneratedFiles/ObjDictMacros.h");
                    csFileWriter = new StreamWriter(@"GlobalResources/GeneratedFiles/ObjDictMacros.cs");
                    cGetFileWriter = new StreamWriter(@"GlobalResources/GeneratedFiles/GenericCommMngGet.c");
                    cSetFileWriter = new StreamWriter(@"GlobalResources/GeneratedFiles/GenericCommMngSet.c");
                    //open file
                    SourceFileGenerator.writeHeader(hFileWriter, csFileWriter, cGetFileWriter, cSetFileWriter);
                }

                // Each pass handles one top-level object together with the sub-objects that follow
                // it.
                while (xmlReader.ReadToFollowing("CANopenObject"))
                {
                    CANopenObjectDictionary.CANopenDictEntry entry = new CANopenObjectDictionary.CANopenDictEntry();
                    // An object without a subNumber attribute therefore counts as a plain object.
                    entry.maxSubIndex = 0;
                    defaultValue = lowLimit = highLimit = string.Empty;
                    for (int i = 0; i < xmlReader.AttributeCount; i++)
                    {
                        xmlReader.MoveToNextAttribute();
                        if (xmlReader.Name == "index")
                        {
                            // Index, dataType and later subIndex are hex text, while objectType
                            // and subNumber are decimal.
                            index = Convert.ToUInt16(xmlReader.Value, 16);
                        }
                        if (xmlReader.Name == "name")
                        {
                            entry.objName = xmlReader.Value;
                        }
                        if (xmlReader.Name == "objectType")
                        {
                            entry.objType = Convert.ToUInt16(xmlReader.Value);
                        }
                        if (xmlReader.Name == "accessType")
                        {
                            entry.accessType = toAccessCode(xmlReader.Value);
                        }
                        if (xmlReader.Name == "dataType")
                        {
                            entry.dataType = Convert.ToUInt16(xmlReader.Value, 16);				
                        }
                        if (xmlReader.Name == "subNumber")
                        {
                            entry.maxSubIndex = Convert.ToUInt16(xmlReader.Value);						
                        }
                        if (xmlReader.Name == "defaultValue")
                        {
                            defaultValue = xmlReader.Value;
                        }
                        if (xmlReader.Name == "lowLimit")
                        {
                            lowLimit = xmlReader.Value;
                        }
                        if (xmlReader.Name == "highLimit")
                        {
                            highLimit = xmlReader.Value;
                        }
                    }

                    try
                    {
                        // The default is converted first; if that throws, for example on a missing
                        // default, neither limit is converted and both stay 0.
                        entry.value = xddEntryToValue(defaultValue, entry.dataType, null);
                        object limitValue = xddEntryToValue(lowLimit, entry.dataType, false);
                        if (limitValue is string)
                            entry.lowLimit = 0;
                        else
                            entry.lowLimit = Convert.ToInt32(limitValue);


                        // Passing true keeps a hex high limit unsigned. Without it, 0xFFFFFFFF
                        // would become -1 and Convert.ToUInt32 would throw.
                        limitValue = xddEntryToValue(highLimit, entry.dataType, true);
                        if (limitValue is string)
                            entry.highLimit = 0;
                        else
                            entry.highLimit = Convert.ToUInt32(limitValue);
                    }
                    catch(Exception ex)
                    {
                        // A failed conversion only writes a debug line. subindex here still holds
                        // the last sub-object read, because it is not reset per object.
                        System.Diagnostics.Debug.WriteLine(index + " " + subindex + " " + defaultValue + " " + lowLimit + " " + highLimit);
                    }


                    //OBJECT --------------------------------
                    if (entry.maxSubIndex == 0)
                    {
                        //OBJECT ------------------------------
                        if (dict != null)
                        {
                            entry.EIPAttId = 0;
                            // SortedDictionary.Add throws on a key already present, which ends the
                            // whole read through the outer catch.
                            dict.add(index, 0, entry);
                        }

                        if (updateGenFiles)
                        {
                            // Spaces, dashes and '>' become underscores and the result is
                            // upper-cased, so Abc-def >x becomes ABC_DEF__X.
                            string objName = entry.objName.Replace(' ', '_');
                            objName = objName.Replace('-', '_');
                            objName = objName.Replace('>', '_');
                            objName = objName.ToUpper();

                            // A plain object gets key index<<16 with subindex 0, for example
                            // 0x6040 gives 0x60400000. From index 0x8000 on the key is no int
                            // literal, so the C# constant casts it unchecked.
                            int indexWhole = index << 16;
                            hFileWriter.WriteLine("#define OD_" + objName + " (0x" + indexWhole.ToString("X") + ")");
                            csFileWriter.WriteLine("        public const int OD_" + objName + " = " + (indexWhole < 0 ? "unchecked((int)0x" + indexWhole.ToString("X") + ")" : "0x" + indexWhole.ToString("X")) + ";");

                            // String and domain objects still get a macro and still advance the
                            // counter; they only get no get/set case lines.
                            if (entry.dataType != (int)CANopenObjectDictionary.ObjectDataType.DATATYPE_STRING &&
                                entry.dataType != (int)CANopenObjectDictionary.ObjectDataType.DATATYPE_DOMAIN)
                            {
                                // Throws ArgumentOutOfRangeException when objects.h yielded fewer
                                // names than there are objects; the outer catch then reports it.
                                cGetFileWriter.WriteLine("        case OD_" + objName + ": data = " + globalResourcesList[entryCounter] + "; break;");
                                cSetFileWriter.WriteLine("        case OD_" + objName + ":" + globalResourcesList[entryCounter] + " = data; break;");
                            }
                        }
                    }
                    //OBJECT WITH SUBENTRIES -------------------
                    else
                    {
                        // Exactly subNumber sub-objects are read. The parent entry itself is never
                        // added, so key index<<16 belongs to sub-index 0.
                        for (int i = 0; i < entry.maxSubIndex; i++)
                        {
                            // Moves forward to the next sub-object element, so its attributes
                            // replace the reader's current ones.
                            xmlReader.ReadToFollowing("CANopenSubObject");

                            CANopenObjectDictionary.CANopenDictEntry subEntry = new CANopenObjectDictionary.CANopenDictEntry();
                            // Sub-entries carry the parent's name, which the mangled macro name
                            // below combines with their own name.
                            subEntry.objName = entry.objName;
                            defaultValue = lowLimit = highLimit = string.Empty;

                            for (int j = 0; j < xmlReader.AttributeCount; j++)
                            {
                                xmlReader.MoveToNextAttribute();
                                if (xmlReader.Name == "subIndex")
                                {
                                    subindex = Convert.ToUInt16(xmlReader.Value, 16);
                                }
                                if (xmlReader.Name == "name")
                                {
                                    subEntry.subObjName = xmlReader.Value;
                                }
                                if (xmlReader.Name == "objectType")
                                {
                                    subEntry.objType = Convert.ToUInt16(xmlReader.Value);
                                }
                                if (xmlReader.Name == "accessType")
                                {
                                    subEntry.accessType = toAccessCode(xmlReader.Value);
                                }
                                if (xmlReader.Name == "dataType")
                                {
                                    subEntry.dataType = Convert.ToUInt16(xmlReader.Value, 16);
                                }
                                if (xmlReader.Name == "defaultValue")
                                {
                                    defaultValue = xmlReader.Value;
                                }
                                if (xmlReader.Name == "lowLimit")
                                {
                                    lowLimit = xmlReader.Value;
                                }
                                if (xmlReader.Name == "highLimit")
                                {
                                    highLimit = xmlReader.Value;
                                }
                            }

                            try
                            {
                                subEntry.value = xddEntryToValue(defaultValue, subEntry.dataType, null);
                                object limitValue = xddEntryToValue(lowLimit, subEntry.dataType, false);
                                if (limitValue is string)
                                    subEntry.lowLimit = 0;
                                else
                                    subEntry.lowLimit = Convert.ToInt32(limitValue);


                                limitValue = xddEntryToValue(highLimit, subEntry.dataType, true);
                                if (limitValue is string)
                                    subEntry.highLimit = 0;
                                else
                                    subEntry.highLimit = Convert.ToUInt32(limitValue);
                            }
                            catch (Exception ex)
                            {
                                System.Diagnostics.Debug.WriteLine(index + " " + subindex + " " +defaultValue + " " + lowLimit + " " + highLimit);
                            }

                            if (dict != null)
                            {
                                subEntry.EIPAttId = 0;
                                dict.add(index, subindex, subEntry);
                            }

                            if (updateGenFiles)
                            {
                                // Parent and sub-object names are joined with an underscore, so
                                // Abc def with sub x-y becomes ABC_DEF_X_Y.
                                string objName = subEntry.objName.Replace(' ', '_') + "_" + subEntry.subObjName.Replace(' ', '_');
                                objName = objName.Replace('-', '_');
                                objName = objName.Replace('>', '_');
                                objName = objName.ToUpper();

                                // Example: index 0x1400 with sub-index 1 gives 0x14000001.
                                int indexWhole = index << 16 | subindex;
                                hFileWriter.WriteLine("#define OD_" + objName + " (0x" + indexWhole.ToString("X") + ")");
                                csFileWriter.WriteLine("        public const int OD_" + objName + " = " + (indexWhole < 0 ? "unchecked((int)0x" + indexWhole.ToString("X") + ")" : "0x" + indexWhole.ToString("X")) + ";");

                                // Every sub-object of one object receives the same variable name
                                // from objects.h, because the counter only advances per object.
                                SourceFileGenerator.writeGetSet(cGetFileWriter, cSetFileWriter, globalResourcesList[entryCounter], subEntry, index, subindex);
                            }
                        }
                    }

                    // Counts top-level objects only; it is both the objects.h position and the
                    // returned total.
                    entryCounter++;
                }
                xmlReader.Close();

                if (updateGenFiles)
                {
                    // The closing text is written before the writers are closed, so it is flushed
                    // into the four files.
                    SourceFileGenerator.writeEnd(hFileWriter, csFileWriter, cGetFileWriter, cSetFileWriter);

                    hFileWriter.Close();
                    csFileWriter.Close();
                    cSetFileWriter.Close();
                    cGetFileWriter.Close();
                    System.Windows.Forms.MessageBox.Show("files\n" +
                        "GlobalResources/GeneratedFiles/ObjDictMacros.h\n" +
                        "GlobalResources/GeneratedFiles/ObjDictMacros.cs\n" +
                        "GlobalResources/GeneratedFiles/GenericCommMngSet.c\n" +
                        "GlobalResources/GeneratedFiles/GenericCommMngGet.c\n" +
                        "with " + entryCounter + " entries written", "Info",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            // Because this line is also reached after the catch, a failure part-way returns the
            // partial count.
            return entryCounter;
        }

        /// <summary>
        /// Turns an XML attribute text into a boxed value. For the string type it returns the text
        /// itself; otherwise it returns an int, or a uint for hex when isHighLowValue is true.
        /// Callers tell a string result apart with an is-string test.
        /// </summary>
        private static object xddEntryToValue(string s, int datatype, bool? isHighLowValue)
        {
            object o;
            switch(datatype)
            {
                case (int)CANopenObjectDictionary.ObjectDataType.DATATYPE_STRING:
                    // Text is returned as given, even when empty, so string entries never fail
                    // here.
                    o = s;
                    break;
                default:
                {
                    // Empty text matches no prefix and reaches the decimal parse, which throws
                    // FormatException. readFromXMLFile catches that.
                    if (s.StartsWith("0x"))
                    {

                        if (isHighLowValue == null)
                        {
                            // A hex default value parses as a two's-complement int, so 0xFFFFFFFF
                            // gives -1.
                            o = Convert.ToInt32(s.Substring(2), 16);
                        }
                        else if (isHighLowValue.GetValueOrDefault() && isHighLowValue != null)
                        {
                            // Only a high limit arrives here, so 0xFFFFFFFF gives 4294967295.
                            o = Convert.ToUInt32(s.Substring(2), 16);
                        }
                        else
                        {
                            o = Convert.ToInt32(s.Substring(2), 16);
                        }
                    }
                    else if (s.StartsWith("$NODEID+0x"))
                    {
                        // Only the hex part after the ten-character prefix is parsed and no node
                        // number is added, so $NODEID+0x180 gives 384.
                        o = Convert.ToInt32(s.Substring(10), 16);
                    }
                    else if (s == "NULL")
                    {
                        // NULL stands for zero.
                        o = 0;
                    }
                    else
                        o = Convert.ToInt32(s);
                    break;
                }
            }
            return o;

        }

        /// <summary>
        /// Reads a file written by writeToParameterFile into an already loaded dictionary. Known
        /// keys get their value replaced, and unknown keys are added as new entries. Only
        /// XmlException is caught here, so a bad number or a duplicate key throws to the caller.
        /// </summary>
        public static void readFromParameterFile(string fileName, CANopenObjectDictionary dict, ref string motionGUIVersion)
        {
          
            try
            {
                System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(fileName);
                xmlReader.XmlResolver = null;
                //MotionGUI version
                while (xmlReader.Read())
                {
                    // The version stays unchanged if the file has no MotionGUI element.
                    if (xmlReader.Name == "MotionGUI")
                    {
                        motionGUIVersion = xmlReader.GetAttribute("version");
                    }

                    if (xmlReader.Name == "entry")
                    {
                        string name = xmlReader.GetAttribute("name");
                        // The key is hex index<<16|subindex text, while type and access are
                        // decimal.
                        int key = Convert.ToInt32(xmlReader.GetAttribute("key"),16);
                        int type = Convert.ToInt32(xmlReader.GetAttribute("type"));
                        int access = Convert.ToInt32(xmlReader.GetAttribute("access"));

                        CANopenObjectDictionary.CANopenDictEntry entry = null;
                        if (dict.list.ContainsKey((uint)key))
                        {
                            entry = dict.list[(uint)key];
                            // The file's type decides how the value is read; the entry's other
                            // fields keep their dictionary values.
                            if (type == (int)CANopenObjectDictionary.ObjectDataType.DATATYPE_STRING)
                                entry.value = xmlReader.GetAttribute("value");
                            else
                                entry.value = Convert.ToInt32(xmlReader.GetAttribute("value"), 16);
                        }
                        else //Es wird ein eines Objekt aus der Datei geladen, das nicht im aktuellen Objektverzeichnis vorhanden ist
                        {
                            // The new entry starts from the constructor defaults.
                            entry = new CANopenObjectDictionary.CANopenDictEntry();
                            // A zero type or access keeps the default; toAccessCode also yields 0
                            // for unknown access names.
                            if (type != 0)
                                entry.dataType = (ushort)type;
                            if (access != 0)
                                entry.accessType = (ushort)access;
                            // A zero sub-index part means a whole object, so the name goes to
                            // objName; otherwise it goes to subObjName.
                            if ((key & 0xffff) == 0)
                                entry.objName = name;
                            else
                                entry.subObjName = name;
                            if (type == (int)CANopenObjectDictionary.ObjectDataType.DATATYPE_STRING)
                                entry.value = xmlReader.GetAttribute("value");
                            else
                                entry.value = Convert.ToInt32(xmlReader.GetAttribute("value"), 16);
                            // This overload splits the key back into index and sub-index.
                            dict.add(key, entry);
                        }
                    }
                }
                xmlReader.Close();
            }
            catch (System.Xml.XmlException ex)
            {
                // Shows the full exception text, which includes the position in the file.
                System.Windows.Forms.MessageBox.Show("could not read '" + fileName + "' " + ex.ToString());
            }
        }

        /// <summary>
        /// Writes one entry element per dictionary item, in ascending key order, under an
        /// ObjectDictionary root. A MotionGUI element carries the program version. Non-string
        /// values are stored as hex of their int value, which readFromParameterFile parses back.
        /// </summary>
        public static void writeToParameterFile(string fileName, CANopenObjectDictionary dict)
        {
            // The writer is created outside the try, so a failure to open the file throws to the
            // caller instead of showing a message.
            System.Xml.XmlTextWriter xmlWriter = new System.Xml.XmlTextWriter(fileName, System.Text.Encoding.UTF8);
            try
            {
                xmlWriter.Formatting = System.Xml.Formatting.Indented;
                xmlWriter.WriteStartDocument();
                xmlWriter.WriteDocType("ObjectDictionary", null, null, null);
                xmlWriter.WriteStartElement("ObjectDictionary");

                //MotionGUI version
                xmlWriter.WriteStartElement("MotionGUI");
                xmlWriter.WriteAttributeString("version", SoftwareVersion.VERSION_STRING);
                xmlWriter.WriteEndElement();
                
                foreach (KeyValuePair<UInt32, CANopenObjectDictionary.CANopenDictEntry> pair in dict.list)
                {
                    string objName = pair.Value.objName;
                    string subObjName = pair.Value.subObjName;

                    int value_value = -1;

                    int index_subIndex = (int)pair.Key;
                    // Whole objects are saved under their object name and sub-objects under their
                    // sub-object name; the other attributes are the same in both cases.
                    if ((index_subIndex & 0xffff) == 0)
                    {
                        xmlWriter.WriteStartElement("entry");
                        xmlWriter.WriteAttributeString("name", objName);
                        xmlWriter.WriteAttributeString("key", index_subIndex.ToString("X"));
                        xmlWriter.WriteAttributeString("type", pair.Value.dataType.ToString());
                        xmlWriter.WriteAttributeString("access", pair.Value.accessType.ToString());
                    }
                    else
                    {
                        xmlWriter.WriteStartElement("entry");
                        xmlWriter.WriteAttributeString("name", subObjName);
                        xmlWriter.WriteAttributeString("key", index_subIndex.ToString("X"));
                        xmlWriter.WriteAttributeString("type", pair.Value.dataType.ToString());
                        xmlWriter.WriteAttributeString("access", pair.Value.accessType.ToString());
                    }
                    if (pair.Value.dataType == (int)CANopenObjectDictionary.ObjectDataType.DATATYPE_STRING)
                    {
                        string value_value_string = pair.Value.value.ToString();
                        if ((index_subIndex & 0xffff) == 0)
                        {
                            xmlWriter.WriteAttributeString("value", value_value_string);
                            xmlWriter.WriteEndElement();
                        }
                        else
                        {
                            xmlWriter.WriteAttributeString("value", value_value_string);
                            xmlWriter.WriteEndElement();
                        }
                    }
                    else
                    {
                        // 1000 is written as 3E8 and -1 as FFFFFFFF, which the reader's hex parse
                        // turns back into -1. A value that does not fit an int throws, and the
                        // catch below reports it.
                        value_value = Convert.ToInt32(pair.Value.value);
                        if ((index_subIndex & 0xffff) == 0)
                        {
                            xmlWriter.WriteAttributeString("value", value_value.ToString("X"));
                            xmlWriter.WriteEndElement();
                        }
                        else
                        {
                            xmlWriter.WriteAttributeString("value", value_value.ToString("X"));
                            xmlWriter.WriteEndElement();
                        }
                    }
                }

                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndDocument();
                xmlWriter.Flush();
                xmlWriter.Close();                
            }
            catch (Exception e)
            {
                // An error after the file was opened shows a message box; the exception does not
                // reach the caller.
                System.Windows.Forms.MessageBox.Show("could not write " + fileName + " " + e.ToString());
            }
        }

        /// <summary>
        /// Maps the XML access attribute to the dictionary's access code. const is treated like ro,
        /// and any other text gives 0.
        /// </summary>
        static ushort toAccessCode(string name)
        {
            if (name == "rw")
                return (ushort)CANopenObjectDictionary.ObjectAccess.READ_WRITE;
            else if (name == "ro")
                return (ushort)CANopenObjectDictionary.ObjectAccess.READ_ONLY;
            else if (name == "wo")
                return (ushort)CANopenObjectDictionary.ObjectAccess.WRITE_ONLY;
            else if (name == "const")
                return (ushort)CANopenObjectDictionary.ObjectAccess.READ_ONLY;
            else
                return 0;
        }
    }
}
