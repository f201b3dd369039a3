/*
 * Pins the byte layout DeviceMethods uses for a setup table. Reading takes each field from a fixed
 * index of a raw dump. Writing puts the 0xfb byte first, so every copied byte and field lands one
 * index later than in the dump.
 */
using System;
using DeviceManager.WPF.Entities.SetupTable;
using DeviceManager.WPF.Methods;
using Xunit;

namespace DeviceManager.WPF.Tests
{
    public class DeviceMethodsTests
    {
        [Fact]
        public void ReadSetupTableFromByte_ReadsEachFieldFromItsIndex_AndNullWhenShort()
        {
            // 1793 bytes is the shortest dump accepted, because the last field sits at index 1792;
            // one byte less makes the reader return null.
            byte[] dump = new byte[1793];
            dump[4] = 1; dump[13] = 2; dump[63] = 3; dump[102] = 4;
            dump[239] = 5; dump[240] = 6; dump[241] = 7; dump[1792] = 8;

            SetupTable table = DeviceMethods.ReadSetupTableFromByte(dump);

            // The table keeps a reference to the passed array, not a copy.
            Assert.Same(dump, table.EntireFileData);
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, new[] { table.FlashMemory, table.Password1, table.Password2,
                table.Password3, table.SerialNo1, table.SerialNo2, table.SerialNo3, table.failSafeValue });
            Assert.Null(DeviceMethods.ReadSetupTableFromByte(new byte[1792]));
        }

        [Fact]
        public void CreateSetupTableByteArray_WritesMarkerDataAndFieldsOneIndexLater()
        {
            byte[] source = new byte[1800];
            for (int i = 0; i < source.Length; i++) source[i] = 0x11;
            SetupTable table = new SetupTable { EntireFileData = source, FlashMemory = 1, Password1 = 2, Password2 = 3,
                Password3 = 4, SerialNo1 = 5, SerialNo2 = 6, SerialNo3 = 7, failSafeValue = 8 };

            byte[] data = DeviceMethods.CreateSetupTableByteArray(table, false);

            // The output is 1794 bytes even for an 1800-byte source: the lead byte, copied bytes
            // still visible at 1792, and failSafeValue at 1793.
            Assert.Equal(1794, data.Length);
            Assert.Equal(0xfb, data[0]);
            Assert.Equal(0x11, data[1]);
            Assert.Equal(0x11, data[1792]);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, new[] { data[5], data[14], data[64], data[103],
                data[240], data[241], data[242], data[1793] });

            // A one-byte source is copied only as far as it goes, and the remaining bytes stay
            // zero.
            table.EntireFileData = new byte[] { 0x22 };
            data = DeviceMethods.CreateSetupTableByteArray(table, false);
            Assert.Equal(0x22, data[1]);
            Assert.Equal(0, data[2]);

            // A null EntireFileData leaves the copied region zero instead of throwing.
            table.EntireFileData = null;
            Assert.Equal(0, DeviceMethods.CreateSetupTableByteArray(table, false)[1]);

            // Field values are converted to bytes with overflow checking, so 256 throws rather
            // than wrapping to 0.
            table.Password1 = 256;
            Assert.Throws<OverflowException>(() => DeviceMethods.CreateSetupTableByteArray(table, false));
        }
    }
}
