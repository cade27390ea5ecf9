// The start: builds what the game's scene would hold, one root per screen, and stands in for the
// login reply. Every unset public field of a GameObject or component type gets a child object
// named after the field, carrying that component and filled the same way; a field named like
// "m_root" or "UIRoot" holds the objects of the other fields, as the screens' prefabs do. A short
// table names what a field's object carries beyond its type, and which fields hold a prefab.
using System;
using System.Collections.Generic;
using System.Globalization;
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
        { "UIEnhancePanel.Enhance_panel", new[] { typeof(P0_Enhance), typeof(UIEnhanceLeftShowPanel) } },
        { "UIEnhancePanel.Identify_panel", new[] { typeof(P1_Identify), typeof(IdentifyLeftShowPanel) } },
        { "UIEnhancePanel.Wash_panel", new[] { typeof(P2_Wash), typeof(WashLeftShowPanel) } },
        { "UIEnhancePanel.IdentifyStoneTip", new[] { typeof(IdentifyStoneTip) } },
        { "UIEnhancePanel.IdentifyTip", new[] { typeof(IdentifyTip) } },
        { "UIEnhancePanel.WashStoneTip", new[] { typeof(WashStoneTip) } },
        { "UIEnhancePanel.WashTip", new[] { typeof(WashTip) } },
        { "UIEnhancePanel.PercentTip", new[] { typeof(StonePercentTip_Detail) } },
        { "UIEnhancePanel.ItemList_enhance", new[] { typeof(UITable), typeof(UIEnhanceGrid) } },
        { "UIEnhancePanel.ItemList_identify", new[] { typeof(UITable), typeof(UIIdentifyGrid) } },
        { "UIEnhancePanel.ItemList_wash", new[] { typeof(UITable), typeof(UIWashGrid) } },
        { "UIEnhancePanel.panel_1", new[] { typeof(UIPanel) } },
        { "UIEnhancePanel.panel_2", new[] { typeof(UIPanel) } },
        { "UIEnhancePanel.Btn_AddToHole_enhance", new[] { typeof(Btn_EnhanceTip) } },
        { "UIEnhancePanel.Btn_AddToHole_identify", new[] { typeof(Btn_EnhanceTip) } },
        { "P0_Enhance.Btn_Enhance", new[] { typeof(Btn_EnhanceTip) } },
        { "P0_Enhance.Btn_BuyMaterial", new[] { typeof(Btn_EnhanceTip) } },
        { "P1_Identify.Btn_Identify", new[] { typeof(Btn_EnhanceTip) } },
        { "P2_Wash.Btn_Wash", new[] { typeof(Btn_EnhanceTip) } },
        { "UIEnhanceLeftShowPanel.Data_NorDetail", new[] { typeof(UIEquipProperty) } },
        { "UIEnhanceLeftShowPanel.Data_EnhDetail", new[] { typeof(Data_Enhance_Detail) } },
        { "UIEnhanceLeftShowPanel.Grids", new[] { typeof(UITable), typeof(UIDetailDisableTween) } },
        { "IdentifyLeftShowPanel.AllData", new[] { typeof(UIEquipProperty) } },
        { "IdentifyLeftShowPanel.Grids", new[] { typeof(UITable), typeof(UIDetailDisableTween) } },
        { "WashLeftShowPanel.AllData", new[] { typeof(UIEquipProperty) } },
        { "WashLeftShowPanel.Grids", new[] { typeof(UITable), typeof(UIDetailDisableTween) } },
        { "UIEnhanceGrid.m_template", new[] { typeof(UIEnhanceSlot) } },
        { "UIIdentifyGrid.m_template", new[] { typeof(UIEnhanceSlot) } },
        { "UIWashGrid.m_template", new[] { typeof(UIEnhanceSlot) } },
        { "UIInsetStonePanel.Panel_1", new[] { typeof(UIPanel) } },
        { "UIInsetStonePanel.Panel_2", new[] { typeof(UIPanel) } },
        { "UIInsetStonePanel.Panel_3", new[] { typeof(UIPanel) } },
        { "UIInsetStonePanel.Panel_4", new[] { typeof(UIPanel) } },
        { "UIInsetStonePanel.Panel_5", new[] { typeof(UIPanel) } },
        { "UIInsetStonePanel.m_InsetStoneGrid", new[] { typeof(UITable) } },
        { "UIInsetStonePanel.m_HitHoleGrid", new[] { typeof(UITable) } },
        { "UIInsetStonePanel.m_StoneCombineGrid", new[] { typeof(UITable) } },
        { "UIInsetStonePanel.m_StonePickupGrid", new[] { typeof(UITable) } },
        { "UIInsetStonePanel.m_DiamondUpgradeGrid", new[] { typeof(UITable) } },
        { "UIInsetStonePanel.Btn_InsetStone", new[] { typeof(Btn_InsetStoneTip) } },
        { "UIInsetStonePanel.Btn_Hithole", new[] { typeof(Btn_InsetStoneTip) } },
        { "UIInsetStonePanel.Btn_stonePickup", new[] { typeof(Btn_InsetStoneTip) } },
        { "UIInsetStonePanel.HitHoleTip", new[] { typeof(HitHoleTipShow) } },
        { "UIInsetStonePanel.PickupTip", new[] { typeof(PickUpTipControl) } },
        { "UIInsetStoneTabLeftShow`1.Data_NorDetail", new[] { typeof(UIEquipProperty) } },
        { "UIDiamondUpgradeLeftShowPanel.Data_NorDetail", new[] { typeof(UIEquipProperty) } },
        { "InsetStoneGrid.m_template", new[] { typeof(InsetStoneSlot) } },
        { "HitHoleGrid.m_template", new[] { typeof(InsetStoneSlot) } },
        { "InsetStoneListGrid.m_template", new[] { typeof(InsetStoneSlot) } },
        { "DiamondUpgradeGrid.m_template", new[] { typeof(InsetStoneSlot) } },
    };

    /// <summary>A field of a button's object set as the prefab holds it, "Component.field value".</summary>
    static readonly Dictionary<string, string> Values = new Dictionary<string, string>
    {
        { "UIEnhancePanel.Btn_AddToHole_enhance", "Btn_EnhanceTip.BtnType addtoicon" },
        { "UIEnhancePanel.Btn_AddToHole_identify", "Btn_EnhanceTip.BtnType addtoicon" },
        { "P0_Enhance.Btn_BuyMaterial", "Btn_EnhanceTip.BtnType buymaterial" },
        { "P1_Identify.Btn_Identify", "Btn_EnhanceTip.BtnType identify" },
        { "P2_Wash.Btn_Wash", "Btn_EnhanceTip.BtnType wash" },
        { "UIInsetStonePanel.m_StoneCombineGrid", "InsetStoneListGrid.m_nBtnType 3" },
        { "UIInsetStonePanel.m_StonePickupGrid", "InsetStoneListGrid.m_nBtnType 4" },
        { "UIInsetStonePanel.Btn_Hithole", "Btn_InsetStoneTip.BtnType hithole" },
        { "UIInsetStonePanel.Btn_stonePickup", "Btn_InsetStoneTip.BtnType stonepickup" },
    };

    /// <summary>
    /// Buttons a field's object holds that no field names: the button's component, its type field,
    /// then one child a value, named after it.
    /// </summary>
    static readonly Dictionary<string, object[]> Buttons = new Dictionary<string, object[]>
    {
        { "UIEnhancePanel.Enhance_panel", new object[] { typeof(Btn_EnhanceTip), "BtnType", "addpercent" } },
        { "UIEnhancePanel.Wash_panel", new object[] { typeof(Btn_EnhanceTip), "BtnType", "addtoicon" } },
        { "UIEnhancePanel.PercentTip", new object[] { typeof(Btn_EnhanceTip), "BtnType", "closepercentTip" } },
        { "UIEnhancePanel.IdentifyStoneTip", new object[] { typeof(Btn_IdentifyTip), "Btn_identifytip", "identify", "cancel1" } },
        { "UIEnhancePanel.IdentifyTip", new object[] { typeof(Btn_IdentifyTip), "Btn_identifytip", "again", "cancel2" } },
        { "UIInsetStonePanel.HitHoleTip", new object[] { typeof(Btn_InsetStoneFinalTips), "Btn_type", "HitHoleComfirm", "HitHoleCancel" } },
        { "UIInsetStonePanel.PickupTip", new object[] { typeof(Btn_InsetStoneFinalTips), "Btn_type", "PickupComfirm", "PickupCancel" } },
        { "UIInsetStonePanel.m_HitHoleLeft", new object[] { typeof(Btn_InsetStoneTip), "BtnType", "addtoicon" } },
        { "UIInsetStonePanel.m_PickUpLeft", new object[] { typeof(Btn_InsetStoneTip), "BtnType", "addtoicon" } },
    };

    /// <summary>Fields that hold a prefab, which the code copies, rather than an object of the scene.</summary>
    static readonly string[] Prefabs = { "UIequipSquareGrid.square", "UIEquipPropertySoulGrid.m_SoulStar", "UIInsetStoneGrids.template", "UIEnhanceGrid.m_template", "UIIdentifyGrid.m_template", "UIWashGrid.m_template", "InsetStoneGrid.m_template", "HitHoleGrid.m_template", "InsetStoneListGrid.m_template", "DiamondUpgradeGrid.m_template" };

    /// <summary>Fields whose object the prefab holds inside the object of another field of the same component.</summary>
    static readonly Dictionary<string, string> Under = new Dictionary<string, string>
    {
        { "UIEnhanceLeftShowPanel.Data_NorDetail", "Data_Normal" },
        { "UIEnhanceLeftShowPanel.Data_EnhDetail", "Data_Enhance" },
        { "IdentifyLeftShowPanel.AllData", "nomalData" },
        { "WashLeftShowPanel.AllData", "nomalData" },
        { "UIInsetStonePanel.m_InsetStoneGrid", "Panel_1" },
        { "UIInsetStonePanel.m_HitHoleGrid", "Panel_2" },
        { "UIInsetStonePanel.m_StoneCombineGrid", "Panel_3" },
        { "UIInsetStonePanel.m_StonePickupGrid", "Panel_4" },
        { "UIInsetStonePanel.m_DiamondUpgradeGrid", "Panel_5" },
    };

    /// <summary>Fields a prefab leaves empty, since a prefab can't point into the scene.</summary>
    static readonly string[] Unset = { "UIEnhanceSlot.enhance" };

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
        Root("Workshop", typeof(UIEnhancePanel), typeof(EnhanceCalculate), typeof(IdentifyCalculate), typeof(WashCalculate));
        Root("Teaching", typeof(UITeachingMain));
        Root("GemScreen", typeof(UIInsetStonePanel), typeof(InsetStoneCalCulate));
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

    /// <summary>What the login reply would give: the server link, the class, a few items (the steel helm
    /// not yet identified), a worn helm and some Gold.</summary>
    static void Login()
    {
        GameLoginRoot.Instance.EnterGameServer(Game.Instance.GameServerIP, "UDP");
        Hero.MyHero.myRoleData.RoleType = (int)ClientInfo.WARRIOR;
        foreach (int baseID in new int[] { 1001, 1002, 2001, 3001, 440001, 480001 })
        {
            InvGameItem item = InvGameItem.createNewItem(baseID, 0, false);
            item.Atkvalue = item.baseItem.atkValue;
            item.DefValue = item.baseItem.defValue;
            Hero.MyHero.PickupDropItem(item, true);
        }
        Hero.MyHero.HeroBackpack.GetItemByIndex(1).HideEquipProperty[(int)EQUIP_PROPERTY.EP_DEF] = 50;
        InvGameItem rubies = InvGameItem.createNewItem(4001, 0, false);
        rubies.CountOfStack = 2;
        Hero.MyHero.PickupDropItem(rubies, true);
        Hero.MyHero.PickupDropItem(InvGameItem.createNewItem(4001, 0, true), true);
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
        Hero.MyHero.myRoleData.Equipments[(int)helm.baseItem.slot] = helm;
        Hero.MyHero.AddGold(5000);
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
            bool unset = Array.IndexOf(Unset, f.DeclaringType.Name + "." + f.Name) >= 0;
            if (ours && !unset && f.GetValue(c) == null && (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))) fields.Add(f);
        }
        GameObject parent = c.gameObject;
        FieldInfo root = fields.Find(f => f.FieldType == typeof(GameObject) && (f.Name.ToLower().EndsWith("root") || f.Name.StartsWith("Root")));
        if (root != null)
        {
            parent = Child(parent, root.Name);
            root.SetValue(c, parent);
            fields.Remove(root);
        }
        foreach (FieldInfo f in fields)
        {
            string key = f.DeclaringType.Name + "." + f.Name;
            string under;
            if (!f.FieldType.IsArray)
            {
                GameObject p = Under.TryGetValue(key, out under) ? (GameObject)c.GetType().GetField(under).GetValue(c) : parent;
                f.SetValue(c, Make(p, f.Name, f.FieldType, key));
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
        string value;
        object[] buttons;
        if (Array.IndexOf(Prefabs, key) < 0)
        {
            go = Child(parent, name, types.ToArray());
            if (Values.TryGetValue(key, out value)) Set(go, value.Split(' ')[0], value.Split(' ')[1]);
            if (Buttons.TryGetValue(key, out buttons))
                for (int i = 2; i < buttons.Length; i++)
                    Set(Child(go, (string)buttons[i], (Type)buttons[0]), ((Type)buttons[0]).Name + "." + buttons[1], (string)buttons[i]);
        }
        else
        {
            go = (GameObject)Resources.Load(key, typeof(GameObject));
            go.name = name;
            if (types.Count > 0 && go.GetComponent(types[0]) == null)
                foreach (Type t in types) Fill(go.AddComponent(t));
        }
        return type == typeof(GameObject) ? go : (object)go.GetComponent(type);
    }

    /// <summary>
    /// The object at a path from a root, such as "MessageBox/m_root/m_btnYes", shown or not; "name[n]"
    /// is the n-th child of that name, from 0, as the copies a grid makes share one name.
    /// </summary>
    public static GameObject Find(string path)
    {
        string[] parts = path.Split('/');
        GameObject root = GameObject.Find(parts[0]);
        Transform t = root == null ? null : root.transform;
        for (int i = 1; i < parts.Length && t != null; i++)
        {
            string name = parts[i];
            int nth = 0;
            if (name.EndsWith("]"))
            {
                nth = int.Parse(name.Substring(name.LastIndexOf('[') + 1).TrimEnd(']'));
                name = name.Substring(0, name.LastIndexOf('['));
            }
            Transform found = null;
            foreach (Transform child in t)
                if (child.name == name && nth-- == 0) { found = child; break; }
            t = found;
        }
        return t == null ? null : t.gameObject;
    }

    /// <summary>The inspector: sets a public field, "Component.field", to a value.</summary>
    public static void Set(GameObject go, string field, string value)
    {
        string[] parts = field.Split('.');
        Component c = null;
        foreach (Component each in go.GetComponents(typeof(Component))) if (each.GetType().Name == parts[0]) c = each;
        FieldInfo f = c.GetType().GetField(parts[1]);
        f.SetValue(c, f.FieldType.IsEnum ? Enum.Parse(f.FieldType, value) : Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
    }

}
