using System;
using System.Collections.Generic;
using UnityEngine;
using common;

/// <summary>
/// The string table and the config tables, read from the tab-separated text files of Resources.
/// </summary>
public class GameConfig
{
    private static Dictionary<string, string> mStrings = null;
    private static GameConfig mInstance = null;
    public static GameConfig Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new GameConfig();
            }
            return mInstance;
        }
    }

    public ItemDatabase ItemDatabase;
    public VipConfiger VipConfiger;
    public IconSet IconSet = new IconSet();
    public SceneInfoConfigs SceneInfoConfigs;
    public GaqiaDB<GaqiaBigManagerBase> GaqiabigDB;
    public GaqiaDB<GaqiaSmallManagerBase> GaqiasmallDB;
    public UnlockwarehouseDB m_UnlockwarehouseDB;
    public UnlockroleDB m_UnlockroleDB;

    private GameConfig()
    {
        ItemDatabase = new ItemDatabase(LoadTable("Config/ItemBase"));
        VipConfiger = new VipConfiger(LoadTable("Config/Vip"));
        SceneInfoConfigs = new SceneInfoConfigs(LoadTable("Config/Scene"));
        GaqiabigDB = new GaqiaDB<GaqiaBigManagerBase>(LoadTable("Config/GaqiaBig"));
        GaqiasmallDB = new GaqiaDB<GaqiaSmallManagerBase>(LoadTable("Config/GaqiaSmall"));
        m_UnlockwarehouseDB = new UnlockwarehouseDB(LoadTable("Config/UnlockWarehouse"));
        m_UnlockroleDB = new UnlockroleDB(LoadTable("Config/UnlockRole"));
    }

    /// <summary>
    /// A key missing from the string table comes back as itself, so it shows on screen.
    /// </summary>
    public static string GetString(string key)
    {
        if (mStrings == null)
        {
            mStrings = new Dictionary<string, string>();
            foreach (Dictionary<string, string> row in LoadTable("StringTable"))
            {
                mStrings[row["key"]] = row["text"].Replace("\\n", "\n");
            }
        }
        string text;
        return mStrings.TryGetValue(key, out text) ? text : key;
    }

    /// <summary>
    /// The name of a difficulty: 0 normal, then the ARMY_DIFFICULTY values.
    /// </summary>
    public static string GetDifficultName(int difficult)
    {
        return GetString("DIFFICULT_" + difficult);
    }

    /// <summary>
    /// The names of the classes in a class mask, where class n is bit n-1.
    /// </summary>
    public static string GetRoleClassName(int limitrole)
    {
        List<string> names = new List<string>();
        foreach (ClientInfo role in Enum.GetValues(typeof(ClientInfo)))
        {
            if ((limitrole & (1 << ((int)role - 1))) != 0)
            {
                names.Add(GetString(role.ToString()));
            }
        }
        return string.Join(" ", names.ToArray());
    }

    /// <summary>
    /// Rows of a table whose first line names the columns.
    /// </summary>
    public static List<Dictionary<string, string>> LoadTable(string path)
    {
        List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
        TextAsset asset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
        if (asset == null)
        {
            Debug.Log("missing table " + path);
            return rows;
        }
        string[] lines = asset.text.Replace("\r", "").Split('\n');
        string[] header = lines[0].Split('\t');
        for (int i = 1; i < lines.Length; i++)
        {
            if (lines[i].Length == 0) continue;
            string[] cells = lines[i].Split('\t');
            Dictionary<string, string> row = new Dictionary<string, string>();
            for (int j = 0; j < header.Length; j++)
            {
                row[header[j]] = j < cells.Length ? cells[j] : "";
            }
            rows.Add(row);
        }
        return rows;
    }
}
