/*
 * Binds four HUD config entries with defaults. On each scene load, it adds a GameObject carrying
 * HealthModGUI unless one named "HealthModGUI" is already found. The GUI reads the static entries
 * directly, so Awake must bind them before any loaded scene creates a panel.
 */
using BepInEx;
using BepInEx.Configuration;
using UnityEngine;
using UnityEngine.SceneManagement;

[BepInPlugin("healthmod", "Health Display Mod", "1.0.0")]
public class HealthModPlugin : BaseUnityPlugin
{
    public static ConfigEntry<float> PanelScale;
    public static ConfigEntry<float> PanelX;
    public static ConfigEntry<float> PanelY;
    public static ConfigEntry<float> HealthMultiplier;

    private void Awake()
    {
        PanelScale = Config.Bind("HUD", "PanelScale", 1f, "Hud scaling (panel scaling) " );
        PanelX = Config.Bind("HUD", "PanelX", 0.012f, "pos horizontal");
        PanelY = Config.Bind("HUD", "PanelY", 0.020f, "pos vertical");
        HealthMultiplier = Config.Bind("HUD", "HealthMultiplier", 20f, "HP Display Multiplier");

        Logger.LogInfo("HealthMod: Awake called!");
        SceneManager.sceneLoaded += OnSceneLoaded;
    }

    private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        if (GameObject.Find("HealthModGUI") != null) return;

        GameObject go = new GameObject("HealthModGUI");
        // Tying the object to the loaded scene means it goes away when that scene unloads, so a
        // later load can create a new one.
        SceneManager.MoveGameObjectToScene(go, scene);
        HealthModGUI gui = go.AddComponent<HealthModGUI>();
        gui.logger = Logger;
    }
}
