namespace FinanceManagement.Core.Logging.Common
{
    /// <summary>
    /// This class represents all constants used in Logging.
    /// </summary>
    public static class LoggingConstants
    {
        /// <summary>
        /// The configuration key for Logging settings.
        /// </summary>
        public const string KeyLoggingSettings = "LoggingSettings";

        /// <summary>
        /// The configuration key for Console logger.
        /// </summary>
        public const string KeyConsole = "Console";

        /// <summary>
        /// The configuration key for Debug logger.
        /// </summary>
        public const string KeyDebug = "Debug";

        /// <summary>
        /// The configuration key for File logger.
        /// </summary>
        public const string KeyFile = "File";

        /// <summary>
        /// The configuration key for file path.
        /// </summary>
        public const string KeyFilePath = "FilePath";

        /// <summary>
        /// The configuration key for Seq logger.
        /// </summary>
        public const string KeySeq = "Seq";

        /// <summary>
        /// The configuration key for URL.
        /// </summary>
        public const string KeySeqUrl = "SeqUrl";

        /// <summary>
        /// The configuration key for key minimum log level.
        /// </summary>
        public const string KeyMinLogLevel = "MinLogLevel";
    }
}
