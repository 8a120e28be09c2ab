/*
 * Writes timestamped log lines to the console and, when the LoggerEnabled setting is on, to a
 * per-day UTF-8 file in the temp folder. A single lazily created instance opens the file once in
 * its constructor and keeps the writer for its lifetime. Every public level method funnels into
 * WriteInternal, which formats the line and asks CanPrintLog and CanWriteLog separately whether
 * each output takes it. Because UseDebugLog is fixed to false, DEBUG and TRACE lines go nowhere,
 * while FATAL through INFO reach both outputs.
 */
using Max.LetatwinPro.Properties;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Max.LetatwinPro.Common {
    /// <summary>
    /// アプリケーションのロガーを提供します。
    /// </summary>
    public class Logger {

        #region Singleton


        /// <summary>
        /// Value that controls whether logs are always output. Currently specified
        /// </summary>
        private static bool CanPrintLogGlobal
            = true;
        
        private Logger() {

            // AssemblyTitle must be set first, because both the console prefix and the log file
            // name read it.
            AssemblyTitle = Constants.AppFileInfo.FileDescription;

            //------------------------------------------------------------
            // Console log out setting
            //------------------------------------------------------------
            CONSOLE_LOG_PREFIX = $"[{AssemblyTitle}] ";

            //------------------------------------------------------------
            // Create StreamWriter
            //------------------------------------------------------------
            processId = System.Diagnostics.Process.GetCurrentProcess().Id;
            // The setting is read once here. If it is off, no file is opened, and turning it on
            // later creates none, since CanWriteLog also needs a non-null stream.
            if (Logger.CanWriteLogGlobal)
            {
                try {
                    // Opens in append mode, so repeated runs on the same day share one file. The
                    // date in the name is fixed at this moment, so a process running past midnight
                    // keeps writing to the earlier day's file.
                    stream = new StreamWriter(Logger.LogFilePath, true, Encoding.UTF8);
                    // AutoFlush pushes each line to the file as it is written, so lines are not
                    // left waiting in a buffer for Close.
                    stream.AutoFlush = true;
                }
                catch(Exception e) {
                    // If the file cannot be opened, the error goes to the console and stream stays
                    // null, which disables file output for this instance.
                    Console.WriteLine(e.Message);
                    Console.WriteLine(e.StackTrace);
                }
            }
        }

        /// <summary>
        /// The finalizer closes the writer and swallows any failure, so no exception escapes from
        /// finalization.
        /// </summary>
        ~Logger() {
            if (stream != null) {
                try {
                    stream.Close();
                } catch {
                }
            }
        }

        /// <summary>
        /// Singleton instance getter
        /// </summary>
        public static Logger Instance {
            get {
                // The instance is created on first access, which is also when the log file is
                // opened.
                if (null == singletonInstance) {
                    singletonInstance = new Logger();
                }

                return singletonInstance;
            }
        }
        private static Logger singletonInstance = null;

        #endregion Singleton

        #region Write
        #region Property

        /// <summary>
        /// Logging Level
        /// </summary>
        private enum LogLevel {
            /// <summary>
            /// These levels are ordered from most to least severe, but filtering never compares
            /// them; each level is checked by name in the switch statements.
            /// </summary>
            FATAL, ERROR, WARN, INFO, DEBUG, TRACE
        }

        /// <summary>
        /// Prefix of console output.
        /// </summary>
        private static string CONSOLE_LOG_PREFIX;

        /// <summary>
        /// Application title.
        /// </summary>
        private static string AssemblyTitle;

        /// <summary>
        /// Log file writer.
        /// </summary>
        private StreamWriter stream;

        /// <summary>
        /// Current process id.
        /// </summary>
        private int processId;

        /// <summary>
        /// Log file path.
        /// </summary>
        private static string LogFilePath {
            get {
                var folder = Path.GetTempPath();
                // Builds "<title>_yyyyMMdd.log" under Path.GetTempPath(), using the current date
                // at each read.
                var filename = $"{AssemblyTitle}_{DateTime.Now.ToString("yyyyMMdd")}.log";
                return Path.Combine(folder, filename);
            }
        }

        /// <summary>
        /// Datetime format
        /// yyyy/MM/dd HH:mm:ss.fff
        /// </summary>
        private string DATETIME_FORMAT = "yyyy/MM/dd HH:mm:ss.fff";

        /// <summary>
        /// Whether to write to the log.
        /// </summary>
        private static bool CanWriteLogGlobal {
            get {
                // Comes from the application's Settings and is read again at every check.
                return Settings.Default.LoggerEnabled;
            }
        }

        /// <summary>
        /// Whether to write to the log at Level=DEBUG.
        /// </summary>
        private static bool UseDebugLog {
            get {
                // Fixed to false, which turns off DEBUG output and, through UseTraceLog, TRACE
                // output too.
                return false;
            }
        }

        /// <summary>
        /// Whether to write to the log at Level=TRACE.
        /// </summary>
        private static bool UseTraceLog {
            get {
                return UseDebugLog;
            }
        }
        #endregion Property

        #region Method

        /// <summary>
        /// Whether to print(console out) in a certain level.
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        private static bool CanPrintLog(LogLevel level) {
            // CanPrintLogGlobal is true and never changed in this class, so console output depends
            // on the level alone.
            if (Logger.CanPrintLogGlobal)
            {
                switch (level) {
                    case LogLevel.FATAL:
                    case LogLevel.ERROR:
                    case LogLevel.WARN:
                    case LogLevel.INFO:
                        return true;
                    case LogLevel.DEBUG:
                        return UseDebugLog;
                    case LogLevel.TRACE:
                        // TRACE needs both switches; since UseTraceLog returns UseDebugLog, it
                        // simply follows the DEBUG switch.
                        return UseDebugLog && UseTraceLog;
                    default:
                        throw new ArgumentException("level");
                }
            }

            return false;
        }

        /// <summary>
        /// Whether to log in a certain level.
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        private bool CanWriteLog(LogLevel level) {
            // File output needs the setting on and an open stream. If the setting is switched off
            // at runtime, file output stops even though the file stays open.
            if (Logger.CanWriteLogGlobal && this.stream != null) {
                switch (level) {
                    case LogLevel.FATAL:
                        return true;
                    case LogLevel.ERROR:
                        return true;
                    case LogLevel.WARN:
                        return true;
                    case LogLevel.INFO:
                        return true;
                    case LogLevel.DEBUG:
                        return UseDebugLog;
                    case LogLevel.TRACE:
                        return UseTraceLog;
                    default:
                        throw new ArgumentException("level");
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the formatted log line.
        /// </summary>
        /// <param name="level">Log level</param>
        /// <param name="message">Message</param>
        /// <returns>Formatted log line</returns>
        private string GetFormattedMessage(LogLevel level, string message) {
            var datetime = DateTime.Now.ToString(DATETIME_FORMAT);
            // The line layout is timestamp, process id, level name and message, separated by
            // single spaces, e.g. "<timestamp> 4120 WARN Disk low".
            return string.Format("{0} {1} {2} {3}", datetime, processId, level, message);
        }

        /// <summary>
        /// Writes a message to the console and the log file.
        /// </summary>
        /// <param name="level">Log level</param>
        /// <param name="message">Message</param>
        private void WriteInternal(LogLevel level, string message) {
            // The line is formatted once and shared by both outputs, so console and file text
            // match apart from the console prefix.
            var line = GetFormattedMessage(level, message);
            if (CanPrintLog(level)) {
                Console.WriteLine(CONSOLE_LOG_PREFIX + line);
            }
            if (CanWriteLog(level)) {
                stream.WriteLine(line);
            }
        }

        private void WriteInternal(LogLevel level, string format, object arg) {
            // string.Format throws FormatException if format refers to more arguments than are
            // supplied, and does so before anything is written.
            WriteInternal(level, string.Format(format, arg));
        }

        private void WriteInternal(LogLevel level, string format, params object[] args) {
            WriteInternal(level, string.Format(format, args));
        }

        #endregion Method

        #region Public

        public void Fatal(string message) {
            WriteInternal(LogLevel.FATAL, message);
        }

        public void Error(string message) {
            WriteInternal(LogLevel.ERROR, message);
        }

        public void Warn(string message) {
            WriteInternal(LogLevel.WARN, message);
        }

        public void Info(string message) {
            WriteInternal(LogLevel.INFO, message);
        }

        public void Debug(string message) {
            WriteInternal(LogLevel.DEBUG, message);
        }

        public void Trace(string message) {
            WriteInternal(LogLevel.TRACE, message);
        }

        /// <summary>
        /// With a single argument, C# picks these object overloads over the params ones, so no
        /// argument array is allocated.
        /// </summary>
        public void Fatal(string format, object arg) {
            WriteInternal(LogLevel.FATAL, format, arg);
        }

        public void Error(string format, object arg) {
            WriteInternal(LogLevel.ERROR, format, arg);
        }

        public void Warn(string format, object arg) {
            WriteInternal(LogLevel.WARN, format, arg);
        }

        public void Info(string format, object arg) {
            WriteInternal(LogLevel.INFO, format, arg);
        }

        public void Debug(string format, object arg) {
            WriteInternal(LogLevel.DEBUG, format, arg);
        }

        public void Trace(string format, object arg) {
            WriteInternal(LogLevel.TRACE, format, arg);
        }

        public void Fatal(string format, params object[] args) {
            WriteInternal(LogLevel.FATAL, format, args);
        }

        public void Error(string format, params object[] args) {
            WriteInternal(LogLevel.ERROR, format, args);
        }

        public void Warn(string format, params object[] args) {
            WriteInternal(LogLevel.WARN, format, args);
        }

        public void Info(string format, params object[] args) {
            WriteInternal(LogLevel.INFO, format, args);
        }

        public void Debug(string format, params object[] args) {
            WriteInternal(LogLevel.DEBUG, format, args);
        }

        public void Trace(string format, params object[] args) {
            WriteInternal(LogLevel.TRACE, format, args);
        }

        /// <summary>
        /// Writes the message and stack trace of an exception at Level=ERROR.
        /// </summary>
        /// <param name="e">Exception</param>
        public void Exception(Exception e) {
            // A null exception is ignored. Otherwise the message and stack trace are joined with a
            // newline and written at ERROR.
            if (e != null) {
                Error(e.Message + Environment.NewLine + e.StackTrace);
            }
        }

        #endregion Public
        #endregion Write
    }
}
