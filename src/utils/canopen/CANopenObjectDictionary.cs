using System;
using System.Collections.Generic;
using MotionControlInterface.Units;

namespace MotionControlInterface.utils.canopen
{
    public class CANopenObjectDictionary
    {
        /// <summary>
        /// A single dictionary slot. key is always index&lt;&lt;16|subindex once the entry is
        /// added.
        /// </summary>
        public class CANopenDictEntry
        {
            public String objName;
            public String subObjName;
            public UInt16 objType;
            public bool pdoMapping;
            public UInt16 accessType;
            public UInt16 dataType; 
            public UInt16 maxSubIndex;
            public Object value;
            public UInt16 bitLength;
            public UInt16 EIPAttId;
            public int key;
            public UnitType unitType;
            public Object display;
            public bool requestCyclically;
            public int lowLimit;
            public uint highLimit;

            public CANopenDictEntry()
            {
                objName = String.Empty;
                subObjName = String.Empty;
                value = 0;
                objType = (UInt16)ObjectCode.OBJECT_CODE_VAR;
                dataType = (UInt16)ObjectDataType.DATATYPE_SIGNED_INTEGER32;
                accessType = (UInt16)ObjectAccess.READ_WRITE;
                unitType = UnitType.None;
                requestCyclically = false;
            }
        }

        public enum ObjectCode : int
        {
            OBJECT_CODE_NULL = 0, /*Indicates that there no data in object*/
            OBJECT_CODE_DOMAIN = 2, /*Large variable amount of data e.g. executable program code*/             
            OBJECT_CODE_DEFTYPE = 5, /*Denotes a type definition*/ 
            OBJECT_CODE_DEFSTRUCT = 6, /*Defines a new record type*/
            OBJECT_CODE_VAR = 7, /*A single value e.g. UNSIGNED8, BOOLEAN, FLOAT, INTEGER16 etc */
            OBJECT_CODE_ARRAY = 8, /*Multiple data fields, each data field is a simple variable of SAME BASIC TYPE e.g. array of UNSIGNED16, BOOLEAN etc*/
            OBJECT_CODE_RECORD = 9     /*Multiple data fields, each data field may be of DIFFERENT BASIC TYPES e.g. one UNSIGNED8, one BOOLEAN and one UNSIGNED32 etc*/
        }

        public enum ObjectAccess : int
        {
            READ_WRITE = 0x3F,
            READ_ONLY = 0x07,
            WRITE_ONLY = 0x38
        }

        public enum ObjectDataType : int
        {
            DATATYPE_BOOLEAN = 0x1,             //boolean 
            DATATYPE_SIGNED_INTEGER8 = 0x2,     //signed 8 bit integer, -128 .. 127
            DATATYPE_SIGNED_INTEGER16 = 0x3,    //signed 16 bit integer, -32768 .. 32767
            DATATYPE_SIGNED_INTEGER32 = 0x4,    //signed 32 bit integer, -2147483648 .. 2147483647
            DATATYPE_UNSIGNED_INTEGER8 = 0x5,   //unsigned 8 bit integer, 0 .. 255
            DATATYPE_UNSIGNED_INTEGER16 = 0x6,  //unsigned 16 bit integer, 0 .. 65535
            DATATYPE_UNSIGNED_INTEGER32 = 0x7,  //unsigned 32 bit integer, 0 .. 4294967295
            DATATYPE_REAL32 = 0x8,          
            DATATYPE_STRING = 0x9,
            DATATYPE_DOMAIN = 0xf,
            DATATYPE_MAXSUBINDEX = 0xFF
        }

        /// <summary>
        /// Sorted by key, so iteration runs by index, then subindex.
        /// </summary>
        public SortedDictionary<UInt32, CANopenDictEntry> list;

        public CANopenObjectDictionary()
        {
            list = new SortedDictionary<uint, CANopenDictEntry>();
        }

        /// <summary>
        /// Splits a combined key: 0x14000001 gives index 0x1400 and subindex 1.
        /// </summary>
        public void add(int key, CANopenDictEntry entry)
        {
            int index = key >> 16;
            int subIndex = key & 0xffff;
            add(index, subIndex, entry);
        }

        public void add(int index, int subIndex, CANopenDictEntry entry)
        {
            UInt32 key2 = 0;
            // subIndex must fit in 16 bits, or it spills into the index bits.
            key2 = (UInt32)((index << 16) | subIndex);
            entry.key = (index << 16) | subIndex;
            // Throws on a duplicate key.
            list.Add(key2, entry);
        }

        public void replace(int key, Object value)
        {
            // Throws KeyNotFoundException when the key is absent.
            CANopenDictEntry entry = list[(UInt32)key];
            entry.value = value;
            list[(UInt32)key] = entry;
        }

        /// <summary>
        /// Returns the first key in key order whose objName matches, or -1. Subentries carry their
        /// parent's objName, so a match can be a subentry.
        /// </summary>
        public int getKey(string objName)
        {
            int key = -1;
            foreach (KeyValuePair<UInt32, CANopenDictEntry> pair in list)
            {
                if (pair.Value.objName == objName)
                {
                   key = (int)pair.Key;
                   break;
                }    
            }
            return key;  
        }

        /// <summary>
        /// Returns -1 when index/subindex is not in the dictionary.
        /// </summary>
        public int getDataType(int index, int subIndex)
        {
            int key = (index << 16) | subIndex;
            try
            {
                return list[(UInt32)key].dataType;
            }
            catch (KeyNotFoundException)
            {
                return -1;
            }
        }

        public int getBitlength(int index, int subIndex)
        {
            int key = (index << 16) | subIndex;
            try
            {
                return list[(UInt32)key].bitLength;
            }
            catch (KeyNotFoundException)
            {
                return -1;
            }
        }
    }
}
