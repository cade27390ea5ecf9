// NGUI replacement: the widgets and helpers the game calls, doing their work without drawing.
// Written from the game's calls; not NGUI's code.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    [SerializeField] private Color mColor = Color.white;

    public Color color { get { return mColor; } set { mColor = value; } }

    public float alpha { get { return mColor.a; } set { mColor.a = value; } }

    /// <summary>Nothing is drawn here, so there is no geometry to rebuild.</summary>
    public void MarkAsChanged() { }
}

public class UILabel : UIWidget
{
    [SerializeField] private string mText = "";

    public string text { get { return mText; } set { mText = value ?? ""; } }
}

public class UISprite : UIWidget
{
    public UIAtlas atlas;
    public string spriteName;

    /// <summary>Sizes the sprite to its art; with no art here the size stays.</summary>
    public void MakePixelPerfect() { }
}

/// <summary>Lays its shown children out in one column, a cell apart, on the update after repositionNow is set.</summary>
public class UIGrid : MonoBehaviour
{
    public float cellHeight = 50f;
    public bool repositionNow;

    void Update()
    {
        if (!repositionNow) return;
        repositionNow = false;
        int row = 0;
        foreach (Transform child in transform)
            if (child.gameObject.activeSelf) child.localPosition = new Vector3(0f, -cellHeight * row++, 0f);
    }
}

/// <summary>A table of rows: without drawing there are no sizes to measure, so its rows lie like a grid's.</summary>
public class UITable : UIGrid { }

public class UIPanel : MonoBehaviour
{
    public Vector4 clipRange;
}

/// <summary>The camera NGUI sees the widgets through; mainCamera is the first one's.</summary>
public class UICamera : MonoBehaviour
{
    public static Camera mainCamera
    {
        get
        {
            foreach (UICamera each in Object.FindObjectsOfTypeIncludingAssets(typeof(UICamera)))
                if (each.gameObject.activeInHierarchy) return each.GetComponent<Camera>();
            return null;
        }
    }
}

/// <summary>Fits a camera's rect between two anchors, which here stand in screen pixels.</summary>
public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera;
    public Transform topLeft;
    public Transform bottomRight;
    public Camera mCam;

    void LateUpdate() { LateUpdateEX(); }

    public void LateUpdateEX()
    {
        if (mCam == null) mCam = GetComponent<Camera>();
        if (sourceCamera == null || topLeft == null || bottomRight == null) return;
        Vector3 tl = topLeft.localPosition;
        Vector3 br = bottomRight.localPosition;
        mCam.rect = new Rect(tl.x, br.y, br.x - tl.x, tl.y - br.y);
    }
}

/// <summary>A check box: a click flips it, and a change is sent to the receiver's function.</summary>
public class UICheckbox : MonoBehaviour
{
    public GameObject eventReceiver;
    public string functionName = "OnActivate";
    /// <summary>The radio group: checking a box unchecks the others under this root, and a checked one stays checked.</summary>
    public Transform radioButtonRoot;
    private bool mChecked;

    public bool isChecked
    {
        get { return mChecked; }
        set { if (radioButtonRoot == null || value) Set(value); }
    }

    void Set(bool state)
    {
        if (mChecked == state) return;
        if (radioButtonRoot != null && state)
            foreach (UICheckbox other in radioButtonRoot.GetComponentsInChildren<UICheckbox>())
                if (other != this && other.radioButtonRoot == radioButtonRoot) other.Set(false);
        mChecked = state;
        if (eventReceiver != null && !string.IsNullOrEmpty(functionName)) eventReceiver.SendMessage(functionName, state);
    }

    void OnClick() { isChecked = !isChecked; }
}

/// <summary>The base of the tweens; switched off, a tween stays where it is.</summary>
public class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseOut }

    public Method method;
}

/// <summary>Tweens the colour of the widget on its object to another over a duration, then switches itself off.</summary>
public class TweenColor : UITweener
{
    public Color from;
    public Color to;
    public float duration = 1f;
    private float mFactor;

    public static TweenColor Begin(GameObject go, float duration, Color color)
    {
        TweenColor tween = go.GetComponent<TweenColor>() ?? (TweenColor)go.AddComponent(typeof(TweenColor));
        UIWidget widget = go.GetComponent<UIWidget>();
        tween.from = widget != null ? widget.color : color;
        tween.to = color;
        tween.duration = duration;
        tween.mFactor = 0f;
        tween.enabled = true;
        return tween;
    }

    void Update()
    {
        mFactor = duration > 0f ? System.Math.Min(1f, mFactor + Time.deltaTime / duration) : 1f;
        float f = method == Method.EaseOut ? (float)System.Math.Sin(mFactor * System.Math.PI / 2) : mFactor;
        UIWidget widget = GetComponent<UIWidget>();
        if (widget != null) widget.color = Color.Lerp(from, to, f);
        if (mFactor >= 1f) enabled = false;
    }
}

/// <summary>Springs its object's local position to the target, then switches itself off.</summary>
public class SpringPosition : MonoBehaviour
{
    public Vector3 target;
    public float strength = 10f;

    void Update()
    {
        float f = 1f - (float)System.Math.Exp(-strength * Time.deltaTime);
        Vector3 p = transform.localPosition;
        p = new Vector3(p.x + (target.x - p.x) * f, p.y + (target.y - p.y) * f, p.z + (target.z - p.z) * f);
        if (System.Math.Abs(target.x - p.x) + System.Math.Abs(target.y - p.y) + System.Math.Abs(target.z - p.z) < 0.01f)
        {
            p = target;
            enabled = false;
        }
        transform.localPosition = p;
    }
}

public static class NGUITools
{
    /// <summary>A copy of the prefab, made a child of the parent.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = (GameObject)Object.Instantiate(prefab);
        go.transform.parent = parent.transform;
        return go;
    }
}

/// <summary>A texture cut into named sprites.</summary>
public class UIAtlas : MonoBehaviour
{
    public enum Coordinates { Pixels, TexCoords }

    public class Sprite
    {
        public string name;
        public Rect outer;
        public Rect inner;
    }

    public Material spriteMaterial;
    public Coordinates coordinates;
    public List<Sprite> spriteList = new List<Sprite>();
}

public class UIFont : MonoBehaviour
{
    public string spriteName;
    public UIFont replacement;
    public UIAtlas atlas;
}

/// <summary>Text entry: NGUI hands it typed text through the OnInput message.</summary>
public class UIInput : MonoBehaviour
{
    public delegate char Validator(string currentText, char nextChar);

    public UILabel label;
    public int maxChars;
    public Validator validator;

    public string text
    {
        get { return label.text; }
        set { label.text = value; }
    }

    void OnInput(string input)
    {
        string s = text;
        foreach (char c in input)
        {
            if (c == '\b') { if (s.Length > 0) s = s.Substring(0, s.Length - 1); continue; }
            char ch = validator != null ? validator(s, c) : c;
            if (ch != 0 && (maxChars <= 0 || s.Length < maxChars)) s += ch;
        }
        text = s;
    }
}

public static class NGUIMath
{
    /// <summary>0xRRGGBBAA to a colour.</summary>
    public static Color HexToColor(uint val)
    {
        return new Color(((val >> 24) & 0xff) / 255f, ((val >> 16) & 0xff) / 255f, ((val >> 8) & 0xff) / 255f, (val & 0xff) / 255f);
    }
}
