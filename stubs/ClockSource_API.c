/*
 * Stand-in for the board's native library lib\ClockSource_API.dll, which cannot be had here.
 * It is not the board: it keeps each instance's state in memory so that Wrapper.cs runs.
 * - Connect succeeds for a non-empty IP; every call but Connect, Disconnect and GetAPIRev
 *   returns 0 on an instance that is not connected.
 * - AccessBoardRegister reads register Reg when Read_Write is 0 and writes it otherwise; the
 *   registers are the ones SetFrequency writes.
 * - Identity, temperatures, VCO voltage and Monitor are fixed values of this stand-in.
 * Built with gcc into libClockSource_API.so; Mono maps the DllImport name to it through
 * ClockSource.exe.config.
 */
#include <stdint.h>
#include <string.h>

#define INSTANCES 256
#define REGISTERS 256
#define EEPROM_SIZE 4096
#define RC_FILTERS 8
#define FM_CALIBRATION_VALUES 100

enum Kept {
    OUTPUT_DIVIDER, REFERENCE_CLOCK, FM_STATUS, FM_FREQUENCY, FM_AMPLITUDE, FM_PHASE_SHIFT_AMPLITUDE,
    FM_RJ_AMPLITUDE, PM_STATUS, PM_FREQUENCY, PM_AMPLITUDE, PM_PHASE_SHIFT_AMPLITUDE, PMRJ_STATUS,
    PMRJ_AMPLITUDE, PM_BUJ_STATUS, PM_BUJ_AMPLITUDE, PM_BUJ_LINE_RATE, AM_STATUS, AM_AMPLITUDE,
    AMRJ_AMPLITUDE, BUJ_AMPLITUDE, BUJ_PRBS_INDEX, BUJ_PRBS_INVERT, BUJ_USER_PATTERN,
    FM_CALIBRATION_FREQUENCY, FM_CALIBRATION_ENABLED, KEPT_COUNT
};

typedef struct {
    int connected;
    int r0Written;
    uint16_t registers[REGISTERS];
    double eeprom[EEPROM_SIZE];
    int boardSN;
    int rcFilters[RC_FILTERS];
    double fmCalibrationVersion;
    double fmCalibration[FM_CALIBRATION_VALUES];
    double kept[KEPT_COUNT];
} Board;

static Board boards[INSTANCES];

static int keep(uint8_t instance, enum Kept what, double value)
{
    if (!boards[instance].connected)
        return 0;
    boards[instance].kept[what] = value;
    return 1;
}

static int writeRegister(uint8_t instance, int reg, uint16_t data)
{
    if (!boards[instance].connected || reg < 0 || reg >= REGISTERS)
        return 0;
    boards[instance].registers[reg] = data;
    if (reg == 0)
        boards[instance].r0Written = 1;
    return 1;
}

double APIGetAPIRev(void) { return 1.0; }

int APIConnect(uint8_t instance, const char *IP)
{
    boards[instance].connected = IP != NULL && IP[0] != '\0';
    return boards[instance].connected;
}

int APIDisconnect(uint8_t instance)
{
    boards[instance].connected = 0;
    return 1;
}

int APIReadBoardID(uint8_t instance) { return boards[instance].connected ? 1000 : 0; }

int APIReadFirmwareRevision(uint8_t instance) { return boards[instance].connected ? 100 : 0; }

int APIReadBoardSN(uint8_t instance) { return boards[instance].connected ? boards[instance].boardSN : 0; }

int APIWriteBoardSN(uint8_t instance, int boardSN)
{
    if (!boards[instance].connected)
        return 0;
    boards[instance].boardSN = boardSN;
    return 1;
}

int APIReadSerialNumber(uint8_t instance, uint64_t *SN, int *SNVersion)
{
    if (!boards[instance].connected)
        return 0;
    *SN = 20190001;
    *SNVersion = 1;
    return 1;
}

int APIAccessBoardRegister(uint8_t instance, uint8_t Read_Write, uint16_t Index, uint16_t Reg, uint16_t *Data)
{
    if (Read_Write != 0)
        return writeRegister(instance, Reg, *Data);
    if (!boards[instance].connected || Reg >= REGISTERS)
        return 0;
    *Data = boards[instance].registers[Reg];
    return 1;
}

int APISetFrequency(uint8_t instance, int Register, int Data) { return writeRegister(instance, Register, (uint16_t)Data); }

static int writeEEPROM(uint8_t instance, uint32_t Address, double Data)
{
    if (!boards[instance].connected || Address >= EEPROM_SIZE)
        return 0;
    boards[instance].eeprom[Address] = Data;
    return 1;
}

int APIWriteEEPROMAddress(uint8_t instance, uint32_t Address, uint16_t Data) { return writeEEPROM(instance, Address, Data); }

int APIWriteStatusToEEProm(uint8_t instance, uint32_t Address, double Data) { return writeEEPROM(instance, Address, Data); }

int APIReadEEPROMAddress(uint8_t instance, uint32_t Address, double *Data)
{
    if (!boards[instance].connected || Address >= EEPROM_SIZE)
        return 0;
    *Data = boards[instance].eeprom[Address];
    return 1;
}

int APICheckVCOLock(uint8_t instance, int *VCOLockStatus)
{
    if (!boards[instance].connected)
        return 0;
    *VCOLockStatus = boards[instance].r0Written;
    return 1;
}

int APICheckVCOVoltage(uint8_t instance, double *VCOVoltage)
{
    if (!boards[instance].connected)
        return 0;
    *VCOVoltage = 1.5;
    return 1;
}

int APIEnable_DisableRCFilters(uint8_t instance, int Filter_Index, int Status)
{
    if (!boards[instance].connected || Filter_Index < 0 || Filter_Index >= RC_FILTERS)
        return 0;
    boards[instance].rcFilters[Filter_Index] = Status;
    return 1;
}

int APIReadRCFilters(uint8_t instance, int Filter_Index, int *Status)
{
    if (!boards[instance].connected || Filter_Index < 0 || Filter_Index >= RC_FILTERS)
        return 0;
    *Status = boards[instance].rcFilters[Filter_Index];
    return 1;
}

int APIEnable_DisableFM(uint8_t instance, int FM_Status) { return keep(instance, FM_STATUS, FM_Status); }
int APISetFMFrequency(uint8_t instance, double FM_Frequency) { return keep(instance, FM_FREQUENCY, FM_Frequency); }
int APISetFMAmplitude(uint8_t instance, int FM_Amplitdue) { return keep(instance, FM_AMPLITUDE, FM_Amplitdue); }
int APISetFMPhaseShiftAmplitude(uint8_t instance, int FMPhaseShift_Amplitdue) { return keep(instance, FM_PHASE_SHIFT_AMPLITUDE, FMPhaseShift_Amplitdue); }
int APISetFMRJAmplitude(uint8_t instance, int FMRJ_Amplitdue) { return keep(instance, FM_RJ_AMPLITUDE, FMRJ_Amplitdue); }
int APIEnable_DisablePM(uint8_t instance, int PMStatus) { return keep(instance, PM_STATUS, PMStatus); }
int APISetPMFrequency(uint8_t instance, double PM_Frequency) { return keep(instance, PM_FREQUENCY, PM_Frequency); }
int APISetPMAmplitude(uint8_t instance, int PM_Amplitude) { return keep(instance, PM_AMPLITUDE, PM_Amplitude); }
int APISetPMPhaseShiftAmplitude(uint8_t instance, int PM_Phase_ShiftAmplitude) { return keep(instance, PM_PHASE_SHIFT_AMPLITUDE, PM_Phase_ShiftAmplitude); }
int APIEnable_DisablePMRJ(uint8_t instance, int PMStatus) { return keep(instance, PMRJ_STATUS, PMStatus); }
int APISetPMRJAmplitude(uint8_t instance, int PMRJ_Amplitude) { return keep(instance, PMRJ_AMPLITUDE, PMRJ_Amplitude); }
int APIEnable_DisablePM_BUJ(uint8_t instance, int PM_BUJ_Status) { return keep(instance, PM_BUJ_STATUS, PM_BUJ_Status); }
int APIPM_BUJ_Amplitude(uint8_t instance, int PM_BUJ_Amplitude) { return keep(instance, PM_BUJ_AMPLITUDE, PM_BUJ_Amplitude); }
int APIPM_BUJ_LineRateGeneration(uint8_t instance, int LineRateIndex) { return keep(instance, PM_BUJ_LINE_RATE, LineRateIndex); }
int APIEnable_DisableAM(uint8_t instance, int AMStatus) { return keep(instance, AM_STATUS, AMStatus); }
int APIAMAmplitude(uint8_t instance, int AMAmplitude) { return keep(instance, AM_AMPLITUDE, AMAmplitude); }
int APIAMRJ_Amplitude(uint8_t instance, int AMRJAmplitude) { return keep(instance, AMRJ_AMPLITUDE, AMRJAmplitude); }
int APIBUJ_Amplitude(uint8_t instance, int BUJ_Amplitude) { return keep(instance, BUJ_AMPLITUDE, BUJ_Amplitude); }
int APIBUJ_UserDefinedPattern(uint8_t instance, uint32_t BUJ_PRBS_Index) { return keep(instance, BUJ_USER_PATTERN, BUJ_PRBS_Index); }
int APIReferenceClock(uint8_t instance, int source) { return keep(instance, REFERENCE_CLOCK, source); }
int APISetOutputDivider(uint8_t instance, int Divider) { return keep(instance, OUTPUT_DIVIDER, Divider); }

int APIBUJ_PRBS(uint8_t instance, int BUJ_PRBS_Index, int Invert)
{
    return keep(instance, BUJ_PRBS_INDEX, BUJ_PRBS_Index) && keep(instance, BUJ_PRBS_INVERT, Invert);
}

int APIEnableFMFrequencyCalibration(uint8_t instance, int freqid, double *MinMax)
{
    return keep(instance, FM_CALIBRATION_FREQUENCY, freqid) && keep(instance, FM_CALIBRATION_ENABLED, 1);
}

int APIDisableFMFrequencyCalibration(uint8_t instance) { return keep(instance, FM_CALIBRATION_ENABLED, 0); }

double APITempRead(uint8_t instance, int index) { return boards[instance].connected ? 40.0 + index : 0; }

double APIMonitor(uint8_t instance, uint8_t StatusID, double *Data)
{
    if (!boards[instance].connected)
        return 0;
    *Data = 0;
    return 1;
}

int APILoadDefaultCalibration(uint8_t instance)
{
    if (!boards[instance].connected)
        return 0;
    memset(boards[instance].fmCalibration, 0, sizeof boards[instance].fmCalibration);
    return 1;
}

int APISaveFMCalibrationValues(uint8_t instance, double Version, double *Data)
{
    if (!boards[instance].connected)
        return 0;
    boards[instance].fmCalibrationVersion = Version;
    memcpy(boards[instance].fmCalibration, Data, sizeof boards[instance].fmCalibration);
    return 1;
}

int APILoadFMCalibrationValues(uint8_t instance, double *Data)
{
    if (!boards[instance].connected)
        return 0;
    memcpy(Data, boards[instance].fmCalibration, sizeof boards[instance].fmCalibration);
    return 1;
}
