/*
 * Runs the health mod against the stub engine and checks the console text its logger and GUI
 * write. Each test adds the plugin to a new object and loads a scene. The constructor sends
 * Console output into _output, and Draw clears that buffer before a single OnGUI call, so each
 * result holds one frame only.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class HealthModTests
{
    private readonly StringWriter _output = new();

    public HealthModTests() { Console.SetOut(_output); }

    private static GameObject Start(string scene)
    {
        new GameObject("BepInEx").AddComponent<HealthModPlugin>();
        SceneManager.LoadScene(scene, LoadSceneMode.Single);
        return GameObject.Find("HealthModGUI");
    }

    private string Draw(GameObject panel, float? health)
    {
        ENT_Player.Spawned = health == null ? null : new ENT_Player { health = health.Value, maxHealth = 4f };
        _output.GetStringBuilder().Clear();
        panel.SendMessage("OnGUI");
        return _output.ToString();
    }

    [Fact]
    public void AwakeLogs()
    {
        Start("Menu");
        Assert.Equal("[Info   :Health Display Mod] HealthMod: Awake called!\n", _output.ToString());
    }

    [Fact]
    public void OnePanelPerScene()
    {
        GameObject panel = Start("Level1");
        SceneManager.LoadScene("Overlay", LoadSceneMode.Additive);
        // An additive load keeps the same panel, while the following Single load recreates it in
        // the new scene.
        Assert.Same(panel, GameObject.Find("HealthModGUI"));
        SceneManager.LoadScene("Level2", LoadSceneMode.Single);
        Assert.Equal("Level2", GameObject.Find("HealthModGUI").scene.name);
        Assert.Equal(3, Texture2D.Live);
    }

    [Fact]
    public void HudDrawsSettingsHealthAndFill()
    {
        Directory.CreateDirectory("BepInEx/config");
        // The file name has to match the plugin GUID, because the stub ConfigFile reads
        // BepInEx/config/GUID.cfg relative to the working directory.
        File.WriteAllText("BepInEx/config/healthmod.cfg", "[HUD]\nPanelScale = 2\n");
        GameObject panel = Start("Level");
        string hud = Draw(panel, 3f);
        Assert.Contains("DrawTexture (23.04, 896.40, 768.00, 162.00)", hud);
        Assert.Contains("\"60 / 80\" 41", hud);
        Assert.EndsWith("549.50, 42.12) RGBA(0.600, 0.850, 0.100, 1.000)\n", hud);
        Assert.EndsWith("RGBA(1.000, 0.800, 0.000, 1.000)\n", Draw(panel, 2f));
        Assert.EndsWith("RGBA(0.150, 0.150, 0.150, 0.900)\n", Draw(panel, 0f));
        Assert.Equal("", Draw(panel, null));
    }
}
