using System;
using GalleMex.BridaNix_Connection;

namespace GalleMex.Data
{
    /// <summary>
    /// One call, active or recent. _duration is in seconds; ID is the call's Guid, and _account the
    /// track account that filed its call log.
    /// </summary>
    public class CallInfo
    {
        public CallType _type;
        public string _target;
        public DateTime _startDate;
        public int _duration;
        public Guid ID;
        public BridaNixAccount _account;
    }
}
