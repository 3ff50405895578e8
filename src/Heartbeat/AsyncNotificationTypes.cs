/*
 * Notification kinds grouped by hundreds: agent states from 0 (AgentAway is 1), CallLogAdded 100,
 * PlaceCall 200.
 */
namespace GalleMex.Heartbeat {
    public enum AsyncNotificationTypes {
        AgentAvailable = 0,
        AgentAway,
        CallLogAdded = 100,
        PlaceCall = 200
    }
}
