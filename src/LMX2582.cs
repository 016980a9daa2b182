/*
 * Keeps one int per synthesizer register as a mutable model that SharedVariables writes to the
 * chip. A caller can change fields first, and the changed values are the ones written.
 */
namespace ClockSource
{
    /// <summary>
    /// Register model of the LMX2582 synthesizer. Each field starts at the register's value in
    /// the chip's default configuration; SharedVariables.SetLMX2582Frequency writes them out.
    /// </summary>
    public class LMX2582
    {
        public enum Bandwith
        {
            _10kHz
        }

        /// <summary>
        /// The number in each field name is the register address: the readback test turns R20 into
        /// address 20, so renaming a field changes which register it is checked against. Every
        /// value here fits in 16 bits, and the test compares them as ushort.
        /// </summary>
        public int R0 = 0x221C;
        public int R1 = 0x080B;
        public int R2 = 0x0500;
        public int R4 = 0x1943;
        public int R7 = 0x28B2;
        public int R8 = 0x1084;
        public int R9 = 0x0302;
        public int R10 = 0x10D8;
        public int R11 = 0x0018;
        public int R12 = 0x7001;
        public int R13 = 0x4000;
        public int R14 = 0x018C;
        public int R19 = 0x0965;
        public int R20 = 0x012C;
        public int R22 = 0x2300;
        public int R23 = 0x8842;
        public int R24 = 0x0509;
        public int R25 = 0x0000;
        public int R28 = 0x2924;
        public int R29 = 0x0084;
        public int R30 = 0x00F4;
        public int R31 = 0x0401;
        public int R32 = 0x210A;
        public int R33 = 0x2A0A;
        public int R34 = 0xC3EA;
        public int R35 = 0x021D;
        public int R36 = 0x0411;
        public int R37 = 0x4000;
        public int R38 = 0x0036;
        public int R39 = 0x8204;
        public int R40 = 0x0000;
        public int R41 = 0x03E8;
        public int R42 = 0x0000;
        public int R43 = 0x0000;
        public int R44 = 0x0000;
        public int R45 = 0x0000;
        public int R46 = 0x0FA3;
        public int R47 = 0x00CF;
        public int R48 = 0x03FC;
        public int R59 = 0x0000;
        public int R61 = 0x0001;
        public int R62 = 0x0000;
        public int R64 = 0x007F;
    }
}
