/*
 * Holds the application's shared mutable state: connection and status flags, modulation and
 * calibration settings, FM calibration defaults, board status texts, an exception log file and the
 * route for writing register values to the hardware. The constructor creates the Wrapper and
 * LMX2582 objects and fills the FM calibration table. It also starts a timer at once, and each
 * tick sets the static MonitorEnabled flag. StartTracers must run before either exceptionLog
 * overload, because TraceListener stays null until then. SetLMX2582Frequency sends register values
 * that lmX2582 already holds through wrapper, so those values must be set before it is called.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.Timers;

namespace ClockSource
{
    public class SharedVariables
    {

        

        public Thread monitor;
        /// <summary>
        /// Created and started in the constructor. On every Elapsed tick it sets MonitorEnabled to
        /// true, and nothing in this class sets it back to false.
        /// </summary>
        public System.Timers.Timer MonitorTimer;
        


        public List<Thread> pendingThreads1 = new List<Thread>();
        public List<Thread> pendingThreads2 = new List<Thread>();
        
        /// <summary>
        /// Static, so every SharedVariables instance shares this one flag. It is written from the
        /// thread that raises System.Timers.Timer.Elapsed, which is a thread-pool thread, not the
        /// thread that built the object.
        /// </summary>
        public static bool MonitorEnabled = false;
        /// <summary>
        /// Holds the register values R0 to R64 that SetLMX2582Frequency reads and writes out
        /// through wrapper.
        /// </summary>
        public LMX2582 lmX2582;
        public int sleepingTime = 100;
        public bool activeThread1 = true;
        public bool softwareRunning = true;
        public string IP = "127.0.0.1";
        public double ClockOut = 2.5;
        public int OutPutdivider = 0;
        public LMX2582.Bandwith bandwith = LMX2582.Bandwith._10kHz;
        public double LMX2582_Fout = 0;
        public double LMX2582_Fin = 156.25;
        public double ClockSource = 0;
        public double VCOstatus = 1;
        public double cb_HFSJ_L = 1;
        public int RCIndex = 0;
        public double ExternalclockSourceValue = 300;
        public int RCStatus = 1;
        public double RCStatus_1 = 1;
        public double RCStatus_2 = 1;
        public double RCStatus_3 = 1;
        public double RCStatus_4 = 1;
        public double RCStatus_5 = 1;
        public double RCStatus_6 = 1;
        #region Generic definitions
        public static double VCOMin = 20; // MHz
        public static double VCOMax = 5500; // MHz
        /// <summary>
        /// The constructor writes fields directly into these fourteen elements without creating
        /// them first. That works only while FMFrequency is a value type.
        /// </summary>
        public FMFrequency[] Frequencies = new FMFrequency[14];
        public ushort Frequency = 0;
        public double[] FMCalibrationValues = new double[100];
        public uint datatemp = 0;
        public ushort data = 0;
        public ushort N = 0;
        public ushort R = 0;
        public uint Frac = 0;
        /// <summary>
        /// Fourteen entries that alternate 0 and 4095, giving seven identical pairs.
        /// </summary>
        public double[] FMCalibrationMinAndMax = { 0, 4095, 0, 4095, 0, 4095, 0, 4095, 0, 4095, 0, 4095, 0, 4095 };
        #endregion

        #region Configurable Values
        public ThemeEnumration ThemeID = ThemeEnumration.Fenlato;
        public int boardID = 1000;
        public int boardSN = 0;
        public SerialNumberVersion SerialNumber = SerialNumberVersion.old;
        public bool TextBoxStatus = false;
        public bool statusConnection = false;
        public bool statusDiconnect = false;
        public double[] tempStatus = new double[2];
        public double VCOVoltage = 0;
        public int VCOLockStatus = 0;
        #endregion
        #region UpdatedValues
        public int FMEnable = 0;
        public bool EnableCalibration = true;
        public double FMFrequency = 0;
        public double FMAmplitude = 0;
        public double FMAmplitudeaLatedUpdate = 0;
        public double FMPhaseShiftAmplitude = 0;
        public double FMPhaseShiftAmplitudeaLatedUpdate = 0;
        public double FMRJAmplitude = 0;
        public double FMRJAmplitudeaLatedUpdate = 0;
        public double PMEnable = 0;
        public double PMFrequency = 0;
        public double PMAmplitude = 0;
        public double PMAmplitudeaLatedUpdate = 0;
        public double PMPhaseShiftAmplitude = 0;
        public double PMPhaseShiftAmplitudeaLatedUpdate = 0;
        public double PMBUJEnable = 0;
        public double LineRateIndex = 0;

        public double LineRate = 0;
        public double PRBS = 0;
        public double PRBS_Invert = 0;
        public double PMBUJAmplitude = 0;
        public double PMBUJAmplitudeaLatedUpdate = 0;
        public double BUJAmplitude = 0;
        public double BUJAmplitudeaLatedUpdate = 0;
        public int userDefinedPattern = 0;
        public double PMRJEnable = 0;
        public double PMRJAmplitude = 0;
        public double PMRJAmplitudeaLatedUpdate = 0;
        public double AMEnable = 0;
        public double AMAmplitude = 0;
        public double AMAmplitudeaLatedUpdate = 0;
        public double AMRJAmplitude = 0;
        public double AMRJAmplitudeaLatedUpdate = 0;
        #endregion

        public string oldMessage = "";
        /// <summary>
        /// Set by SetBoardMessages to the chosen status text plus any extra text. isError records
        /// whether that text reports an error.
        /// </summary>
        public string currentMessage = "";
        public Wrapper wrapper;
        public TraceSource traceSource;
        /// <summary>
        /// Null until StartTracers assigns it. Both exceptionLog overloads write to it directly.
        /// </summary>
        public TextWriterTraceListener TraceListener;
        public double TempMonitor;
        public bool isError = false;
        /// <summary>
        /// The handler is static because it touches only the static MonitorEnabled flag. Because of
        /// that it needs no reference to the instance that owns the timer.
        /// </summary>
        private static void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            MonitorEnabled = true;
        }

        //Must be syncronized with BoardMessages presentin Resources
        #region BoardMesssages
        public string[] messages =
        {
 	"Connected ", 
	"Connecting ", 
	"Loading Please Wait",
	"Disconnected ", 
	"Disconnecting ", 
	"Error Connection ", 
	"Unexpected Error ",
    "Sync with HW", 
	"Error Input ", 
    "Board Resetting ", 
	"Board Reset Applied ", 
	"Error In Board Configuration Acquired. Please Power Cycle and Check Input Clock ",
	"Connection Lost ", 
    "Clock Input Applied ", 
	"Press Apply to configure BitRate", 
	"BitRate Applied ",
	"Pattern Generator Applied ", 
    "User Defined Pattern Applied ", 
	"Press Set to apply User Patter",
	"TX Invert Applied ", 
	"Pattern Checker Applied ", 
	"Trying To lock  ", 
    "Amplitude Modulation Applied (Generic Calibration)",
	"PreEmphasis Applied ", 
	"PostEmphasis Applied ", 
    "Aligning TX and RX Skew",
	"Alignment Done", 
	"Phase Modulation Applied",
	"Supported PM Freq. is between 0 and 100 MHz",
	"Phase Modulation RJ Applied", 
	"Amplitude ModulationApplied", 
	"Amplitude Modulation RJ Applied", 
	"Start BER ", 
	"BER Test", 
	"BER Test Done ",
	"BER Success", 
    "BER Failed",
	"Pattern Sync Problem. Trying To Lock ", 
	"Signal TX Skew Applied ",
	"Signal RX Skew Applied ", 
	"Checker Is Not Set Yet", 
	"Full Sweep error",
	"Full Sweep Start",
	"FullSweepEnd", 
	"Continuously injects word errors into the transmit PRBS pattern until cleared",
	"Continuously injects one bit error per word into the transmit PRBS pattern until cleared",
	"Injects only one word error into the transmit PRBS pattern",
	"Injects only one bit error into the transmit PRBS pattern",
 	"Scanning Bathtub Curve (Generic Calibration)",
	"Bathtub Scan Complete",
	"Unable to scan. Pattern Sync Error on channel",
	"Scanning Eye Contour",
	"Eye Scan Done",
	"Unable to generate Dual Dirac",
	"TX signal is off",
	"Module has been disconnected",
	"Configuration Saved",
	"Configuration loaded",
	"Interpolation steps",
	"Scanning Histogram",
	"Histogram Scan Done",
	"Reading Signal to Noise Ratio",
	"Signal To Noise Ratio test Done",
	"Apply Line Rate Please Wait ...",
	"Clock Applied"
        };
        #endregion
        /// <summary>
        /// Builds wrapper and lmX2582 first, then starts the monitor timer, then fills the FM
        /// calibration defaults. The timer can therefore tick before the Frequencies table is
        /// filled, but the handler only sets a flag.
        /// </summary>
        public SharedVariables()
        {
            wrapper = new Wrapper(0);
            #region HMC
            lmX2582 = new LMX2582();
            #endregion
            // AutoReset keeps its default of true, so once Enabled is set the timer fires about
            // every 10 ms for the life of the object, not just once.
            MonitorTimer = new System.Timers.Timer();
            MonitorTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
            // The interval is given in milliseconds. The value set here is 10, so the timer ticks
            // every 10 ms.
            MonitorTimer.Interval = 10; // 1000 ms = 1 second
            MonitorTimer.Enabled = true;
            #region FM calibration points Defaults
            // Each entry gets a frequency Value, an empty five-element poly array, min and max of
            // zero, CP_IUP and CP_ICOARSE settings, and six RC flags. Entries 0 and 1 share Value
            // .040, and entries 2 and 3 share 0.100. Within each of these pairs the entries differ
            // only in CP_IUP (31 against 8) and CP_ICOARSE (3 against 0), so a search on Value
            // alone returns whichever entry it meets first.
            Frequencies[0].Value = .040; Frequencies[0].poly = new double[5]; Frequencies[0].min = 0; Frequencies[0].max = 0; Frequencies[0].CP_IUP = 31; Frequencies[0].CP_ICOARSE = 3; Frequencies[0].RC1 = true; Frequencies[0].RC2 = false; Frequencies[0].RC3 = false; Frequencies[0].RC4 = false; Frequencies[0].RC5 = true; Frequencies[0].RC6 = false;
            Frequencies[1].Value = .040; Frequencies[1].poly = new double[5]; Frequencies[1].min = 0; Frequencies[1].max = 0; Frequencies[1].CP_IUP = 8; Frequencies[1].CP_ICOARSE = 0; Frequencies[1].RC1 = true; Frequencies[1].RC2 = false; Frequencies[1].RC3 = false; Frequencies[1].RC4 = false; Frequencies[1].RC5 = true; Frequencies[1].RC6 = false;
            Frequencies[2].Value = 0.100; Frequencies[2].poly = new double[5]; Frequencies[2].min = 0; Frequencies[2].max = 0; Frequencies[2].CP_IUP = 31; Frequencies[2].CP_ICOARSE = 3; Frequencies[2].RC1 = true; Frequencies[2].RC2 = false; Frequencies[2].RC3 = false; Frequencies[2].RC4 = false; Frequencies[2].RC5 = true; Frequencies[2].RC6 = false;
            Frequencies[3].Value = 0.100; Frequencies[3].poly = new double[5]; Frequencies[3].min = 0; Frequencies[3].max = 0; Frequencies[3].CP_IUP = 8; Frequencies[3].CP_ICOARSE = 0; Frequencies[3].RC1 = true; Frequencies[3].RC2 = false; Frequencies[3].RC3 = false; Frequencies[3].RC4 = false; Frequencies[3].RC5 = true; Frequencies[3].RC6 = false;
            // Entries 1 and 3 to 6 all use CP_IUP 8 with CP_ICOARSE 0. Entries 0 to 6 all set RC1
            // and RC5 and leave the other RC flags clear.
            Frequencies[4].Value = 0.500; Frequencies[4].poly = new double[5]; Frequencies[4].min = 0; Frequencies[4].max = 0; Frequencies[4].CP_IUP = 8; Frequencies[4].CP_ICOARSE = 0; Frequencies[4].RC1 = true; Frequencies[4].RC2 = false; Frequencies[4].RC3 = false; Frequencies[4].RC4 = false; Frequencies[4].RC5 = true; Frequencies[4].RC6 = false;
            Frequencies[5].Value = 1.000; Frequencies[5].poly = new double[5]; Frequencies[5].min = 0; Frequencies[5].max = 0; Frequencies[5].CP_IUP = 8; Frequencies[5].CP_ICOARSE = 0; Frequencies[5].RC1 = true; Frequencies[5].RC2 = false; Frequencies[5].RC3 = false; Frequencies[5].RC4 = false; Frequencies[5].RC5 = true; Frequencies[5].RC6 = false;
            Frequencies[6].Value = 1.300; Frequencies[6].poly = new double[5]; Frequencies[6].min = 0; Frequencies[6].max = 0; Frequencies[6].CP_IUP = 8; Frequencies[6].CP_ICOARSE = 0; Frequencies[6].RC1 = true; Frequencies[6].RC2 = false; Frequencies[6].RC3 = false; Frequencies[6].RC4 = false; Frequencies[6].RC5 = true; Frequencies[6].RC6 = false;
            // From entry 7 through entry 11, RC2 is the only RC flag set, and CP_IUP 31 with
            // CP_ICOARSE 3 is used throughout.
            Frequencies[7].Value = 2.000; Frequencies[7].poly = new double[5]; Frequencies[7].min = 0; Frequencies[7].max = 0; Frequencies[7].CP_IUP = 31; Frequencies[7].CP_ICOARSE = 3; Frequencies[7].RC1 = false; Frequencies[7].RC2 = true; Frequencies[7].RC3 = false; Frequencies[7].RC4 = false; Frequencies[7].RC5 = false; Frequencies[7].RC6 = false;
            Frequencies[8].Value = 2.500; Frequencies[8].poly = new double[5]; Frequencies[8].min = 0; Frequencies[8].max = 0; Frequencies[8].CP_IUP = 31; Frequencies[8].CP_ICOARSE = 3; Frequencies[8].RC1 = false; Frequencies[8].RC2 = true; Frequencies[8].RC3 = false; Frequencies[8].RC4 = false; Frequencies[8].RC5 = false; Frequencies[8].RC6 = false;
            Frequencies[9].Value = 3.000; Frequencies[9].poly = new double[5]; Frequencies[9].min = 0; Frequencies[9].max = 0; Frequencies[9].CP_IUP = 31; Frequencies[9].CP_ICOARSE = 3; Frequencies[9].RC1 = false; Frequencies[9].RC2 = true; Frequencies[9].RC3 = false; Frequencies[9].RC4 = false; Frequencies[9].RC5 = false; Frequencies[9].RC6 = false;
            Frequencies[10].Value = 3.500; Frequencies[10].poly = new double[5]; Frequencies[10].min = 0; Frequencies[10].max = 0; Frequencies[10].CP_IUP = 31; Frequencies[10].CP_ICOARSE = 3; Frequencies[10].RC1 = false; Frequencies[10].RC2 = true; Frequencies[10].RC3 = false; Frequencies[10].RC4 = false; Frequencies[10].RC5 = false; Frequencies[10].RC6 = false;
            Frequencies[11].Value = 4.000; Frequencies[11].poly = new double[5]; Frequencies[11].min = 0; Frequencies[11].max = 0; Frequencies[11].CP_IUP = 31; Frequencies[11].CP_ICOARSE = 3; Frequencies[11].RC1 = false; Frequencies[11].RC2 = true; Frequencies[11].RC3 = false; Frequencies[11].RC4 = false; Frequencies[11].RC5 = false; Frequencies[11].RC6 = false;
            // Entries 12 and 13 clear all six RC flags.
            Frequencies[12].Value = 10.00; Frequencies[12].poly = new double[5]; Frequencies[12].min = 0; Frequencies[12].max = 0; Frequencies[12].CP_IUP = 31; Frequencies[12].CP_ICOARSE = 3; Frequencies[12].RC1 = false; Frequencies[12].RC2 = false; Frequencies[12].RC3 = false; Frequencies[12].RC4 = false; Frequencies[12].RC5 = false; Frequencies[12].RC6 = false;
            Frequencies[13].Value = 50.00; Frequencies[13].poly = new double[5]; Frequencies[13].min = 0; Frequencies[13].max = 0; Frequencies[13].CP_IUP = 31; Frequencies[13].CP_ICOARSE = 3; Frequencies[13].RC1 = false; Frequencies[13].RC2 = false; Frequencies[13].RC3 = false; Frequencies[13].RC4 = false; Frequencies[13].RC5 = false; Frequencies[13].RC6 = false;
            #endregion
        }
        /// <summary>
        /// Keeps a day counter in application settings and names the log file after today's date.
        /// The counter goes up by one when the log folder is missing, or when the folder exists but
        /// has no file for today. In practice that is the first start on a new day. When the
        /// counter reaches log_daysTodeleteFiles, the whole folder is deleted and the counter is
        /// reset to 1. For example, with a threshold of 7 and a counter of 6, the first start on a
        /// new day raises the counter to 7, the test 7 &gt;= 7 passes, and the folder is deleted.
        /// </summary>
        public void StartTracers()
        {
            if (!System.IO.Directory.Exists(System.Environment.CurrentDirectory + "/Exception log"))
            {
                // int.Parse throws FormatException if the stored setting is not a whole number.
                // Save persists the new count right away so a crash later does not lose it.
                Properties.Settings.Default["log_DayCounter"] = int.Parse(Properties.Settings.Default["log_DayCounter"].ToString()) + 1;
                Properties.Settings.Default.Save();
            }
            else
                if (!System.IO.File.Exists(System.Environment.CurrentDirectory + "\\Exception log\\Exception " + DateTime.Now.ToString("M-d-yyyy") + ".txt"))
            {
                Properties.Settings.Default["log_DayCounter"] = int.Parse(Properties.Settings.Default["log_DayCounter"].ToString()) + 1;
                Properties.Settings.Default.Save();
            }

            if (Int32.Parse(Properties.Settings.Default["log_DayCounter"].ToString()) >= Int32.Parse(Properties.Settings.Default["log_daysTodeleteFiles"].ToString()))
            {
                if (System.IO.Directory.Exists(System.Environment.CurrentDirectory + "/Exception log"))
                {
                    // Deletes recursively, so every dated log file inside the folder is removed,
                    // not only the old ones. The counter restarts at 1 because today's file is
                    // created again just below.
                    System.IO.Directory.Delete(System.Environment.CurrentDirectory + "/Exception log", true);
                    Properties.Settings.Default["log_DayCounter"] = 1;
                    Properties.Settings.Default.Save();
                }
            }
            // The folder must exist before TextWriterTraceListener opens a file inside it. After a
            // deletion, this step creates it again.
            if (!System.IO.Directory.Exists(System.Environment.CurrentDirectory + "/Exception log"))
                System.IO.Directory.CreateDirectory(System.Environment.CurrentDirectory + "/Exception log");
            traceSource = new TraceSource("Exception log file");
            // Opening a file path through TextWriterTraceListener appends to it. Several starts on
            // the same day therefore add to one file, and each start is marked by the timestamped
            // banner line.
            TraceListener = new TextWriterTraceListener(System.Environment.CurrentDirectory + "\\Exception log\\Exception " + DateTime.Now.ToString("M-d-yyyy") + ".txt");
            TraceListener.WriteLine("___________________________" + DateTime.Now.ToString() + "_____________________________");
            traceSource.Switch = new SourceSwitch("mySwitch", "my switch");
            // Only events at level Error or Critical pass through traceSource. Lower-level
            // TraceEvent calls are dropped before they reach the listener.
            traceSource.Switch.Level = SourceLevels.Error;
            // Clear removes the default listener so that traceSource writes only to the dated
            // file.
            traceSource.Listeners.Clear();
            traceSource.Listeners.Add(TraceListener);
            // TraceSource checks Trace.AutoFlush after each event, so events that go through
            // traceSource are flushed at once. Direct writes to TraceListener are not covered,
            // which is why exceptionLog calls Flush itself.
            Trace.AutoFlush = true;
            // This event passes the Error-level switch, so each call to StartTracers leaves one
            // entry in the file.
            traceSource.TraceEvent(TraceEventType.Error, 0, "error message");
        }
        /// <summary>
        /// Throws NullReferenceException if StartTracers has not run yet. ex.ToString includes the
        /// exception type, message, inner exceptions and stack trace. The separator line marks
        /// where one entry ends and the next begins.
        /// </summary>
        public void exceptionLog(Exception ex)
        {
            TraceListener.WriteLine(DateTime.Now.ToString() + " > " + ex.ToString());
            TraceListener.WriteLine("-------------------------------------------------------");
            TraceListener.Flush();
        }
        /// <summary>
        /// Takes the arguments of an unhandled-exception event. ExceptionObject is typed as object,
        /// so it is written through ToString. The same StartTracers precondition applies.
        /// </summary>
        public void exceptionLog(UnhandledExceptionEventArgs ex)
        {
            TraceListener.WriteLine("Unhandled Exception:");
            TraceListener.WriteLine(DateTime.Now.ToString() + " > " + ex.ExceptionObject.ToString());
            TraceListener.WriteLine("-------------------------------------------------------");
            TraceListener.Flush();
        }

        #region ModuleHelperfunctions
        /// <summary>
        /// Casts the enum to an int and uses it as an index into messages, then appends
        /// additionalMessage. For example, a value that casts to 13 gives "Clock Input Applied "
        /// followed by the extra text. A value outside 0 to 65 throws IndexOutOfRangeException. The
        /// parameter isError hides the field, which is why the assignment uses this.
        /// </summary>
        public void SetBoardMessages(BoardMessages boardMessage, string additionalMessage, bool isError)
        {
            currentMessage = messages[(int)boardMessage] + additionalMessage;
            this.isError = isError;
        }
        /// <summary>
        /// Computes nothing itself. It copies the register values that lmX2582 already holds into
        /// the hardware, one at a time through wrapper.SetFrequency, paired with each register's
        /// number. The writes run in descending order from register 64 to register 0, and some
        /// numbers are skipped. Each value is cast to ushort, which in the default unchecked
        /// context keeps only its low 16 bits.
        /// </summary>
        public void SetLMX2582Frequency()
        {
            wrapper.SetFrequency(64, (ushort)lmX2582.R64);
            wrapper.SetFrequency(62, (ushort)lmX2582.R62);
            wrapper.SetFrequency(61, (ushort)lmX2582.R61);
            wrapper.SetFrequency(59, (ushort)lmX2582.R59);
            wrapper.SetFrequency(48, (ushort)lmX2582.R48);
            wrapper.SetFrequency(47, (ushort)lmX2582.R47);
            wrapper.SetFrequency(46, (ushort)lmX2582.R46);
            wrapper.SetFrequency(45, (ushort)lmX2582.R45);
            wrapper.SetFrequency(44, (ushort)lmX2582.R44);
            wrapper.SetFrequency(43, (ushort)lmX2582.R43);
            wrapper.SetFrequency(42, (ushort)lmX2582.R42);
            wrapper.SetFrequency(41, (ushort)lmX2582.R41);
            wrapper.SetFrequency(40, (ushort)lmX2582.R40);
            wrapper.SetFrequency(39, (ushort)lmX2582.R39);
            wrapper.SetFrequency(38, (ushort)lmX2582.R38);
            wrapper.SetFrequency(37, (ushort)lmX2582.R37);
            wrapper.SetFrequency(36, (ushort)lmX2582.R36);
            wrapper.SetFrequency(35, (ushort)lmX2582.R35);
            wrapper.SetFrequency(34, (ushort)lmX2582.R34);
            wrapper.SetFrequency(33, (ushort)lmX2582.R33);
            wrapper.SetFrequency(32, (ushort)lmX2582.R32);
            wrapper.SetFrequency(31, (ushort)lmX2582.R31);
            wrapper.SetFrequency(30, (ushort)lmX2582.R30);
            wrapper.SetFrequency(29, (ushort)lmX2582.R29);
            wrapper.SetFrequency(28, (ushort)lmX2582.R28);
            wrapper.SetFrequency(25, (ushort)lmX2582.R25);
            wrapper.SetFrequency(24, (ushort)lmX2582.R24);
            wrapper.SetFrequency(23, (ushort)lmX2582.R23);
            wrapper.SetFrequency(22, (ushort)lmX2582.R22);
            wrapper.SetFrequency(20, (ushort)lmX2582.R20);
            wrapper.SetFrequency(19, (ushort)lmX2582.R19);
            wrapper.SetFrequency(14, (ushort)lmX2582.R14);
            wrapper.SetFrequency(13, (ushort)lmX2582.R13);
            wrapper.SetFrequency(12, (ushort)lmX2582.R12);
            wrapper.SetFrequency(11, (ushort)lmX2582.R11);
            wrapper.SetFrequency(10, (ushort)lmX2582.R10);
            wrapper.SetFrequency(9, (ushort)lmX2582.R9);
            wrapper.SetFrequency(8, (ushort)lmX2582.R8);
            wrapper.SetFrequency(7, (ushort)lmX2582.R7);
            wrapper.SetFrequency(4, (ushort)lmX2582.R4);
            wrapper.SetFrequency(2, (ushort)lmX2582.R2);
            wrapper.SetFrequency(1, (ushort)lmX2582.R1);
            wrapper.SetFrequency(0, (ushort)lmX2582.R0);
            wrapper.SetFrequency(0, (ushort)lmX2582.R0);
        }

        #endregion
    }
}
