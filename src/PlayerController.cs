using UnityEngine;

/// <summary>
/// A player's control in the level: walking itself to a point of the map, and its poses.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public float m_walkSpeed = 10f;
    public bool m_bVictory;
    private bool m_bAutoWay;
    private Vector2 m_wayTarget;

    /// <summary>
    /// Walks to the map point (x, z), a step each frame.
    /// </summary>
    public void AutoWay(Vector2 target)
    {
        m_wayTarget = target;
        m_bAutoWay = true;
    }

    /// <summary>
    /// Stops and takes the victory pose.
    /// </summary>
    public void DoVictory()
    {
        m_bAutoWay = false;
        m_bVictory = true;
    }

    void Update()
    {
        if (!m_bAutoWay)
        {
            return;
        }
        Vector3 pos = transform.localPosition;
        float dx = m_wayTarget.x - pos.x;
        float dz = m_wayTarget.y - pos.z;
        float dist = (float)System.Math.Sqrt(dx * dx + dz * dz);
        float step = m_walkSpeed * Time.deltaTime;
        if (dist <= step)
        {
            transform.localPosition = new Vector3(m_wayTarget.x, pos.y, m_wayTarget.y);
            m_bAutoWay = false;
        }
        else
        {
            transform.localPosition = new Vector3(pos.x + dx / dist * step, pos.y, pos.z + dz / dist * step);
        }
    }
}
