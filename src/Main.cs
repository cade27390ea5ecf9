/*
 * AssetLoader gives its MeshRenderer a material taken from the shared DontDeotroyInstance cache,
 * looked up at start with m_AssetID as a string key. DontDeotroyInstance is a single static
 * instance; its constructor builds the resource folder paths once from ResourcePath.GetPath, and
 * its dictionary holds objects under string keys. An object must be added with
 * AddDontDestroyObject before the AssetLoader starts; otherwise the lookup finds nothing and the
 * renderer keeps its current material.
 */
using GameEngine.Logic;
using System;
using System.Collections.Generic;
using UnityEngine;

public class AssetLoader : MonoBehaviour
{
    public int m_AssetID;
    private MeshRenderer m_Render;
    private void Start()
    {
        if (NvEffect.Instance.NvMachine)
        {
            return;
        }
        if (m_Render == null)
        {
            this.m_Render = GetComponent<MeshRenderer>();
            LoadMaterials();
        }
    }
    private void LoadMaterials()
    {
        // Zero or negative IDs load nothing. A positive ID such as 12 is looked up under the key
        // "12".
        if (m_AssetID > 0)
        {
            UnityEngine.Object mObj = DontDeotroyInstance.m_Instance.GetDontDestroyObject(m_AssetID.ToString());
            if (mObj == null)
                return;

            // The cast throws InvalidCastException if the object cached under this key is not a
            // Material.
            m_Render.material = (Material)mObj;
        }
    }
}

public class DontDeotroyInstance
{
    private string m_BulletPath;
    private string m_MtlPath;
    private string m_WpEffectPath;
    private string m_EsPath;
    private string m_WingFold;
    private string m_BfFold;
    private string m_WeaponPath;
    private string m_DropPath;
    private string m_SoundPath;
    private string m_MonsterPath;
    private string m_RolePath;
    private string m_NPCPath;
    private string m_MPPath;
    private string m_SpritePath;
    private Dictionary<string, UnityEngine.Object> m_DontDestroy = new Dictionary<string, UnityEngine.Object>();
    public bool IsOk { get; set; }
    public DontDeotroyInstance()
    {
        IsOk = false;
        InitPath();
    }
    /// <summary>
    /// The instance is created when the type initializes, so the paths reflect what
    /// ResourcePath.GetPath returns at that moment. A later change to ResourcePath's root is not
    /// seen here unless InitPath is called again.
    /// </summary>
    static public DontDeotroyInstance m_Instance = new DontDeotroyInstance();
    public string GetBulletPath
    {
        get
        {
            return m_BulletPath;
        }
    }
    public string GetMtlPath
    {
        get
        {
            return m_MtlPath;
        }
    }
    public string GetWpEffectPath
    {
        get
        {
            return m_WpEffectPath;
        }
    }
    public string GetEsPath
    {
        get
        {
            return m_EsPath;
        }
    }
    public string GetWingPath
    {
        get
        {
            return m_WingFold;
        }
    }
    public string GetBfPath
    {
        get
        {
            return m_BfFold;
        }
    }
    public string GetSpPath
    {
        get
        {
            return m_SpritePath;
        }
    }
    public string GetWeaponPath
    {
        get
        {
            return m_WeaponPath;
        }
    }
    public string GetDropPath
    {
        get
        {
            return m_DropPath;
        }
    }
    public string GetSoundPath
    {
        get
        {
            return m_SoundPath;
        }
    }
    public string GetMonsterPath
    {
        get
        {
            return m_MonsterPath;
        }
    }
    public string GetRolePath
    {
        get
        {
            return m_RolePath;
        }
    }
    public string GetNPCPath
    {
        get
        {
            return m_NPCPath;
        }
    }
    public string GetMPPath
    {
        get
        {
            return m_MPPath;
        }
    }
    /// <summary>
    /// Each path is the root plus a fixed subfolder with a trailing slash; for example, a root
    /// ending in /PC/ gives .../PC/Bullet/.
    /// </summary>
    public void InitPath()
    {
        m_BulletPath = ResourcePath.GetPath() + "Bullet/";
        m_MtlPath = ResourcePath.GetPath() + "Materials/";
        m_WpEffectPath = ResourcePath.GetPath() + "wpe/";
        m_EsPath = ResourcePath.GetPath() + "ES/";
        m_WingFold = ResourcePath.GetPath() + "Wings/";
        m_BfFold = ResourcePath.GetPath() + "BF/";
        m_WeaponPath = ResourcePath.GetPath() + "WP/";
        m_DropPath = ResourcePath.GetPath() + "DP/";
        m_SoundPath = ResourcePath.GetPath() + "SU/";
        m_MonsterPath = ResourcePath.GetPath() + "EN/";
        m_RolePath = ResourcePath.GetPath() + "RO/";
        m_NPCPath = ResourcePath.GetPath() + "NPC/";
        m_MPPath = ResourcePath.GetPath() + "MP/";
        m_SpritePath = ResourcePath.GetPath() + "SP/";
    }
    /// <summary>
    /// Returns null for a key that was never added.
    /// </summary>
    public UnityEngine.Object GetDontDestroyObject(string strKey)
    {
        UnityEngine.Object mObj = null;
        if (m_DontDestroy.TryGetValue(strKey, out mObj))
        {
            return mObj;
        }
        return null;
    }
    /// <summary>
    /// A duplicate key is ignored, so the first object stored under a key is the one kept.
    /// </summary>
    public void AddDontDestroyObject(string strKey, UnityEngine.Object goj)
    {
        if (!m_DontDestroy.ContainsKey(strKey))
        {
            m_DontDestroy.Add(strKey, goj);
        }
    }
}
