/*
 * Drives boards through the native ClockSource_API.dll, with one extern declaration per native
 * entry point and one public method forwarding to each declaration. Each Wrapper holds one
 * instance byte, fixed in the constructor, and every method except GetAPIRev passes it as the
 * first native argument. Many methods turn the native int result into a Boolean that is true only
 * for 1. The rest return the native value unchanged, so their callers must read the library's own
 * codes. Values read back travel through ref parameters or caller-owned arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace ClockSource
{
    public class Wrapper
    {
        /// <summary>
        /// Every entry point is bound through the relative path lib\ClockSource_API.dll with
        /// default DllImport settings. The library is loaded on the first call to any of these
        /// declarations, not when a Wrapper is created. This is the only declaration without an
        /// instance byte.
        /// </summary>
        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIGetAPIRev")]
        static extern double apiGetAPIRev();

        /// <summary>
        /// No CharSet is given, so the IP string is marshaled as a null-terminated ANSI string, the
        /// DllImport default.
        /// </summary>
        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIConnect")]
        static extern int apiConnect(byte instance, string IP);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIDisconnect")]
        static extern int apiDisconnect(byte instance);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIReadBoardID")]
        static extern int apiReadBoardID(byte instance);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIReadBoardSN")]
        static extern int apiReadBoardSN(byte instance);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIReadFirmwareRevision")]
        static extern int apiReadFirmwareRevision(byte instance);

        /// <summary>
        /// Data is passed by address, so a value the library stores into it lands directly in the
        /// variable the public method received by ref.
        /// </summary>
        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIAccessBoardRegister")]
        static extern int apiAccessBoardRegister(byte instance, byte Read_Write, ushort Index, ushort Reg, ref ushort Data);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIWriteBoardSN")]
        static extern int apiWriteBoardSN(byte instance,int boardSN);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIWriteEEPROMAddress")]
        static extern int apiWriteEEPROMAddress(byte instance, UInt32 Address, ushort Data);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIReadEEPROMAddress")]
        static extern int apiReadEEPROMAddress(byte instance, UInt32 Address, ref double Data);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APISetFrequency")]
        static extern int apiSetFrequency(byte instance, int Register, int Data);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APISetOutputDivider")]
        static extern int apiSetOutputDivider(byte instance, int Divider);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIWriteStatusToEEProm")]
        static extern int apiWriteStatusToEEProm(byte instance, UInt32 Address, double Data);

        /// <summary>
        /// The ref parameters in these status reads are outputs passed by address. After the call,
        /// the caller's variable holds whatever the library wrote, or its previous value if nothing
        /// was written.
        /// </summary>
        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APICheckVCOLock")]
        static extern int apiCheckVCOLock(byte instance, ref int VCOLockStatus);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APICheckVCOVoltage")]
        static extern int apiCheckVCOVoltage(byte instance, ref double VCOVoltage);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIEnable_DisableRCFilters")]
        static extern int apiEnableDisableRCFilters(byte instance, int Filter_Index, int Status);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIReadRCFilters")]
        static extern int apiReadRCFilters(byte instance, int Filter_Index, ref int Status);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIEnable_DisableFM")]
        static extern int apiEnable_DisableFM(byte instance, int FM_Status);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APISetFMFrequency")]
        static extern int apiSetFMFrequency(byte instance, double FM_Frequency);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APISetFMAmplitude")]
        static extern int apiSetFMAmplitude(byte instance, int FM_Amplitdue);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APISetFMPhaseShiftAmplitude")]
        static extern int apiSetFMPhaseShiftAmplitude(byte instance, int FMPhaseShift_Amplitdue);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APISetFMRJAmplitude")]
        static extern int apiSetFMRJAmplitude(byte instance, int FMRJ_Amplitdue);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIEnable_DisablePM")]
        static extern int apiEnable_DisablePM(byte instance, int PMStatus);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APISetPMFrequency")]
        static extern int apiSetPMFrequency(byte instance, double PM_Frequency);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APISetPMAmplitude")]
        static extern int apiSetPMAmplitude(byte instance, int PM_Amplitude);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APISetPMPhaseShiftAmplitude")]
        static extern int apiSetPMPhaseShiftAmplitude(byte instance, int PM_Phase_ShiftAmplitude);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIEnable_DisablePMRJ")]
        static extern int apiEnable_DisablePMRJ(byte instance, int PMStatus);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APISetPMRJAmplitude")]
        static extern int apiSetPMRJAmplitude(byte instance, int PMRJ_Amplitude);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIEnable_DisablePM_BUJ")]
        static extern int apiEnable_DisablePM_BUJ(byte instance, int PM_BUJ_Status);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIPM_BUJ_Amplitude")]
        static extern int apiPM_BUJ_Amplitude(byte instance, int PM_BUJ_Amplitude);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIPM_BUJ_LineRateGeneration")]
        static extern int apiPM_BUJ_LineRateGeneration(byte instance, int LineRateIndex);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIEnable_DisableAM")]
        static extern int apiEnable_DisableAM(byte instance, int AMStatus);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIAMAmplitude")]
        static extern int apiAMAmplitude(byte instance, int AMAmplitude);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIAMRJ_Amplitude")]
        static extern int apiAMRJ_Amplitude(byte instance, int AMRJAmplitude);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIBUJ_Amplitude")]
        static extern int apiBUJ_Amplitude(byte instance, int BUJ_Amplitude);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIBUJ_PRBS")]
        static extern int apiBUJ_PRBS(byte instance, int BUJ_PRBS_Index, int Invert);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIBUJ_UserDefinedPattern")]
        static extern int apiBUJ_UserDefinedPattern(byte instance, UInt32 BUJ_PRBS_Index);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIReferenceClock")]
        static extern int apiReferenceClock(byte instance, int source);

        /// <summary>
        /// Temperature and monitor reads return a double directly rather than an int status code.
        /// </summary>
        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APITempRead")]
        static extern double apiITempRead(byte instance, int index);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIMonitor")]
        static extern double apiMonitor(byte instance, byte StatusID, ref double Data);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APILoadDefaultCalibration")]
        static extern int APILoadDefaultCalibration(byte instance);

        /// <summary>
        /// The array is passed as a pointer to its first element with no length, so the library
        /// cannot learn its size from this call.
        /// </summary>
        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APISaveFMCalibrationValues")]
        static extern int APISaveFMCalibrationValues(byte instance, double Version, double[] Data);

        /// <summary>
        /// [In, Out] copies values the library writes back into the managed array's elements after
        /// the call returns.
        /// </summary>
        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APILoadFMCalibrationValues")]
        static extern int apiLoadFMCalibrationValues(byte instance, [In,Out] double[] Data);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIEnableFMFrequencyCalibration")]
        static extern int APIEnableFMFrequencyCalibration(byte instance, int freqid, [In,Out] double [] MinMax);

        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIDisableFMFrequencyCalibration")]
        static extern int APIDisableFMFrequencyCalibration(byte instance);

        /// <summary>
        /// The 64-bit serial and its version number both come back through ref parameters, while
        /// the int result reports the call's outcome.
        /// </summary>
        [DllImport(@"lib\ClockSource_API.dll", EntryPoint = "APIReadSerialNumber")]
        static extern int apiReadSerialNumber(byte instance, ref UInt64 SN, ref int SNVersion);

        /// <summary>
        /// Set once by the constructor and never reassigned, so one Wrapper always addresses the
        /// same instance byte.
        /// </summary>
        private byte classInstance = 0;
        private string IP = "";

        public Wrapper(ushort instance)
        {
            // The ushort is narrowed to a byte, and in the default unchecked context only the low
            // 8 bits survive. So 300 becomes 44, and 256 becomes 0, the same byte as instance 0.
            classInstance = (byte)instance;
        }

        public double GetAPIRev()
        {
            // Needs no instance byte, so any Wrapper gives the same answer; the library's double
            // is returned unchanged.
            return apiGetAPIRev();
        }

        public Boolean Connect(string IP)
        {
            // Only a native 1 maps to true; 0, negative or any other codes all give false, so the
            // Boolean hides which failure occurred. Every Boolean method below uses the same
            // mapping.
            return apiConnect(classInstance, IP) == 1 ? true : false;
        }

        public Boolean Disconnect()
        {
            return apiDisconnect(classInstance) == 1 ? true : false;
        }

        public int ReadBoardID()
        {
            // Returned as the raw native int with no success mapping; ReadBoardSN and
            // ReadFirmwareRevision below do the same.
            return apiReadBoardID(classInstance);
        }

        public UInt64 ReadSerialNumber(ref SerialNumberVersion Serial_NumberVersion)
        {
            // SN starts at 0 and is returned whatever retValue is. When the library reports
            // anything but 1, the caller gets whatever SN holds, 0 if the library never wrote it.
            UInt64 SN = 0;
            int SNVersion = 0;
            int retValue = apiReadSerialNumber(classInstance, ref SN, ref SNVersion);
            // Only a reported version of 0 maps to Legacy; any other value, including unknown
            // future ones, maps to Version1. If the library leaves SNVersion untouched, it stays 0
            // and reads as Legacy. A failed read leaves the caller's version as it was.
            if (retValue == 1)
                Serial_NumberVersion = SNVersion == 0 ? SerialNumberVersion.Legacy : SerialNumberVersion.Version1;
            return SN;
        }

        public int ReadBoardSN()
        {
            return apiReadBoardSN(classInstance);
        }

        public int ReadFirmwareRevision()
        {
            return apiReadFirmwareRevision(classInstance);
        }

        public Boolean AccessBoardRegister(byte Read_Write, ushort Index, ushort Reg, ref ushort Data)
        {
            // Data is forwarded by reference, so any value the library stores into it reaches the
            // caller's variable without a copy in the wrapper.
            return apiAccessBoardRegister(classInstance, Read_Write, Index, Reg, ref Data) == 1 ? true : false;
        }

        public Boolean WriteBoardSN(byte instance, int boardSN)
        {
            return apiWriteBoardSN(classInstance, boardSN) == 1 ? true : false;
        }

        public Boolean WriteEEPROMAddress(UInt32 Address, ushort Data)
        {
            return apiWriteEEPROMAddress(classInstance, Address, Data) == 1 ? true : false;
        }

        /// <summary>
        /// The value read comes back through a double supplied by the caller, while
        /// WriteEEPROMAddress above sends a ushort.
        /// </summary>
        public Boolean ReadEEPROMAddress(UInt32 Address, ref double Data)
        {
            return apiReadEEPROMAddress(classInstance, Address, ref Data) == 1 ? true : false;
        }

        /// <summary>
        /// Both ushort arguments widen to the native int parameters without loss, so Register and
        /// Data are limited here to 0 through 65535.
        /// </summary>
        public Boolean SetFrequency(ushort Register, ushort Data)
        {
            return apiSetFrequency(classInstance, Register, Data) == 1 ? true : false;
        }

        public Boolean SetOutputDivider(int Divider)
        {
            return apiSetOutputDivider(classInstance, Divider) == 1 ? true : false;
        }

        public Boolean CheckVCOLock(ref int VCOLockStatus)
        {
            // The Boolean reports only whether the call returned 1; the lock state itself comes
            // back separately in VCOLockStatus.
            return apiCheckVCOLock(classInstance, ref VCOLockStatus) == 1 ? true : false;
        }

        public Boolean CheckVCOVoltage(ref double VCOVoltage)
        {
            return apiCheckVCOVoltage(classInstance, ref VCOVoltage) == 1 ? true : false;
        }

        public Boolean EnableDisableRCFilters(int Filter_Index, int Status)
        {
            return apiEnableDisableRCFilters(classInstance, Filter_Index, Status) == 1 ? true : false;
        }

        public Boolean ReadRCFilters(int Filter_Index, ref int Status)
        {
            // Status receives the library's value for Filter_Index by reference and keeps its old
            // value if the library does not write it.
            return apiReadRCFilters(classInstance, Filter_Index, ref Status) == 1 ? true : false;
        }

        public Boolean Enable_DisableFM(int FM_Status)
        {
            return apiEnable_DisableFM(classInstance, FM_Status) == 1 ? true : false;
        }

        public Boolean SetFMFrequency(double FM_Frequency)
        {
            return apiSetFMFrequency(classInstance, FM_Frequency) == 1 ? true : false;
        }

        public Boolean SetFMAmplitude(int FM_Amplitdue)
        {
            return apiSetFMAmplitude(classInstance, FM_Amplitdue) == 1 ? true : false;
        }

        public Boolean SetFMPhaseShiftAmplitude(int FMPhaseShift_Amplitdue)
        {
            return apiSetFMPhaseShiftAmplitude(classInstance, FMPhaseShift_Amplitdue) == 1 ? true : false;
        }

        public Boolean SetFMRJAmplitude(int FMRJ_Amplitdue)
        {
            return apiSetFMRJAmplitude(classInstance, FMRJ_Amplitdue) == 1 ? true : false;
        }

        public Boolean LoadFMCalibrationValues(ref double[] Data)
        {
            // Data is declared ref, but only its contents change because the array goes through
            // the [In, Out] declaration. No length is passed, so the caller must size the array
            // beforehand for what the library writes.
            return apiLoadFMCalibrationValues(classInstance, Data) == 1 ? true : false;
        }

        public Boolean Enable_DisablePM(int PMStatus)
        {
            return apiEnable_DisablePM(classInstance, PMStatus) == 1 ? true : false;
        }

        public Boolean SetPMFrequency(double PM_Frequency)
        {
            return apiSetPMFrequency(classInstance, PM_Frequency) == 1 ? true : false;
        }

        public Boolean SetPMAmplitude(int PM_Amplitdue)
        {
            return apiSetPMAmplitude(classInstance, PM_Amplitdue) == 1 ? true : false;
        }

        public Boolean SetPMPhaseShiftAmplitude(int PM_Phase_ShiftAmplitdue)
        {
            return apiSetPMPhaseShiftAmplitude(classInstance, PM_Phase_ShiftAmplitdue) == 1 ? true : false;
        }

        public Boolean Enable_DisablePM_BUJ(int PM_BUJ_Status)
        {
            return apiEnable_DisablePM_BUJ(classInstance, PM_BUJ_Status) == 1 ? true : false;
        }

        public Boolean PM_BUJ_Amplitude(int PM_BUJ_Amplitude)
        {
            return apiPM_BUJ_Amplitude(classInstance, PM_BUJ_Amplitude) == 1 ? true : false;
        }

        public Boolean PM_BUJ_LineRateGeneration(int LineRateIndex)
        {
            return apiPM_BUJ_LineRateGeneration(classInstance, LineRateIndex) == 1 ? true : false;
        }

        public Boolean Enable_DisableAM(int AMStatus)
        {
            return apiEnable_DisableAM(classInstance, AMStatus) == 1 ? true : false;
        }

        public Boolean AMAmplitude(int AMAmplitude)
        {
            return apiAMAmplitude(classInstance, AMAmplitude) == 1 ? true : false;
        }

        public Boolean AMRJ_Amplitude(int AMRJAmplitude)
        {
            return apiAMRJ_Amplitude(classInstance, AMRJAmplitude) == 1 ? true : false;
        }

        public Boolean BUJ_Amplitude(int BUJ_Amplitude)
        {
            return apiBUJ_Amplitude(classInstance, BUJ_Amplitude) == 1 ? true : false;
        }

        public Boolean BUJ_PRBS(int BUJ_PRBS_Index, int Invert)
        {
            // Both ints go straight through; neither this nor any other setter here checks ranges
            // before calling the library.
            return apiBUJ_PRBS(classInstance, BUJ_PRBS_Index, Invert) == 1 ? true : false;
        }

        public Boolean BUJ_UserDefinedPattern(UInt32 BUJ_PRBS_Index)
        {
            // A UInt32 is passed to a UInt32 native parameter, so all 32 bits reach the library
            // unchanged.
            return apiBUJ_UserDefinedPattern(classInstance, BUJ_PRBS_Index) == 1 ? true : false;
        }

        public double TempRead(int index)
        {
            // The native double is returned as is; no status mapping is applied to it.
            return apiITempRead(classInstance, index);
        }

        public double Monitor(byte StatusID, ref double Data)
        {
            // Both the returned double and the Data written by reference come straight from the
            // library, and the wrapper interprets neither.
            return apiMonitor(classInstance, StatusID, ref Data);
        }

        public int LoadDefaultCalibration()
        {
            // From here on the methods return the raw native int instead of a Boolean, so the
            // caller must test the code itself.
            return APILoadDefaultCalibration(classInstance);
        }

        public int SaveFMCalibrationValues(byte instance, double Version, double[] Data)
        {
            // Version goes to the library as a double alongside Data, which is passed as a pointer
            // with no length.
            return APISaveFMCalibrationValues(classInstance, Version, Data);
        }

        public int EnableFMFrequencyCalibration(int freqid, ref double[] MinMax)
        {
            // MinMax is declared ref, but it is passed through [In, Out], so the library's writes
            // land in the caller's existing array, whose length must cover them.
            return APIEnableFMFrequencyCalibration(classInstance, freqid, MinMax);
        }

        public int DisableFMFrequencyCalibration()
        {
            return APIDisableFMFrequencyCalibration(classInstance);
        }

        public int ReferenceClock(int source)
        {
            // The source number is forwarded unchecked, and the native result comes back unmapped.
            return apiReferenceClock(classInstance, source);
        }

        public int Enable_DisablePMRJ(int PMStatus)
        {
            // Unlike the Boolean Enable_DisablePM and SetPMAmplitude above, the PMRJ pair returns
            // the raw native int.
            return apiEnable_DisablePMRJ(classInstance, PMStatus);
        }

        public int SetPMRJAmplitude(int PMRJ_Amplitude)
        {
            return apiSetPMRJAmplitude(classInstance, PMRJ_Amplitude);
        }

        public int WriteStatusToEEProm(UInt32 Address, double Data)
        {
            // Data goes to the library as a double, while WriteEEPROMAddress sends a ushort. Both
            // take a 32-bit unsigned address, and the native result is returned unchanged.
            return apiWriteStatusToEEProm(classInstance, Address, Data);
        }
    }
}
