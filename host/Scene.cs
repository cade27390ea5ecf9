// The start: builds what the game's scene would hold, one root per screen, and stands in for the
// login reply. Every unset public field of a GameObject or component type gets a child object
// named after the field, carrying that component and filled the same way; a field named like
// "m_root" or "UIRoot" holds the objects of the other fields, as the screens' prefabs do. A short
// table names what a field's object carries beyond its type, and which fields hold a prefab.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using common;

public static class Scene
{
    /// <summary>Fields of NGUI types that their prefabs fill, and nothing else of theirs.</summary>
    static readonly string[] StubFields = { "UIInput.label" };

    /// <summary>What a field's object carries beyond its type, as the prefabs hold it.</summary>
    static readonly Dictionary<string, Type[]> Carry = new Dictionary<string, Type[]>
    {
        { "GameUIEquipProperty.panel1", new[] { typeof(UIPanel), typeof(UIEquipProperty) } },
        { "GameUIEquipProperty.panel2", new[] { typeof(UIPanel), typeof(UIEquipProperty) } },
        { "UIEquipProperty.Grids", new[] { typeof(UITable), typeof(UIDetailDisableTween) } },
        { "UIEquipProperty.AddGrids", new[] { typeof(UIGrid), typeof(UIequipSquareGrid) } },
        { "UIEquipProperty.IdentifyGrids", new[] { typeof(UIGrid), typeof(UIequipSquareGrid) } },
        { "UIEquipProperty.AddstoneGrids", new[] { typeof(UIGrid), typeof(UIInsetStoneGrids) } },
        { "UIEquipProperty.SoulStarGrids", new[] { typeof(UIGrid), typeof(UIEquipPropertySoulGrid) } },
        { "UIequipSquareGrid.square", new[] { typeof(UISprite) } },
        { "UIEquipPropertySoulGrid.m_SoulStar", new[] { typeof(UISprite) } },
        { "UIInsetStoneGrids.template", new[] { typeof(UIEquipPropertyAddStone) } },
    };

    /// <summary>Fields that hold a prefab, which the code copies, rather than an object of the scene.</summary>
    static readonly string[] Prefabs = { "UIequipSquareGrid.square", "UIEquipPropertySoulGrid.m_SoulStar", "UIInsetStoneGrids.template" };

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
        Root("Equipment", typeof(GameUIEquipment));
        Child(Root("EquipProperty", typeof(GameUIEquipProperty)).GetComponent<GameUIEquipProperty>().m_root, "Return", typeof(UIEquipPropertyReturn));
        GameObject fonts = Root("Fonts");
        Child(fonts, "Sys_Font", typeof(UIFont)).GetComponent<UIFont>().spriteName = "sysfont";
        Child(fonts, "Label_Font", typeof(UIFont)).GetComponent<UIFont>().spriteName = "label";
        Root("DownloadCancelButton", typeof(DownloadCancelButton));
        GameObject debugMenu = Root("DebugMenu");
        foreach (DebugMenuButton.E_TYPE type in Enum.GetValues(typeof(DebugMenuButton.E_TYPE)))
            Child(debugMenu, type.ToString(), typeof(DebugMenuButton)).GetComponent<DebugMenuButton>().mType = type;
        Login();
    }

    /// <summary>What the login reply would give: the server link, the class, a few items, a worn helm and some Gold.</summary>
    static void Login()
    {
        GameLoginRoot.Instance.EnterGameServer(Game.Instance.GameServerIP, "UDP");
        Hero.MyHero.myRoleData.RoleType = (int)ClientInfo.WARRIOR;
        foreach (int baseID in new int[] { 1001, 1002, 2001, 3001 })
        {
            InvGameItem item = InvGameItem.createNewItem(baseID, 0, false);
            item.Atkvalue = item.baseItem.atkValue;
            item.DefValue = item.baseItem.defValue;
            Hero.MyHero.PickupDropItem(item, true);
        }
        InvGameItem helm = InvGameItem.createNewItem(1003, 2, true);
        helm.DefValue = 40;
        helm.ShowDurability = 60;
        helm.EquipProperty[(int)EQUIP_PROPERTY.EP_HP] = 150;
        helm.SoulData[(int)EQUIP_PROPERTY.EP_HP] = 2;
        helm.EquipProperty[(int)EQUIP_PROPERTY.EP_CRIT] = -1;
        helm.IsIdentify = 1;
        helm.HideEquipProperty[(int)EQUIP_PROPERTY.EP_CRIT] = 45;
        helm.identify_star[(int)EQUIP_PROPERTY.EP_CRIT] = 1;
        helm.m_HoleData[0] = 4001;
        helm.m_HoleData[1] = 1;
        helm.m_ESoulTimes = 3;
        helm.m_ESoulFail = 1;
        Hero.MyHero.myRoleData.Equipments[1] = helm;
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
            string key = f.DeclaringType.Name + "." + f.Name;
            if (!f.FieldType.IsArray)
            {
                f.SetValue(c, Make(parent, f.Name, f.FieldType, key));
                continue;
            }
            Type t = f.FieldType.GetElementType();
            Array items = Array.CreateInstance(t, 2);
            for (int i = 0; i < items.Length; i++) items.SetValue(Make(parent, f.Name + i, t, key), i);
            f.SetValue(c, items);
        }
    }

    /// <summary>The field's object: a child of the parent, or a prefab outside the scene, named after the field.</summary>
    static object Make(GameObject parent, string name, Type type, string key)
    {
        List<Type> types = new List<Type>();
        if (type != typeof(GameObject) && type != typeof(Transform)) types.Add(type);
        Type[] carry;
        if (Carry.TryGetValue(key, out carry)) types.AddRange(carry);
        GameObject go;
        if (Array.IndexOf(Prefabs, key) < 0) go = Child(parent, name, types.ToArray());
        else
        {
            go = (GameObject)Resources.Load(key, typeof(GameObject));
            go.name = name;
            if (types.Count > 0 && go.GetComponent(types[0]) == null)
                foreach (Type t in types) Fill(go.AddComponent(t));
        }
        return type == typeof(GameObject) ? go : (object)go.GetComponent(type);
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
