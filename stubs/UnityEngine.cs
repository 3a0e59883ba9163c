// Stand-in for the Unity engine: objects, a 1920x1080 screen, and a GUI that prints what it draws.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class MonoBehaviour
{
    /// <summary>
    /// Destroy here only lowers the live texture count; Unity's Object.Destroy accepts any object
    /// and frees it after the current frame.
    /// </summary>
    protected static void Destroy(Texture2D texture) { Texture2D.Live--; }
}

public class GameObject
{
    internal static readonly List<GameObject> Live = new();
    private readonly List<MonoBehaviour> _components = new();
    public GameObject(string name) { this.name = name; Live.Add(this); }
    public string name { get; }
    public Scene scene { get; internal set; }
    public static GameObject Find(string name) { return Live.FindLast(g => g.name == name); }

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        T component = new T();
        _components.Add(component);
        Call(component, "Awake");
        return component;
    }

    public void SendMessage(string methodName) { _components.ForEach(c => Call(c, methodName)); }

    private static void Call(MonoBehaviour component, string methodName)
    {
        // Only non-public parameterless methods are found here; Unity's SendMessage also reaches
        // public ones.
        component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
    }
}

public static class Screen
{
    public static int width => 1920;
    public static int height => 1080;
}

public record struct Color(float r, float g, float b, float a = 1f)
{
    public static Color white => new Color(1f, 1f, 1f);

    public static Color Lerp(Color a, Color b, float t)
    {
        t = Mathf.Clamp01(t);
        return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
    }

    public override string ToString() { return FormattableString.Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})"); }
}

public static class Mathf
{
    public static float Clamp01(float value) { return value < 0f ? 0f : value > 1f ? 1f : value; }
    public static int RoundToInt(float f) { return (int)Math.Round(f); }
}

public record struct Rect(float x, float y, float width, float height)
{
    public override string ToString() { return FormattableString.Invariant($"({x:F2}, {y:F2}, {width:F2}, {height:F2})"); }
}

public enum FontStyle { Normal, Bold }

public enum TextAnchor { UpperLeft, UpperRight }

public class GUIStyleState { public Color textColor; }

public class GUIStyle
{
    public int fontSize;
    public FontStyle fontStyle;
    public TextAnchor alignment;
    public GUIStyleState normal = new();
}

public class Texture2D
{
    public static int Live;
    private Color _pixel;
    internal Color Applied;
    public Texture2D(int width, int height) { Live++; }
    /// <summary>
    /// Keeps only the last color and ignores the coordinates; Unity stores each pixel.
    /// </summary>
    public void SetPixel(int x, int y, Color color) { _pixel = color; }
    public void Apply() { Applied = _pixel; }
}

public static class GUI
{
    public static void DrawTexture(Rect position, Texture2D image) { Console.WriteLine("DrawTexture " + position + " " + image.Applied); }
    public static void Label(Rect position, string text, GUIStyle style) { Console.WriteLine("Label " + position + " \"" + text + "\" " + style.fontSize); }
}
