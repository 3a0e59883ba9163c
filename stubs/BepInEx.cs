// Stand-in for BepInEx: the plugin attribute, base class, config file and log.
using System;
using System.IO;
using BepInEx.Configuration;
using BepInEx.Logging;
using Microsoft.Extensions.Configuration;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { GUID = guid; Name = name; }
        public readonly string GUID, Name;
    }

    public abstract class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected BaseUnityPlugin()
        {
            BepInPlugin info = (BepInPlugin)Attribute.GetCustomAttribute(GetType(), typeof(BepInPlugin));
            Logger = new ManualLogSource(info.Name);
            Config = new ConfigFile(Path.Combine("BepInEx", "config", info.GUID + ".cfg"));
        }

        protected ManualLogSource Logger { get; }
        protected ConfigFile Config { get; }
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile(string path)
    {
        private readonly IConfiguration _file = new ConfigurationBuilder().AddIniFile(Path.GetFullPath(path), true).Build();

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            // Unlike BepInEx, Bind here ignores the description and never writes the file, so a
            // missing file or key just yields the default.
            return new ConfigEntry<T> { Value = _file.GetValue(section + ":" + key, defaultValue) };
        }
    }

    public class ConfigEntry<T> { public T Value { get; set; } }
}

namespace BepInEx.Logging
{
    public class ManualLogSource(string name)
    {
        public void LogInfo(object data) { Console.WriteLine("[Info   :" + name + "] " + data); }
    }
}
