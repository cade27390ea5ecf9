// Photon client replacement (ExitGames.Client.Photon): the peer the game sends through and the
// listener callbacks. The game server is not rebuilt: the peer records every request it is given
// and, on Service(), hands the listener whatever replies or events the host or a test queued.
using System.Collections.Generic;

namespace ExitGames.Client.Photon
{
    public enum ConnectionProtocol { Udp, Tcp }

    public class OperationRequest
    {
        public byte OperationCode;
        public Dictionary<byte, object> Parameters;
        public bool SendReliable;
    }

    public class OperationResponse
    {
        public byte OperationCode;
        public Dictionary<byte, object> Parameters = new Dictionary<byte, object>();
        public object this[byte parameterCode] { get { return Parameters[parameterCode]; } set { Parameters[parameterCode] = value; } }
    }

    public class EventData
    {
        public byte Code;
        public Dictionary<byte, object> Parameters = new Dictionary<byte, object>();
        public object this[byte key] { get { return Parameters[key]; } set { Parameters[key] = value; } }
    }

    public interface IPhotonPeerListener
    {
        void OnOperationResponse(OperationResponse operationResponse);
        void OnEvent(EventData eventData);
    }

    public class PhotonPeer
    {
        private IPhotonPeerListener m_Listener;
        private Queue<object> m_Incoming = new Queue<object>();

        /// <summary>Every request handed to the peer, oldest first.</summary>
        public List<OperationRequest> SentRequests = new List<OperationRequest>();
        public string ServerAddress { get; private set; }
        public ConnectionProtocol UsedProtocol { get; private set; }

        public PhotonPeer(IPhotonPeerListener listener, ConnectionProtocol protocolType)
        {
            m_Listener = listener;
            UsedProtocol = protocolType;
        }

        public bool Connect(string serverAddress, string applicationName)
        {
            ServerAddress = serverAddress;
            return true;
        }

        public void Disconnect() { ServerAddress = null; }

        public bool OpCustom(byte customOpCode, Dictionary<byte, object> customOpParameters, bool sendReliable)
        {
            SentRequests.Add(new OperationRequest { OperationCode = customOpCode, Parameters = customOpParameters, SendReliable = sendReliable });
            return true;
        }

        /// <summary>What the server would send; it reaches the listener on the next Service().</summary>
        public void QueueIncoming(OperationResponse response) { m_Incoming.Enqueue(response); }
        public void QueueIncoming(EventData eventData) { m_Incoming.Enqueue(eventData); }

        public void Service()
        {
            while (m_Incoming.Count > 0)
            {
                object message = m_Incoming.Dequeue();
                if (message is EventData) m_Listener.OnEvent((EventData)message);
                else m_Listener.OnOperationResponse((OperationResponse)message);
            }
        }
    }
}
