/*
 * Builds and caches the root folder for resources, chosen by runtime platform on the first GetPath
 * call. InitLocalDataPathForiPhone overwrites the cache on iPhone, so it only affects paths read
 * after it runs.
 */
using System;
using System.Text;
using UnityEngine;

public static class ResourcePath
{
    private static StringBuilder m_path = null;

    private static void Init()
    {
        string rootPath;
        if (UnityEngine.Application.platform == RuntimePlatform.WindowsWebPlayer || UnityEngine.Application.platform == RuntimePlatform.OSXWebPlayer)
        {
            // WEB
            rootPath = UnityEngine.Application.dataPath + "/RaltezoResource/WEB/";
        }
        else if (UnityEngine.Application.platform == RuntimePlatform.Android)
        {
            // mobile
            rootPath = "file:///sdcard/GodSlayerRes/";
        }
        else if (UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (AppServerController.Instance.IsLocalDataPath())
            {
                rootPath = "file://" + GetiPhoneDataPath() + "/GodSlayerRes/";
            }
            else
            {
                rootPath = "file://" + GetiPhoneDocumentsPath() + "/GodSlayerRes/";
            }
        }
        else
        {
            // PC
            rootPath = "file://" + UnityEngine.Application.dataPath + "/RaltezoResource/PC/";
        }

        m_path = new StringBuilder(rootPath);
    }

	public static void InitLocalDataPathForiPhone()
	{
        // On every other platform the cached root is left unchanged.
        if (UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer)
            m_path = new StringBuilder("file://" + GetiPhoneDataPath() + "/GodSlayerRes/");
	}

    public static string GetPath()
    {
        if (m_path == null)
        {
            Init();
        }

        return m_path.ToString();
    }


    public static string GetiPhoneDataPath()
    {
        return UnityEngine.Application.dataPath;
    }

    /// <summary>
    /// Drops the last five characters of dataPath, then everything from the last slash onward, and
    /// appends /Documents; for example, /var/app/X/Game.app/Data gives /var/app/X/Documents.
    /// </summary>
    public static string GetiPhoneDocumentsPath()
    {
        // remove "/Data" from path
        string path = Application.dataPath.Substring(0, Application.dataPath.Length - 5);
        // remove "Applications/<Application ID>" from path
        path = path.Substring(0, path.LastIndexOf('/'));
        return path + "/Documents";
    }
}
