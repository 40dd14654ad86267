using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scene and the engine's clock are shared, so the tests play one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    public static T Get<T>(string name) => Scene.Find(name).GetComponent<T>();
    public static bool Shown(string name) => Scene.Find(name) != null && Scene.Find(name).activeSelf;
    public static Vector3 Pos(string name) => Scene.Find(name).transform.position;
    public static float Yaw(string name) => Scene.Find(name).transform.rotation.eulerAngles.y;
    public static bool Anim(string flag) => Get<Animator>("player").GetBool(flag);
    public static GameManager gm => Get<GameManager>("gamemanager");
    public static string Said => Shown("dialogue") ? Get<Text>("dialogue").text : null;
}
