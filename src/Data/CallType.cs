/*
 * Serializable call kinds: INCOMING is 0, and MAX follows MISSED as 3.
 */
namespace GalleMex.Data {
    using System;
    
    
    [System.SerializableAttribute()]
    public enum CallType {
        INCOMING,
        OUTGOING,
        MISSED,
        MAX,
    }
}
