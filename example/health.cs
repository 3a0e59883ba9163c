// Plays the host: loads the plugin, a scene with no player, then a level with one.
#:project ../src/HealthMod.csproj
using UnityEngine;
using UnityEngine.SceneManagement;

new GameObject("BepInEx").AddComponent<HealthModPlugin>();
SceneManager.LoadScene("Menu", LoadSceneMode.Single);
GameObject.Find("HealthModGUI").SendMessage("OnGUI");
ENT_Player.Spawned = new ENT_Player { health = float.Parse(args[0]), maxHealth = float.Parse(args[1]) };
SceneManager.LoadScene("Level", LoadSceneMode.Single);
GameObject.Find("HealthModGUI").SendMessage("OnGUI");
