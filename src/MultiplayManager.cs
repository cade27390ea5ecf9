using UnityEngine;

/// <summary>
/// The client's event hub: screens listen on onMPEvent for what the server's messages changed.
/// </summary>
public class MultiplayManager : MonoBehaviour
{
    public delegate void OnMPEvent(MPEventArgs args);
    public event OnMPEvent onMPEvent;

    private static MultiplayManager mInstance;
    public static MultiplayManager Instance
    {
        get { return mInstance; }
    }

    void Awake()
    {
        mInstance = this;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    /// <summary>
    /// nUID carries what the event is about, such as a result code.
    /// </summary>
    public void AddNewEvent(MPETypes type, int nUID = 0)
    {
        if (onMPEvent != null)
        {
            onMPEvent(new MPEventArgs(type, nUID));
        }
    }
}
