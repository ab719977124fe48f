/*
 * Defines five message levels, DEBUG = 0 through FATAL = 4.
 */
using log4net;
using log4net.Config;

namespace LOG4
{
    public enum MESS_LEVEL
    {
        DEBUG,
        INFO,
        WARN,
        ERROR,
        FATAL
    };
}
