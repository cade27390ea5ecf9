/*
 * Keeps chat lines in arrival order, capped at m_MaxSize: once the count reaches the cap, the
 * oldest line is dropped before a new one is added. Historys returns the live list itself.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChatHistory
{
    public int m_MaxSize = 50;
    private List<string> m_History = new List<string>();
    public List<string> Historys
    {
        get
        {
            return this.m_History;
        }
    }
    public void AddHistory(string sText)
    {
        if (this.m_History.Count >= this.m_MaxSize)
        {
            this.m_History.RemoveAt(0);
        }
        this.m_History.Add(sText);
    }
    public void ClearData()
    {
        this.m_History.Clear();
    }
}
