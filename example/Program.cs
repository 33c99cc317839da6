// Does Unity's part for one classic level: builds what the level's scene holds, then steers the
// head with the mouse to two foods and into a wall, frame by frame on the stand-in engine.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

GameObject Make(string name, float x, float y, string tag = "Untagged")
{
    var o = new GameObject(name) { tag = tag };
    o.transform.position = new Vector3(x, y, 0);
    return o;
}

var cam = Make("Main Camera", 0, 20, "MainCamera");
// The camera is moved back to z -10 after Make has set z to 0. PointAt and ScreenToWorldPoint use
// only its x and y, so this does not change the cursor mapping.
cam.transform.position = new Vector3(0, 20, -10);
cam.AddComponent<Camera>();
var head = Make("头", 0, 20, "Head");
head.AddComponent<HeadMove>();
head.AddComponent<Rigidbody2D>();
head.AddComponent<Collider2D>();
head.AddComponent<SpriteRenderer>();
var body = Make("蛇身", -1.2f, 20, "Body");
var first = body.AddComponent<BodyMove>();
// The chain of segments starts at the head. Segments walks nextTransform onward from this body to
// count them.
first.preTransform = head.transform;
body.AddComponent<Collider2D>();
// A single AudioSource is shared by both foods and the wall.
var sound = Make("Sound", 0, 0).AddComponent<AudioSource>();
var foods = new[] { Make("Food", 5, 20), Make("Food", 5, 24) };
foreach (var food in foods)
{
    var eat = food.AddComponent<Food>();
    eat.play = sound;
    eat.Body = body;
    food.AddComponent<Collider2D>();
}
var wall = Make("Wall", -5, 22);
wall.AddComponent<Wall>().play = sound;
wall.AddComponent<Collider2D>().size = new Vector2(1, 10);

var die = Make("IsDie", 0, 0).AddComponent<IsDie>();
die.End = Make("EndPanel", -70, 0);
die.Text = Make("ScoreText", -70, 0);
die.Text.AddComponent<Text>();
// The score text starts hidden, so the wait after the wall hit can tell when the death screen
// appears.
die.Text.SetActive(false);
die.BackToMain = Make("BackToMain", -70, 0);
die.BackToMain.SetActive(false);
die.set = Make("SetButton", 6, 24);
die.set.AddComponent<Button>();
var pause = die.set.AddComponent<Set>();
pause.set = die.End;
pause.Camera = cam;
pause.Head = head;
pause.BackToMain = die.BackToMain;
die.CM = cam.transform;
die.Head = head;

// The cursor goes on a world point through ScreenToWorldPoint's mapping, run backwards.
void PointAt(Vector3 world)
{
    // Worked example: with the 800 by 600 screen and orthographicSize 5, k = 10 / 600, a sixtieth
    // of a unit per pixel. The first food at (5, 20) with the camera at (0, 20) gives an offset of
    // (5, 0), so the cursor is put at (400 + 300, 300) = (700, 300). The camera's position is read
    // once, at the time of the call.
    float k = 2 * Camera.main.orthographicSize / Screen.height;
    Vector3 offset = world - Camera.main.transform.position;
    Input.mousePosition = new Vector3(Screen.width / 2f + offset.x / k, Screen.height / 2f + offset.y / k, 0);
}

void RunUntil(System.Func<bool> done)
{
    // done is checked before each frame, so a condition that is already true runs no frame. At
    // 1/60 s a frame, 3600 frames is one minute of game time.
    for (int frame = 0; !done(); frame++)
    {
        if (frame == 60 * 60) throw new System.TimeoutException("nothing happened in a minute of play");
        Engine.Frame(1f / 60);
    }
}

int Segments()
{
    int n = 0;
    // t != null goes through Object's overloaded ==, so a destroyed segment also ends the count.
    for (var t = body.transform; t != null; t = t.GetComponent<BodyMove>().nextTransform) n++;
    return n;
}

for (int i = 0; i < foods.Length; i++)
{
    PointAt(foods[i].transform.position);
    // Food.Score is static and rises by 10 for each food, so the waits are for 10 and then 20.
    // This assumes it started at 0.
    RunUntil(() => Food.Score == 10 * (i + 1));
    System.Console.WriteLine($"food {i + 1} eaten: score {Food.Score}, segments {Segments()}");
}
PointAt(wall.transform.position);
RunUntil(() => die.Text.active);
System.Console.WriteLine($"hit the wall: IsDie shows {die.Text.GetComponent<Text>().text}");
// The scene name stays null until a LoadScene has been carried out at the end of some frame.
RunUntil(() => SceneManager.GetActiveScene().name != null);
System.Console.WriteLine($"scene loaded: {SceneManager.GetActiveScene().name}");
