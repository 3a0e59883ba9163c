// Stand-in for Unity's scene manager.
using System;

namespace UnityEngine.SceneManagement;

public class Scene { public string name { get; internal set; } }

public enum LoadSceneMode { Single, Additive }

public static class SceneManager
{
    public static event Action<Scene, LoadSceneMode> sceneLoaded;
    public static void MoveGameObjectToScene(GameObject go, Scene scene) { go.scene = scene; }

    /// <summary>
    /// Loading finishes at once here, and sceneLoaded fires inside this call; Unity completes
    /// LoadScene on the next frame.
    /// </summary>
    public static void LoadScene(string sceneName, LoadSceneMode mode)
    {
        if (mode == LoadSceneMode.Single)
        {
            GameObject.Live.FindAll(g => g.scene != null).ForEach(g => g.SendMessage("OnDestroy"));
            GameObject.Live.RemoveAll(g => g.scene != null);
        }
        sceneLoaded?.Invoke(new Scene { name = sceneName }, mode);
    }
}
