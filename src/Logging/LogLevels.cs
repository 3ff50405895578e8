/*
 * Log levels on a signed scale, with non-debug levels positive, debug levels negative, and each
 * step a factor of ten.
 */
namespace GalleMex.Logging {
    public enum LogLevels {
        Exception = 1000,
        Normal = 100,
        Detailed = 10,
        LightDebug = -10,
        NormalDebug = -100,
        DetailedDebug = -1000,
    }
}
