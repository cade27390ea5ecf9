// The start: builds what the game's scene would hold, one root per screen, and stands in for the
// login reply. Every unset public field of a GameObject or component type gets a child object
// named after the field, carrying that component and filled the same way; a field named like
// "m_root" or "UIRoot" holds the objects of the other fields, as the screens' prefabs do.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scene
{
    /// <summary>Fields of NGUI types that their prefabs fill, and nothing else of theirs.</summary>
    static readonly string[] StubFields = { "UIInput.label" };

    public static List<GameObject> Roots = new List<GameObject>();

    public static void Load()
    {
        EngineLoop.Reset();
        Roots.Clear();
        Hero.MyHero = new Hero();
        Root("Game", typeof(Game), typeof(MultiplayManager));
        Root("MessageBox", typeof(GameUIMessageBox), typeof(InputState));
        Root("LoginRoot", typeof(GameLoginRoot));
        Root("Talent", typeof(GameUITalent));
        Root("CountDown", typeof(UICountDown));
        Root("LoadingRoot", typeof(UILoadingRoot));
        Root("ButtonGroup", typeof(UIButtonGroup));
        Root("Localization", typeof(LocalizationManager));
        GameObject fonts = Root("Fonts");
        Child(fonts, "Sys_Font", typeof(UIFont)).GetComponent<UIFont>().spriteName = "sysfont";
        Child(fonts, "Label_Font", typeof(UIFont)).GetComponent<UIFont>().spriteName = "label";
        Root("DownloadCancelButton", typeof(DownloadCancelButton));
        GameObject debugMenu = Root("DebugMenu");
        foreach (DebugMenuButton.E_TYPE type in Enum.GetValues(typeof(DebugMenuButton.E_TYPE)))
            Child(debugMenu, type.ToString(), typeof(DebugMenuButton)).GetComponent<DebugMenuButton>().mType = type;
        Login();
    }

    /// <summary>What the login reply would give: the server link, a few items and some Gold.</summary>
    static void Login()
    {
        GameLoginRoot.Instance.EnterGameServer(Game.Instance.GameServerIP, "UDP");
        foreach (int baseID in new int[] { 1001, 1002, 2001, 3001 })
            Hero.MyHero.PickupDropItem(InvGameItem.createNewItem(baseID, 0, false), true);
        Hero.MyHero.AddGold(1000);
    }

    static GameObject Root(string name, params Type[] components)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        foreach (Type type in components) Fill(go.AddComponent(type));
        go.SetActive(true);
        Roots.Add(go);
        return go;
    }

    static GameObject Child(GameObject parent, string name, params Type[] components)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        go.transform.parent = parent.transform;
        foreach (Type type in components) Fill(go.AddComponent(type));
        go.SetActive(true);
        return go;
    }

    static void Fill(Component c)
    {
        List<FieldInfo> fields = new List<FieldInfo>();
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            bool ours = f.DeclaringType.Assembly == typeof(Game).Assembly || Array.IndexOf(StubFields, f.DeclaringType.Name + "." + f.Name) >= 0;
            Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
            if (ours && f.GetValue(c) == null && (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))) fields.Add(f);
        }
        GameObject parent = c.gameObject;
        FieldInfo root = fields.Find(f => f.FieldType == typeof(GameObject) && f.Name.ToLower().EndsWith("root"));
        if (root != null)
        {
            parent = Child(parent, root.Name);
            root.SetValue(c, parent);
            fields.Remove(root);
        }
        foreach (FieldInfo f in fields)
        {
            if (!f.FieldType.IsArray)
            {
                f.SetValue(c, Make(parent, f.Name, f.FieldType));
                continue;
            }
            Type t = f.FieldType.GetElementType();
            Array items = Array.CreateInstance(t, 2);
            for (int i = 0; i < items.Length; i++) items.SetValue(Make(parent, f.Name + i, t), i);
            f.SetValue(c, items);
        }
    }

    static object Make(GameObject parent, string name, Type type)
    {
        if (type == typeof(GameObject)) return Child(parent, name);
        GameObject go = Child(parent, name, type == typeof(Transform) ? new Type[0] : new Type[] { type });
        return go.GetComponent(type);
    }

    /// <summary>The object at a path from a root, such as "MessageBox/m_root/m_btnYes", shown or not.</summary>
    public static GameObject Find(string path)
    {
        int slash = path.IndexOf('/');
        GameObject root = GameObject.Find(slash < 0 ? path : path.Substring(0, slash));
        if (root == null || slash < 0) return root;
        Transform t = root.transform.Find(path.Substring(slash + 1));
        return t == null ? null : t.gameObject;
    }
}
