/*
 * Drives the Wrapper that belongs to a fresh SharedVariables in each test, and disconnects it
 * afterwards, so every test starts unconnected. The tests check that calls report true only when
 * the library succeeds, that programming writes every register, and that the serial number, EEPROM
 * and FM calibration calls return what the board holds.
 */
using System;
using System.Linq;
using Xunit;

namespace ClockSource.Tests
{
    /// <summary>
    /// Runs the Wrapper against the board's stand-in (stubs/ClockSource_API.c).
    /// </summary>
    public class WrapperTests : IDisposable
    {
        readonly SharedVariables sharedVariables = new SharedVariables();

        /// <summary>
        /// This is the same wrapper that SharedVariables' own methods use.
        /// </summary>
        Wrapper wrapper { get { return sharedVariables.wrapper; } }

        public void Dispose()
        {
            wrapper.Disconnect();
        }

        [Fact]
        public void SetLMX2582FrequencyWritesEveryRegisterAndLocksTheVCO()
        {
            // Changing R20 before programming shows that the instance's current field values are
            // written, not fixed defaults.
            sharedVariables.lmX2582.R20 = 0x0ABC;
            Assert.True(wrapper.Connect(sharedVariables.IP));

            sharedVariables.SetLMX2582Frequency();

            // Reflection picks every public field whose name starts with R; the nested Bandwith
            // enum is a type, not a field, so it is not picked up.
            foreach (var register in typeof(LMX2582).GetFields().Where(field => field.Name.StartsWith("R")))
            {
                ushort data = 0;
                // The address comes from the field name, e.g. R20 gives 20.
                Assert.True(wrapper.AccessBoardRegister(0, 0, ushort.Parse(register.Name.Substring(1)), ref data));
                Assert.Equal((ushort)(int)register.GetValue(sharedVariables.lmX2582), data);
            }
            int VCOLockStatus = 0;
            Assert.True(wrapper.CheckVCOLock(ref VCOLockStatus));
            Assert.Equal(1, VCOLockStatus);
        }

        [Fact]
        public void OnlyASuccessFromTheLibraryIsTrue()
        {
            ushort data = 0;
            int VCOLockStatus = 0;
            // Nothing has connected in this test, so each call fails, and Connect with an empty IP
            // fails too.
            Assert.False(wrapper.AccessBoardRegister(0, 0, 0, ref data));
            Assert.False(wrapper.CheckVCOLock(ref VCOLockStatus));
            Assert.False(wrapper.Connect(""));
        }

        [Fact]
        public void ReadSerialNumberMapsTheVersion()
        {
            var version = SerialNumberVersion.old;
            // Before connecting, ReadSerialNumber returns 0 and leaves the version as passed in.
            Assert.Equal(0UL, wrapper.ReadSerialNumber(ref version));
            Assert.Equal(SerialNumberVersion.old, version);

            wrapper.Connect(sharedVariables.IP);
            Assert.Equal(20190001UL, wrapper.ReadSerialNumber(ref version));
            Assert.Equal(SerialNumberVersion.Version1, version);
        }

        [Fact]
        public void LoadFMCalibrationValuesFillsTheCallersArray()
        {
            wrapper.Connect(sharedVariables.IP);
            // 100 values: 0, 0.5, 1.0 and so on up to 49.5.
            var saved = Enumerable.Range(0, 100).Select(i => i * 0.5).ToArray();
            Assert.Equal(1, wrapper.SaveFMCalibrationValues(0, 1, saved));

            var values = sharedVariables.FMCalibrationValues;
            Assert.True(wrapper.LoadFMCalibrationValues(ref values));

            // Same shows that the loaded values are put into the caller's existing array rather
            // than into a new one.
            Assert.Same(sharedVariables.FMCalibrationValues, values);
            Assert.Equal(saved, values);
        }

        [Fact]
        public void ReadEEPROMAddressHandsBackTheWrittenValue()
        {
            wrapper.Connect(sharedVariables.IP);
            double data = 0;

            Assert.True(wrapper.WriteEEPROMAddress(10, 0x1234));
            Assert.True(wrapper.ReadEEPROMAddress(10, ref data));

            // data is a double, so 0x1234 is compared as 4660.0.
            Assert.Equal(0x1234, data);
        }
    }
}
