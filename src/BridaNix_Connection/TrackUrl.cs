/*
 * Lists the tracked URL kinds, numbered from zero, so Help equals six.
 */
namespace GalleMex.BridaNix_Connection {
    public enum TrackUrl {
        AddCallLog = 0,
        EditCallLog_AutoCreated,
        EditCallLog,
        Login,
        Heartbeat,
        UserDetails,
        Help,
    }
}
