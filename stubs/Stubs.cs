// Plain stand-ins for BepInEx, Unity and the game, which no registry serves: only what the plugin, example/ and tests/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace BepInEx
{
    public class BepInPlugin(string guid, string name, string version) : Attribute;
    public class BaseUnityPlugin : MonoBehaviour { protected Logging.ManualLogSource Logger = new(); }
}

namespace BepInEx.Logging
{
    public enum LogLevel { Error }
    public class ManualLogSource { public void Log(LogLevel level, object data) => Console.WriteLine($"{level}: {data}"); }
}

namespace UnityEngine
{
    public class MonoBehaviour { }
    public record struct Rect(float x, float y, float width, float height);
    public record struct Vector2(float x, float y);

    public class GameObject(object component)
    {
        public static Dictionary<string, GameObject> Scene = new();
        public static GameObject Find(string path) => Scene[path];
        public T GetComponent<T>() => (T)component;
    }

    public class Texture2D(int width, int height)
    {
        static readonly byte[] PngHeader = { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82 };
        public int width = width, height = height;

        // Reads the size from the PNG's IHDR chunk, which follows the signature.
        public bool LoadImage(byte[] data)
        {
            if (data.Length < 24 || !data.Take(16).SequenceEqual(PngHeader))
                return false;
            int At(int i) => data.Skip(i).Take(4).Aggregate(0, (n, b) => n << 8 | b);
            width = At(16);
            height = At(20);
            return true;
        }
    }

    public class Sprite
    {
        public Rect rect;
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) => new() { rect = rect };
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name);
    public static class SceneManager
    {
        public static Scene Active;
        public static Scene GetActiveScene() => Active;
    }
}

namespace UnityEngine.UI
{
    public class Image { public Sprite sprite; }
}

// The game's part: the scene with its LOGO Image, the plugin created as BepInEx does, Awake then Update called as Unity does.
public static class Game
{
    public static Image Run(string scene, bool menuShown = true)
    {
        SceneManager.Active = new(scene);
        var logo = new Image();
        GameObject.Scene["/GuiRoot/GUI/StartGui/Menu/LOGO"] = menuShown ? new(logo) : null;
        var plugin = new LogoChanger.Logo();
        foreach (var step in new[] { "Awake", "Update" })
            typeof(LogoChanger.Logo).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plugin, null);
        return logo;
    }
}
