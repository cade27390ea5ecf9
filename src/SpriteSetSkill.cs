/// <summary>
/// One of the hero's kite skills: its place in the list, its id and its level out of the most.
/// </summary>
public class SpriteSetSkill
{
    public int m_slot;
    public int m_ID;
    public int m_nLevel;
    public int m_nMaxLevel;
}
