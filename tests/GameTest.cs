using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty engine and the scripts' statics as a fresh game has them, and
/// builds what a scene would hold.
/// </summary>
public abstract class GameTest
{
    protected const float Step = 1f / 60;
    protected GameObject head, body;

    protected GameTest()
    {
        Engine.Clear();
        Food.Score = Grass.Score = BoxColor.Score = 0;
        Grass.CutCount = 2;
        HeadMove.FollowSpeed = WhiteSnake.FollowSpeed = 10;
        HeadMove.Die = WhiteSnake.Die = NbSave.isHave = false;
        BoxColor.Rspeed = 3;
        Input.mousePosition = default;
    }

    protected static GameObject Make(string name, float x = 0, float y = 0, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, 0);
        return o;
    }

    protected static Component Add(GameObject o, System.Type script) =>
        (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(o, null);

    protected static T Button<T>(string name) where T : MonoBehaviour, new()
    {
        var o = Make(name);
        o.AddComponent<Button>();
        return o.AddComponent<T>();
    }

    protected static void Camera(float x, float y) =>
        Make("Main Camera", tag: "MainCamera").AddComponent<Camera>().transform.position = new Vector3(x, y, -10);

    /// <summary>Puts the cursor on a world point, through the camera's screen mapping.</summary>
    protected static void PointAt(float x, float y)
    {
        var cam = UnityEngine.Camera.main;
        float k = 2 * cam.orthographicSize / Screen.height;
        Input.mousePosition = new Vector3(Screen.width / 2f + (x - cam.transform.position.x) / k,
            Screen.height / 2f + (y - cam.transform.position.y) / k, 0);
    }

    protected static void Run(float seconds)
    {
        for (float t = 0; t < seconds; t += Step) Engine.Frame(Step);
    }

    protected static void RunUntil(System.Func<bool> done)
    {
        for (int i = 0; i < 1200 && !done(); i++) Engine.Frame(Step);
        Assert.True(done());
    }

    /// <summary>A classic level's camera, head and first segment 蛇身, with more segments made by OnAdd.</summary>
    protected BodyMove Snake(float x, float y, int segments = 1)
    {
        Camera(x, y);
        head = Make("头", x, y, "Head");
        head.AddComponent<HeadMove>();
        head.AddComponent<Rigidbody2D>();
        head.AddComponent<Collider2D>();
        head.AddComponent<SpriteRenderer>();
        body = Make("蛇身", x - 1.2f, y, "Body");
        var first = body.AddComponent<BodyMove>();
        first.preTransform = head.transform;
        body.AddComponent<Collider2D>();
        for (int i = 1; i < segments; i++) first.OnAdd();
        return first;
    }

    protected static int Length(BodyMove first)
    {
        int n = 0;
        for (var s = first; s != null; s = s.nextTransform == null ? null : s.nextTransform.GetComponent<BodyMove>()) n++;
        return n;
    }
}
