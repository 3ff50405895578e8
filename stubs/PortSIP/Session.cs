// Stands in for the PortSIP SDK's Session class: the per-line call state SoftPhone keeps (session
// id, in session, ringing, held).
namespace PortSIP
{
    public class Session
    {
        private int _sessionId;
        private bool _sessionState;
        private bool _recvCallState;
        private bool _holdState;

        public void reset()
        {
            _sessionId = 0;
            _sessionState = false;
            _recvCallState = false;
            _holdState = false;
        }

        public int getSessionId()
        {
            return _sessionId;
        }

        public void setSessionId(int sessionId)
        {
            _sessionId = sessionId;
        }

        public bool getSessionState()
        {
            return _sessionState;
        }

        public void setSessionState(bool state)
        {
            _sessionState = state;
        }

        public bool getRecvCallState()
        {
            return _recvCallState;
        }

        public void setRecvCallState(bool state)
        {
            _recvCallState = state;
        }

        public bool getHoldState()
        {
            return _holdState;
        }

        public void setHoldState(bool state)
        {
            _holdState = state;
        }
    }
}
