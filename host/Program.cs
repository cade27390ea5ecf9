// The start: builds the scene and runs it with typed commands, one a line, doing the engine's
// part (frames, clicks, messages, the inspector) and the game server's (queued replies and events).
// After each command it prints every request the game sent to the server.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using ExitGames.Client.Photon;
using UnityEngine;

/// <summary>
/// Holds the state shared by one run of the host: the peer whose sent requests are being printed,
/// how many of them are already out, the buffered output of the current command, and the flag that
/// ends the input loop.
/// </summary>
public static class Program
{
    static PhotonPeer s_Peer;
    static int s_Printed;
    static StringBuilder s_Out = new StringBuilder();
    public static bool Quit;

    static Program()
    {
        // A static constructor runs once per process, so the quitting handler is attached a single
        // time even when Start reloads the scene; the flag it sets stops Main's loop before the
        // next line is read.
        Application.quitting += () => { Quit = true; s_Out.AppendLine("application quit"); };
    }

    public static void Main()
    {
        Console.Write(Start());
        string line;
        // Reads until the input ends or a command makes the application quit; each command's
        // output is written before the next line is read.
        while (!Quit && (line = Console.ReadLine()) != null)
            Console.Write(Run(line));
    }

    /// <summary>Loads the scene afresh; returns what the start printed.</summary>
    public static string Start()
    {
        // Quit and the buffer are cleared so that a reload starts a clean session, even after an
        // earlier quit.
        Quit = false;
        s_Out.Clear();
        Scene.Load();
        // One engine step after loading means the first frame has run before the hero and the peer
        // are read below.
        EngineLoop.Step();
        // Load makes a new Hero each time, so the handler is attached to the fresh one here, and
        // changes made during Load itself are not printed through it. A GOLD change prints Gold;
        // any other type prints VipGold.
        Hero.MyHero.onAttrDataChanged += type => s_Out.AppendLine("hero " + type + " " + (type == Hero.E_ATTR_DATA.GOLD ? Hero.MyHero.Gold : Hero.MyHero.VipGold));
        s_Out.AppendLine("server " + Game.Instance.Peer.ServerAddress + (Game.Instance.useTcp ? " tcp" : " udp"));
        s_Out.AppendLine("hero Gold " + Hero.MyHero.Gold + ", bag:" + Bag());
        return Flush();
    }

    /// <summary>Runs one typed command; returns what it printed.</summary>
    public static string Run(string line)
    {
        // Splits on single spaces and drops empty words, so "click  a" and "click a" are the same
        // command, and a line of only spaces prints nothing.
        string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        try
        {
            switch (words[0])
            {
                case "click":
                    EngineLoop.Step();
                    GameObject clicked = Object(words[1]);
                    // A hidden object, or one whose collider is disabled, gets no click and the
                    // command reports an error instead. An object with no collider at all is still
                    // clicked.
                    if (!clicked.activeInHierarchy) throw new ArgumentException(words[1] + " is not shown");
                    Collider collider = clicked.GetComponent<Collider>();
                    if (collider != null && !collider.enabled) throw new ArgumentException(words[1] + " takes no clicks: its collider is off");
                    clicked.SendMessage("OnClick");
                    break;
                // The words after the method name are joined back with single spaces and passed to
                // Value, so "send x SetText 5" sends the int 5; with no argument the message is
                // sent with null.
                case "send": EngineLoop.Step(); Object(words[1]).SendMessage(words[2], words.Length > 3 ? Value(string.Join(" ", words, 3, words.Length - 3)) : null); break;
                case "set": Scene.Set(Object(words[1]), words[2], words[3]); break;
                case "status":
                    EngineLoop.Step();
                    // The status is parsed by its enum name, case-sensitive, so an unknown name
                    // ends in the error line.
                    GameUIMainMenu.Instance.SetCurStatue((GameUIMainMenu.E_UISTATUS)Enum.Parse(typeof(GameUIMainMenu.E_UISTATUS), words[1]));
                    break;
                case "drag":
                    EngineLoop.Step();
                    GameObject from = Object(words[1]);
                    // Sends the messages in the order a real drag produces them: press, a drag
                    // with a zero delta, a drop on the target with the dragged object as its
                    // argument, then release.
                    from.SendMessage("OnPress", true);
                    from.SendMessage("OnDrag", new Vector2(0f, 0f));
                    Object(words[2]).SendMessage("OnDrop", from);
                    from.SendMessage("OnPress", false);
                    break;
                // A count of zero or below runs no frames.
                case "frames": for (int i = int.Parse(words[1]); i > 0; i--) EngineLoop.Step(); break;
                case "reply":
                case "event":
                    Dictionary<byte, object> parameters = new Dictionary<byte, object>();
                    // Scans the whole line for key=value pairs, so the code word itself is never
                    // taken as a parameter. A value in double quotes can hold spaces: reply 5 1=3
                    // 2="a b" gives {1: 3, 2: "a b"}. A key above 255 fails byte.Parse and prints
                    // an error; a repeated key keeps its last value.
                    foreach (System.Text.RegularExpressions.Match kv in System.Text.RegularExpressions.Regex.Matches(line, "(\\d+)=(\"[^\"]*\"|\\S+)"))
                        parameters[byte.Parse(kv.Groups[1].Value)] = Value(kv.Groups[2].Value);
                    if (words[0] == "reply") Game.Instance.Peer.QueueIncoming(new OperationResponse { OperationCode = byte.Parse(words[1]), Parameters = parameters });
                    else Game.Instance.Peer.QueueIncoming(new EventData { Code = byte.Parse(words[1]), Parameters = parameters });
                    // Steps once after queuing, so whatever a frame does with the incoming message
                    // shows in this command's output.
                    EngineLoop.Step();
                    break;
                case "show": Show(words.Length > 1 ? Object(words[1]) : null); break;
                default: s_Out.AppendLine("commands: click send drag set status frames reply event show"); break;
            }
        }
        catch (Exception e)
        {
            // An exception raised in a method called through reflection arrives wrapped in
            // TargetInvocationException, so the inner one's message is printed.
            s_Out.AppendLine("error: " + (e is TargetInvocationException ? e.InnerException : e).Message);
        }
        return Flush();
    }

    static string Flush()
    {
        // Start builds a new scene, and the game may then hold a new peer; the count restarts so
        // that every request of the new peer is printed from its first one.
        if (s_Peer != Game.Instance.Peer) { s_Peer = Game.Instance.Peer; s_Printed = 0; }
        // s_Printed is the index of the first request not yet printed, so each request is printed
        // once, in the order it was sent.
        for (; s_Printed < s_Peer.SentRequests.Count; s_Printed++)
        {
            OperationRequest r = s_Peer.SentRequests[s_Printed];
            s_Out.AppendLine("request " + r.OperationCode + (r.SendReliable ? " reliable" : "") + " " + Format(r.Parameters));
        }
        string text = s_Out.ToString();
        s_Out.Clear();
        return text;
    }

    /// <summary>A value as text; a table as {key=value, ...}.</summary>
    static string Format(object value)
    {
        System.Collections.IDictionary table = value as System.Collections.IDictionary;
        // Anything that is not a dictionary goes through Convert.ToString, so an int[] prints as
        // its type name, System.Int32[], and not as its elements.
        if (table == null) return Convert.ToString(value, CultureInfo.InvariantCulture);
        List<string> ps = new List<string>();
        // Nested tables are formatted recursively; for example, a table holding 1 → 5 and 2 → a
        // table {3 → x} prints as {1=5, 2={3=x}}.
        foreach (System.Collections.DictionaryEntry p in table) ps.Add(p.Key + "=" + Format(p.Value));
        return "{" + string.Join(", ", ps) + "}";
    }

    static GameObject Object(string path)
    {
        GameObject go = Scene.Find(path);
        if (go == null) throw new ArgumentException("no object " + path);
        return go;
    }

    /// <summary>A whole number, a byte (a number ending in b), a true/false, whole numbers split by commas
    /// or one ending in a comma (an int array), else the text itself, where \b stands for a backspace; text in double quotes is
    /// taken as it is.</summary>
    static object Value(string text)
    {
        // The escape is replaced before the quote test, so quoted text gets backspaces too.
        text = text.Replace("\\b", "\b");
        // Quoted text is returned first, so "5" in quotes stays the string 5 rather than becoming
        // an int.
        if (text.Length > 1 && text.StartsWith("\"") && text.EndsWith("\"")) return text.Substring(1, text.Length - 2);
        int n;
        bool b;
        string[] parts = text.TrimEnd(',').Split(',');
        // A trailing comma is dropped before splitting, so "7," gives int[] {7} and "1,2" gives
        // {1, 2}. Any part that is not an int, as in "1,,2", keeps the whole text from becoming an
        // array.
        if (text.Contains(",") && Array.TrueForAll(parts, p => int.TryParse(p, out n))) return Array.ConvertAll(parts, int.Parse);
        if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out n)) return n;
        byte bt;
        // Only reached when the text is not an int, so "12b" becomes byte 12, while "300b" fails
        // byte parsing and stays text.
        if (text.EndsWith("b") && byte.TryParse(text.Substring(0, text.Length - 1), out bt)) return bt;
        if (bool.TryParse(text, out b)) return b;
        return text;
    }

    /// <summary>The bag's items, then the worn ones, each with its id.</summary>
    static string Bag()
    {
        StringBuilder sb = new StringBuilder();
        // Walks every slot up to the bag's maximum and skips empty ones, so items print in slot
        // order.
        for (int i = 0; i < Hero.MyHero.HeroBackpack.MaxCountOfBackpack; i++)
        {
            InvGameItem item = Hero.MyHero.HeroBackpack.GetItemByIndex(i);
            if (item != null) sb.Append(" " + item.baseItem.name + " x" + item.CountOfStack + " #" + item.ItemUID);
        }
        sb.Append("; worn:");
        foreach (InvGameItem item in Hero.MyHero.myRoleData.Equipments)
            if (item != null) sb.Append(" " + item.baseItem.name + " #" + item.ItemUID);
        return sb.ToString();
    }

    /// <summary>The shown objects under the path (all roots when none), with their labels' text, sprites' names, a player's place and meshes.</summary>
    static void Show(GameObject go)
    {
        if (go != null) { Show(go.transform, 0); return; }
        foreach (GameObject root in Scene.Roots) Show(root.transform, 0);
    }

    static void Show(Transform t, int depth)
    {
        // Returning here also skips the whole subtree, since the children of an inactive object
        // are inactive in the hierarchy.
        if (!t.gameObject.activeInHierarchy) return;
        StringBuilder sb = new StringBuilder(new string(' ', depth * 2) + t.name);
        // Each component is tested against every case, so one component can add several parts. A
        // UILabel, being a widget, can print its text, hidden and alpha.
        foreach (Component c in t.gameObject.GetComponents(typeof(Component)))
        {
            UIWidget w = c as UIWidget;
            if (c is UILabel) sb.Append(" \"" + ((UILabel)c).text + "\"");
            if (c is UISprite) sb.Append(" sprite=" + ((UISprite)c).spriteName);
            if (w != null && !w.enabled) sb.Append(" hidden");
            // Alpha prints with two decimals, for example 0.5 as alpha=0.50; full opacity prints
            // nothing.
            if (w != null && w.alpha < 1f) sb.Append(" alpha=" + w.alpha.ToString("0.00", CultureInfo.InvariantCulture));
            if (c is PlayerController) sb.Append(string.Format(CultureInfo.InvariantCulture, " at {0:0.#},{1:0.#},{2:0.#}", t.localPosition.x, t.localPosition.y, t.localPosition.z) + (((PlayerController)c).m_bVictory ? " victory" : ""));
            // Triangles are counted as the index count over three. A model of two quads has 8
            // points and 12 indices, so it prints mesh=8 points 4 triangles.
            if (c is MeshFilter) sb.Append(" mesh=" + ((MeshFilter)c).sharedMesh.vertices.Length + " points " + ((MeshFilter)c).sharedMesh.triangles.Length / 3 + " triangles");
            if (c is Renderer) sb.Append(" material=" + string.Join(",", Array.ConvertAll(((Renderer)c).sharedMaterials, m => m.name)) + (((Renderer)c).enabled ? "" : " hidden"));
            if (c is UIFont) sb.Append(" atlas=" + ((UIFont)c).atlas + " replacement=" + ((UIFont)c).replacement);
        }
        s_Out.AppendLine(sb.ToString());
        for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i), depth + 1);
    }
}
