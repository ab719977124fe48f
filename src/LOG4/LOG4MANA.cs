/*
 * Sends the program's messages to log4net. One shared instance configures log4net from
 * log4net.config and routes them by kind: exception and error messages go to the ERR logger, and
 * communication messages go to COMM. Each level is mapped to the matching log4net call.
 */
using System.IO;
using log4net;
using log4net.Config;

namespace LOG4
{
    /// <summary>
    /// log4net の管理。エラーは ERR、通信は COMM のロガー(log4net.config)に出力する。
    /// </summary>
    public class LOG4MANA
    {
        /// <summary>
        /// This is built when the class is first used, so configuration always runs before any
        /// logging call, and every caller shares it.
        /// </summary>
        public static readonly LOG4MANA I = new LOG4MANA();

        private readonly ILog logErr;
        private readonly ILog logComm;

        private LOG4MANA()
        {
            // log4net.config sits beside MU1N.exe, even when another program hosts it.
            string dir = Path.GetDirectoryName(typeof(LOG4MANA).Assembly.Location);
            // The folder is taken from the assembly's location, not the working directory, so the
            // start folder makes no difference.
            XmlConfigurator.Configure(new FileInfo(Path.Combine(dir, "log4net.config")));
            logErr      = LogManager.GetLogger("ERR");
            logComm     = LogManager.GetLogger("COMM");
        }

        /// <summary>
        /// 例外ログ
        /// </summary>
        public void LogEx(MESS_LEVEL messLevel, string mess, int no)
        {
            Write(logErr, messLevel, mess);
        }

        /// <summary>
        /// エラーログ
        /// </summary>
        public void LogErr(MESS_LEVEL messLevel, string mess, int no)
        {
            Write(logErr, messLevel, mess);
        }

        /// <summary>
        /// 通信ログ
        /// </summary>
        public void LogComm(MESS_LEVEL messLevel, string mess)
        {
            Write(logComm, messLevel, mess);
        }

        private static void Write(ILog log, MESS_LEVEL messLevel, string mess)
        {
            // A level outside these five cases writes nothing.
            switch (messLevel)
            {
                case MESS_LEVEL.DEBUG:  log.Debug(mess); break;
                case MESS_LEVEL.INFO:   log.Info(mess);  break;
                case MESS_LEVEL.WARN:   log.Warn(mess);  break;
                case MESS_LEVEL.ERROR:  log.Error(mess); break;
                case MESS_LEVEL.FATAL:  log.Fatal(mess); break;
            }
        }
    }
}
