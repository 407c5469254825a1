/*
 * Thin wrapper over a named log4net logger that formats a message with up to three string
 * arguments before logging it at debug or info level.
 */
using System;

namespace VXMLCoreLibrary.Utils {
    public class IVRLogger {

        public log4net.ILog ivrlogger { get; set; }
        private string loggerName { get; set; }


        public IVRLogger(string loggerName)
        {
            ivrlogger = log4net.LogManager.GetLogger(loggerName);
        }

        /// <summary>
        /// msg is a format string, so literal braces must be doubled; null arguments print as
        /// empty, so "step {0}" with null gives "step ".
        /// </summary>
        public void Debug(string msg, string val1 = null, string val2 = null, string val3 = null)
        {
            ivrlogger.Debug(String.Format(msg, val1, val2, val3));
        }
        public void Info(string msg, string val1 = null, string val2 = null, string val3 = null)
        {
            ivrlogger.Info(String.Format(msg, val1, val2, val3));
        }

    }
}
