// The client's start outside Unity: does Unity's part for one screen. Usage:
//   dotnet run --project examples/UnityHost -- <ControllerName>
// then commands on standard input: click <path>, type <path> <text>, frames <n>, show.
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using GameServerStub;
using Quaterex.ProjectM.Core;
using UnityEngine;
using Object = UnityEngine.Object;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: UnityHost <ControllerName>");
            return 2;
        }
        // Assembly.GetType needs the namespace-qualified name and gives null for an unknown one;
        // the type must come from the assembly that holds UIControllerBase.
        var type = typeof(UIControllerBase).Assembly.GetType(args[0]);
        if (type == null || !typeof(MonoBehaviour).IsAssignableFrom(type))
        {
            Console.Error.WriteLine("no controller " + args[0]);
            return 2;
        }

        // The client's start, before the screen: GameClient on its own object, connected to the game server.
        new GameObject("GameClient").AddComponent<GameClient>().Connect(new GameServer(3, 1));

        var screen = Open(type);
        // Handlers go on before the first frame, so events raised by Start or the first Update are
        // printed.
        PrintEvents(screen);
        // Awake already ran during Instantiate; this frame runs Start, Update and coroutine steps
        // before the first printout.
        Engine.RunFrame();
        Show(screen.gameObject);

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Splitting into at most three parts keeps spaces in typed text: "type Name/Input
            // hello world" gives type, Name/Input and "hello world".
            var parts = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) continue;
            switch (parts[0])
            {
                case "click" when parts.Length >= 2:
                    // Click paths may contain spaces, so the rest is joined back: "click Ok
                    // Button" looks for "Ok Button".
                    var button = Find(screen.gameObject, string.Join(" ", parts.Skip(1)));
                    if (button == null) break;
                    // An object hidden by itself or by an ancestor is reported, not clicked, and
                    // no frame runs.
                    if (!button.activeInHierarchy) { Console.WriteLine("not active: " + button.name); break; }
                    button.SendMessage("OnClick");
                    Engine.RunFrame();
                    break;
                case "type" when parts.Length >= 2:
                    var field = Find(screen.gameObject, parts[1]);
                    var input = field?.GetComponents<UIInput>().FirstOrDefault();
                    // Find already reports a missing object, so only an object lacking a UIInput
                    // is reported here.
                    if (field != null && input == null) Console.WriteLine("no input at " + parts[1]);
                    if (input == null) break;
                    input.value = parts.Length > 2 ? parts[2] : "";
                    Engine.RunFrame();
                    break;
                // A non-number goes to the default case; a count of 0 or less runs no frame.
                case "frames" when parts.Length == 2 && int.TryParse(parts[1], out var n):
                    Engine.RunFrames(n);
                    break;
                case "show":
                    break;
                default:
                    Console.WriteLine("commands: click <path>, type <path> <text>, frames <n>, show");
                    // Unknown words and click or type without a path come here; continue skips the
                    // printout that follows every handled command.
                    continue;
            }
            Show(screen.gameObject);
        }
        return 0;
    }

    /// <summary>Loads the screen's prefab (a placeholder: the art is not here), instantiates it and gets the
    /// controller on it, which wakes with its prefab references.</summary>
    internal static Component Open(Type controller)
    {
        // LoginController gives Login and a path ending UI/LoginPrefab.prefab; a type name without
        // the Controller suffix is used whole.
        var name = controller.Name.EndsWith("Controller") ? controller.Name[..^"Controller".Length] : controller.Name;
        var prefab = (GameObject)Resources.Load("Assets/ArtistAssets/Prefabs/UI/" + name + "Prefab.prefab");
        var go = (GameObject)Object.Instantiate(prefab);
        return go.GetComponent(controller);
    }

    /// <summary>The object at a path of names below the screen; the first name may be any descendant's, and
    /// name[i] picks the i-th (from 0) of same-named objects.</summary>
    static GameObject Find(GameObject root, string path)
    {
        Transform t = null;
        foreach (var part in path.Split('/'))
        {
            string name = part;
            int index = 0;
            int open = part.LastIndexOf('[');
            // "Item[2]" gives Item and 2; if '[' is first or the brackets hold no int, the whole
            // part is the name and index is 0.
            if (open > 0 && part.EndsWith("]") && int.TryParse(part[(open + 1)..^1], out index)) name = part[..open];
            // Descendants come breadth first, so an index counts shallower same-named objects
            // before deeper ones.
            var matches = t == null ? Descendants(root.transform).Where(d => d.name == name)
                                    : Children(t).Where(d => d.name == name);
            t = matches.Skip(index).FirstOrDefault();
            if (t == null)
            {
                Console.WriteLine("no object " + path);
                return null;
            }
        }
        return t.gameObject;
    }

    static System.Collections.Generic.IEnumerable<Transform> Children(Transform t)
    {
        for (int i = 0; i < t.childCount; i++) yield return t.GetChild(i);
    }

    static System.Collections.Generic.IEnumerable<Transform> Descendants(Transform t)
    {
        // Yields all children, then all grandchildren, and so on: a root with A (which holds C)
        // and B gives A, B, C.
        var level = Children(t).ToList();
        while (level.Count > 0)
        {
            foreach (var d in level) yield return d;
            level = level.SelectMany(Children).ToList();
        }
    }

    /// <summary>Prints the active objects, indented, with what their widgets show.</summary>
    internal static void Show(GameObject go, int depth = 0)
    {
        // An inactive object hides its whole subtree; the recursion below only reaches children of
        // printed objects.
        if (!go.activeSelf) return;
        var text = new string(' ', depth * 2) + go.name;
        foreach (var label in go.GetComponents<UILabel>()) text += "  label \"" + label.text + "\"";
        foreach (var input in go.GetComponents<UIInput>()) text += "  input \"" + input.value + "\"";
        foreach (var sprite in go.GetComponents<UISprite>()) if (sprite.spriteName != null) text += "  sprite " + sprite.spriteName;
        foreach (var toggle in go.GetComponents<UIToggle>()) text += "  toggle " + (toggle.value ? "on" : "off");
        foreach (var bar in go.GetComponents<UIProgressBar>()) text += "  bar " + bar.value.ToString("0.00");
        Console.WriteLine(text);
        foreach (var child in Children(go.transform)) Show(child.gameObject, depth + 1);
    }

    /// <summary>No owner screen task is here: the events of the screen's controllers are printed when raised.</summary>
    static void PrintEvents(Component screen)
    {
        var log = typeof(Program).GetMethod(nameof(LogEvent), BindingFlags.Static | BindingFlags.NonPublic);
        // Inactive children are included; the screen's own controller gets no prefix, any other
        // its object's name and a dot, so an event reads as Panel.Closed.
        foreach (var controller in screen.GetComponentsInChildren<MonoBehaviour>(true))
        {
            var prefix = controller == screen ? "" : controller.name + ".";
            foreach (var e in controller.GetType().GetEvents(BindingFlags.Instance | BindingFlags.Public))
            {
                // One lambda parameter per parameter of the delegate's Invoke, each boxed into the
                // object array that LogEvent receives.
                var ps = e.EventHandlerType.GetMethod("Invoke").GetParameters()
                    .Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
                var call = Expression.Call(log, Expression.Constant(prefix + e.Name),
                    Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object)))));
                e.AddEventHandler(controller, Expression.Lambda(e.EventHandlerType, call, ps).Compile());
            }
        }
    }

    /// <summary>
    /// string.Join shows null arguments as empty text: Closed(5, null) prints as event Closed(5, ).
    /// </summary>
    static void LogEvent(string name, object[] args)
    {
        Console.WriteLine("event " + name + "(" + string.Join(", ", args) + ")");
    }
}
