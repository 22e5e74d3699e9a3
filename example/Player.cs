// Does the engine's part for a person at a terminal: runs the scenes, shows the loaded one as
// text, with a number for each button, toggle and input field, and carries out typed commands.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    private static readonly List<Component> controls = new List<Component>();

    public static void Start(string firstScene)
    {
        Engine.Reset();
        Scenes.Register();
        SceneManager.LoadScene(firstScene);
        Engine.Settle();
    }

    // Runs frames while the scene has a behaviour to update; nextDelta gives each frame's seconds.
    public static void Run(Func<float> nextDelta)
    {
        while (Engine.hasUpdate && !Engine.quit)
        {
            Engine.Frame(nextDelta());
        }
    }

    public static string Show()
    {
        controls.Clear();
        List<string> lines = new List<string> { "== " + Engine.scene + " ==" };
        foreach (GameObject root in Engine.roots)
        {
            Render(root, lines);
        }
        return string.Join(Environment.NewLine, lines);
    }

    // "N" clicks button or toggle N; "N text" types the text into field N. False if it is neither.
    public static bool Command(string line)
    {
        string[] parts = line.Trim().Split(' ', 2);
        if (!int.TryParse(parts[0], out int n) || n < 1 || n > controls.Count)
        {
            return false;
        }
        switch (controls[n - 1])
        {
            case Button button:
                button.onClick.Invoke();
                break;
            case Toggle toggle:
                toggle.isOn = toggle.group != null || !toggle.isOn;
                break;
            case InputField field:
                field.text = parts.Length > 1 ? parts[1] : string.Empty;
                break;
        }
        Engine.Settle();
        return true;
    }

    // A control shows its labels on its own line; an object whose children are all single
    // items (a row) shows them on one line; hidden objects are not shown.
    private static void Render(GameObject obj, List<string> lines)
    {
        if (!obj.activeSelf)
        {
            return;
        }
        string own = Item(obj);
        if (!string.IsNullOrEmpty(own))
        {
            lines.Add(own);
        }
        if (IsControl(obj))
        {
            return;
        }
        List<GameObject> children = Enumerable.Range(0, obj.transform.childCount).Select(i => obj.transform.GetChild(i).gameObject).ToList();
        if (obj.transform.parent != null && children.Count > 0 && children.All(c => c.transform.childCount == 0 || IsControl(c)))
        {
            List<string> row = new List<string>();
            children.ForEach(c => Render(c, row));
            lines.Add(string.Join("  ", row));
            return;
        }
        children.ForEach(c => Render(c, lines));
    }

    private static bool IsControl(GameObject obj)
    {
        return obj.GetComponent<Button>() != null || obj.GetComponent<Toggle>() != null;
    }

    private static string Item(GameObject obj)
    {
        Toggle toggle = obj.GetComponent<Toggle>();
        InputField field = obj.GetComponent<InputField>();
        if (IsControl(obj))
        {
            controls.Add(toggle ?? (Component)obj.GetComponent<Button>());
            string label = string.Join(" ", obj.GetComponentsInChildren<Text>().Select(t => t.text));
            return "[" + controls.Count + "] " + (toggle == null ? string.Empty : toggle.isOn ? "(x) " : "( ) ") + label;
        }
        if (field != null && field.enabled)
        {
            controls.Add(field);
            return "[" + controls.Count + "] «" + field.text + "»";
        }
        return field != null ? field.text : obj.GetComponent<Text>()?.text;
    }
}
