/*
 * Drives the board from one SharedVariables instance that the UI thread and a background monitor
 * thread both use. On load the window connects to the board's IP, programs the synthesizer, and
 * only then starts the monitor. The monitor polls while softwareRunning is true and reads the
 * board when MonitorEnabled is set. Closing clears softwareRunning and disconnects. Every status
 * line goes through ShowMessage, which moves the update onto the UI thread.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Media;

namespace ClockSource
{
    /// <summary>
    /// Connects to the board, programs the synthesizer, and shows the board's temperatures, VCO
    /// lock and messages while it runs.
    /// </summary>
    public partial class MainWindow : Window
    {
        SharedVariables sharedVariables = new SharedVariables();

        public MainWindow()
        {
            InitializeComponent();
            // The tracers are started before any board call, so that exceptionLog has today's log
            // file to write into.
            sharedVariables.StartTracers();
            // This handler only logs; it does not keep the process from ending.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => sharedVariables.exceptionLog(e);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                ShowMessage(BoardMessages.Connecting, "", false);
                if (!sharedVariables.wrapper.Connect(sharedVariables.IP))
                {
                    ShowMessage(BoardMessages.ErrorConnection, sharedVariables.IP, true);
                    return;
                }
                ShowMessage(BoardMessages.Connected, "", false);
                sharedVariables.SetLMX2582Frequency();
                ShowMessage(BoardMessages.ClockApplied, "", false);
                // As a background thread it does not keep the process alive once the window has
                // closed.
                sharedVariables.monitor = new Thread(Monitor) { IsBackground = true };
                sharedVariables.monitor.Start();
            }
            catch (Exception ex)
            {
                UnexpectedError(ex);
            }
        }

        /// <summary>
        /// Runs on the monitor thread: reads the board each time the monitor timer has set
        /// MonitorEnabled.
        /// </summary>
        private void Monitor()
        {
            while (sharedVariables.softwareRunning)
            {
                try
                {
                    // The flag is cleared before the reads, so each time it is set gives exactly
                    // one read cycle.
                    if (SharedVariables.MonitorEnabled)
                    {
                        SharedVariables.MonitorEnabled = false;
                        sharedVariables.tempStatus[0] = sharedVariables.wrapper.TempRead(0);
                        sharedVariables.tempStatus[1] = sharedVariables.wrapper.TempRead(1);
                        sharedVariables.wrapper.CheckVCOLock(ref sharedVariables.VCOLockStatus);
                        // Invoke blocks this thread until the text is set, because the controls
                        // can only be touched on the UI thread.
                        Dispatcher.Invoke(() =>
                        {
                            Temperatures.Text = "Temperatures: " + sharedVariables.tempStatus[0] + " / " + sharedVariables.tempStatus[1];
                            VCOLock.Text = "VCO lock: " + sharedVariables.VCOLockStatus;
                        });
                    }
                }
                catch (Exception ex)
                {
                    // A failed cycle is logged and the loop carries on, retrying when the flag is
                    // next set.
                    UnexpectedError(ex);
                }
                // This sleep runs on every pass, so sleepingTime sets how often the flag and
                // softwareRunning are checked.
                Thread.Sleep(sharedVariables.sleepingTime);
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // The monitor loop sees this at its next check and ends.
                sharedVariables.softwareRunning = false;
                sharedVariables.wrapper.Disconnect();
                ShowMessage(BoardMessages.Disconnected, "", false);
            }
            catch (Exception ex)
            {
                UnexpectedError(ex);
            }
        }

        private void UnexpectedError(Exception ex)
        {
            sharedVariables.exceptionLog(ex);
            ShowMessage(BoardMessages.UnexpectedError, "", true);
        }

        /// <summary>
        /// Callable from any thread. SetBoardMessages builds the text, and isError picks red or
        /// black.
        /// </summary>
        private void ShowMessage(BoardMessages message, string additionalMessage, bool isError)
        {
            Dispatcher.Invoke(() =>
            {
                sharedVariables.SetBoardMessages(message, additionalMessage, isError);
                Status.Text = sharedVariables.currentMessage;
                Status.Foreground = sharedVariables.isError ? Brushes.Red : Brushes.Black;
            });
        }
    }
}
