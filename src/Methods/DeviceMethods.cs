/*
 * Converts between a raw setup-table byte array and a SetupTable object. Reading picks single
 * bytes at fixed positions into integer fields. Writing builds a 1794-byte buffer in which every
 * position sits one higher than in the read layout, and index 0 holds a fixed constant.
 * CodeSetEntry is a separate holder that pairs a CodeSet with an FNC1 flag and a list of values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TuningLibrary.BL.Factories.Tuning;
using TuningLibrary.BL;

using System.Windows;
using System.Windows.Controls;
using DeviceManager.WPF.Entities.SetupTable;

namespace DeviceManager.WPF.Methods
{
    public class DeviceMethods
    {
        /// <summary>
        /// Any exception turns the result into null after it is logged, so callers must check for
        /// null. For example, an array of 1000 bytes fails at index 1792, and a null array fails at
        /// the first access.
        /// </summary>
        public static SetupTable ReadSetupTableFromByte(byte[] data)
        {

            SetupTable newSetupTable = new SetupTable();

            try
            {
                // This stores the caller's array reference, so later changes to that array show
                // through EntireFileData.
                newSetupTable.EntireFileData = data;
                newSetupTable.FlashMemory = Convert.ToInt32(data[4]);
                newSetupTable.Password1 = Convert.ToInt32(data[13]);
                newSetupTable.Password2 = Convert.ToInt32(data[63]);
                newSetupTable.Password3 = Convert.ToInt32(data[102]);
                newSetupTable.SerialNo1 = Convert.ToInt32(data[239]);
                newSetupTable.SerialNo2 = Convert.ToInt32(data[240]);
                newSetupTable.SerialNo3 = Convert.ToInt32(data[241]);
                newSetupTable.failSafeValue = Convert.ToInt32(data[1792]);

            }
            catch (Exception exc)
            {
                newSetupTable = null;
                TuningFactory.LogError("Error occured reading the setup data from byte array. Error: " + exc.ToString());
            }

            return newSetupTable;
        }

        public static Byte[] CreateSetupTableByteArray(SetupTable setupTableData, Boolean isFileSave)
        {
            // Position n of the read layout is written to n+1. For example, FlashMemory is read
            // from index 4 and written to index 5, and failSafeValue moves from 1792 to 1793.
            Byte[] data = new byte[1794];

            Int32 count = 0;
            if (setupTableData.EntireFileData != null)
            {

                // Source byte i is copied to index i+1. With a 2000-byte source, bytes 0 to 1792
                // fill indexes 1 to 1793 and the rest are dropped.
                count = 1;
                foreach (byte val in setupTableData.EntireFileData)
                {
                    data[count] = val;
                    count++;
                    if (count >= 1794)
                    {
                        break;
                    }
                }
            }
            // Field bytes are written after the copy, so they overwrite whatever the copied data
            // held at those positions. If EntireFileData is null, every other byte stays zero.
            data[0] = Convert.ToByte(0xfb);
            // Convert.ToByte throws OverflowException for any value outside 0 to 255, and nothing
            // here catches it.
            data[5] = Convert.ToByte(setupTableData.FlashMemory);
            data[14] = Convert.ToByte(setupTableData.Password1);
            data[64] = Convert.ToByte(setupTableData.Password2);
            data[103] = Convert.ToByte(setupTableData.Password3);
            data[240] = Convert.ToByte(setupTableData.SerialNo1);
            data[241] = Convert.ToByte(setupTableData.SerialNo2);
            data[242] = Convert.ToByte(setupTableData.SerialNo3);
            data[1793] = Convert.ToByte(setupTableData.failSafeValue);

            return data;

        }


    }

    // Structure for storing information about a permissible, encodable value.
    internal class CodeSetEntry
    {
        private CodeSet codeSet;
        private bool setFNC1;
        // Values to be encoded.
        private List<Int32> values = new List<Int32>();

  
        /// <summary>
        /// This returns the live list rather than a copy, so callers fill the values by adding to
        /// it.
        /// </summary>
        public List<Int32> Values
        {
            get { return values; }
        }

        public CodeSet CodeSet
        {
            get { return codeSet; }
            set { codeSet = value; }
        }
        /// <summary>
        /// Only the constructor sets this flag, while CodeSet can still be reassigned afterwards.
        /// </summary>
        public bool SetFNC1
        {
            get { return setFNC1; }
        }

        public CodeSetEntry(CodeSet codeSet, bool setFNC1)
        {
            this.codeSet = codeSet;
            this.setFNC1 = setFNC1;
        }
    }

}
