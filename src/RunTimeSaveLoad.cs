/*
 * An edit-mode tool that records the local transforms of this object's hierarchy into a static
 * clipboard and later writes them back onto a hierarchy. Both walks are post-order, visiting
 * children before their parent and numbering nodes from 1. A saved pose is therefore matched by
 * visit order rather than instance ID, so a load only fits a hierarchy of the same shape. Below
 * the root, any subtree whose name contains Clone is skipped.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameEngine.Logic;
using common;

[Serializable]
public class EDATA
{   
    public int nID;    
    public Vector3 pos;
    public Quaternion rot;
    public Vector3 scale;
}

[ExecuteInEditMode]
public class RunTimeSaveLoad : MonoBehaviour {
    private int num = 0;
    public Dictionary<int, EDATA> m_saveData = new Dictionary<int, EDATA>();
    public Dictionary<int, EDATA> m_loadData = new Dictionary<int, EDATA>();
    public bool Save;
    public bool Recover;

    public static Dictionary<int, EDATA> s_clipboarddata = null;
    public static string s_curclipboardName = null;

    void Update()
    {
        if (Save)
        {
            Save = false;

            m_saveData.Clear();

            Debug.Log("Start save : " + this.gameObject.name);
            num = 0;
            int mCount = StartSaveFrom(this.gameObject.transform, true);
            s_curclipboardName = this.gameObject.name;
            // The clipboard refers to this component's own dictionary, so the next Save on this
            // object clears that dictionary in place.
            s_clipboarddata = m_saveData;
            Debug.Log("Save finish Count:" + mCount);
        }
        if (Recover)
        {
            Recover = false;

            if (s_clipboarddata != null)
            {
                // Without a clipboard, m_loadData keeps its earlier contents.
                m_loadData = s_clipboarddata;
            }
            num = 0;
            Debug.Log("Start load : " + s_curclipboardName);
            int mCount = StartLoad(this.gameObject.transform, true);
            Debug.Log("load finish" + mCount);
        }
    }

    public EDATA GetData(Transform trans)
    {
        EDATA ret = new EDATA();
        ret.nID = trans.GetInstanceID();
        ret.pos = trans.localPosition;
        ret.scale = trans.localScale;
        ret.rot = trans.localRotation;

        return ret;
    }

    public int StartSaveFrom(Transform trans, bool isRoot = false)
    {
        int retcount = 0;

        // Example: root A with children B and C numbers B as 1, C as 2 and A as 3, and returns a
        // count of 3.
        if (trans.name.Contains("Clone") && !isRoot)
        {
            return retcount;
        }

        for (int i = 0; i < trans.GetChildCount(); i++)
        {
            Transform child = trans.GetChild(i);

            retcount += StartSaveFrom(child);                
        }

        num++;
        m_saveData[num] = GetData(trans);
        Debug.Log("push id=" + num + " name =" + trans.name); 
        
        return retcount + 1;
    }

    public int StartLoad(Transform trans, bool isRoot = false)
    {
        int retcount = 0;

        if (trans.name.Contains("Clone") && !isRoot)
        {
            return retcount;
        }

        for (int i = 0; i < trans.GetChildCount(); i++)
        {
            Transform child = trans.GetChild(i);
            retcount += StartLoad(child);
        }

        num++;

        // A node with no saved entry at its number is left unchanged and not counted, but it still
        // uses up that number.
        if (this.m_loadData.ContainsKey(num))
        {
            EDATA edata = this.m_loadData[num];            

            trans.localPosition = edata.pos;
            trans.localRotation = edata.rot;
            trans.localScale = edata.scale;
            Debug.Log("load id=" + num + " name =" + trans.name);

            return retcount + 1;
        }
        else
        {
            return retcount;
        }          
    }


   
}
