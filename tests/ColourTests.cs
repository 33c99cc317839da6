/*
 * xUnit checks of the colour mode: the WhiteSnake head with its WhiteBody chain, God, the Line
 * lanes and the BoxColor boxes. ColourSnake builds a head with one black body segment, and Box
 * makes a box that watches that head. Tests aim the cursor, run frames, then compare colours
 * against ColourOf, using the numbers the scripts hold (num, num2). Positions of laid lanes and
 * boxes are checked against the head or the lane, and scene loads, Score and destroyed objects are
 * checked through Object's null-equality.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ColourTests : GameTest
{
    WhiteBody first;

    void ColourSnake()
    {
        Camera(0, 0);
        head = Make("头", 0, 0, "Head");
        head.AddComponent<WhiteSnake>();
        head.AddComponent<Rigidbody2D>();
        head.AddComponent<Collider2D>();
        head.AddComponent<SpriteRenderer>();
        body = Make("Body", -1.2f, 0, "Body");
        first = body.AddComponent<WhiteBody>();
        first.preTransform = head.transform;
        body.AddComponent<Collider2D>();
        // Black is none of the four colours ColourOf gives, so a repainted body can be told apart.
        body.AddComponent<SpriteRenderer>().color = new Color(0, 0, 0, 1);
    }

    GameObject Box(string name, float x, float y)
    {
        var box = Make(name, x, y);
        box.AddComponent<BoxColor>().Head = head;
        box.AddComponent<SpriteRenderer>();
        box.AddComponent<Collider2D>();
        return box;
    }

    /// <summary>
    /// The thresholds are checked from the top down: for example 12 gives green, 4.9 gives white
    /// and 15 gives red.
    /// </summary>
    static Color ColourOf(float draw) =>
        draw >= 15 ? Color.red : draw >= 10 ? Color.green : draw >= 5 ? Color.yellow : Color.white;

    [Fact]
    public void GodLengthensTheSnakeWhichSteersRightAndFallsApartWithoutItsHead()
    {
        ColourSnake();
        var god = Make("God").AddComponent<God>();
        god.BodyAdd = body;
        god.Snake = head.transform;
        god.line = Make("Line", 0, -50);
        PointAt(10, 0);
        Engine.Frame(Step);
        var segments = new System.Collections.Generic.List<WhiteBody> { first };
        while (segments[^1].nextTransform != null) segments.Add(segments[^1].nextTransform.GetComponent<WhiteBody>());
        // After a single frame God must have grown the chain from one segment to 16.
        Assert.Equal(16, segments.Count);
        Assert.Equal(10, head.GetComponent<Rigidbody2D>().velocity.x, 3);

        // With the cursor at (1, 5), above and to the right, the velocity must still be exactly
        // (10, 0).
        PointAt(1, 5);
        Run(0.5f);
        var velocity = head.GetComponent<Rigidbody2D>().velocity;
        Assert.True(velocity.x == 10 && velocity.y == 0);
        Assert.InRange(Vector3.Distance(body.transform.position, head.transform.position), 0.9f, 1.2f);
        god.AddLine();
        Assert.Equal(head.transform.position.x + 20, god.line.transform.position.x);

        Object.Destroy(head);
        Engine.Frame(Step);
        // After the head is destroyed, each further frame must have removed one more segment from
        // the front, while the segment behind it still exists.
        for (int i = 0; i < 3; i++)
        {
            Engine.Frame(Step);
            Assert.True(segments[i] == null && segments[i + 1] != null);
        }
    }

    [Fact]
    public void LanePaintsWhatTouchesItAndLaysTheNextLaneAndBoxes()
    {
        ColourSnake();
        var lane = Make("Line", 3, 0);
        var line = lane.AddComponent<Line>();
        lane.AddComponent<SpriteRenderer>();
        lane.AddComponent<Collider2D>().size = new Vector2(1, 20);
        line.lineAdd = Make("NextLine", 0, -50);
        line.Snake = head.transform;
        line.BoxAdd = Box("Box", 0, 50);
        PointAt(20, 0);
        Engine.Frame(Step);
        var colour = lane.GetComponent<SpriteRenderer>().color;
        Assert.Equal(ColourOf(line.num), colour);

        // The wait ends once the lane has laid its next lane, a copy of NextLine. By then the head
        // has taken the lane's colour.
        RunUntil(() => GameObject.Find("NextLine(Clone)") != null);
        Assert.Equal(colour, head.GetComponent<SpriteRenderer>().color);
        Assert.Equal(head.transform.position.x + 100, line.lineAdd.transform.position.x, 3);
        string name = "Box";
        for (int k = 0; k < 9; k++)
        {
            // Each box's name carries one more (Clone) than the one before, because each is copied
            // from the previous copy.
            name += "(Clone)";
            var box = GameObject.Find(name).transform.position;
            // Worked positions: k = 0 to 8 gives x = 28, 28, 28, 53, 53, 53, 78, 78, 78 and y = 9,
            // 2, -5, repeating. That is three columns 25 apart past the lane at x 3, with three
            // rows 7 apart.
            Assert.Equal(3 + (k / 3 + 1) * 25, box.x, 3);
            Assert.Equal(9 - 7 * (k % 3), box.y, 3);
        }
        // The body is repainted to the lane's colour some frames after the head.
        RunUntil(() => body.GetComponent<SpriteRenderer>().color == colour);
        line.AddLine();
        Assert.Equal(head.transform.position.x + 20, line.lineAdd.transform.position.x, 3);

        Engine.Frame(Step);
        name = "Box";
        for (int k = 0; k < 9; k++)
        {
            name += "(Clone)";
            var box = GameObject.Find(name).GetComponent<BoxColor>();
            Assert.Equal(ColourOf(box.num), box.GetComponent<SpriteRenderer>().color);
            float z = box.transform.eulerAngles.z;
            Engine.Frame(Step);
            // Each frame a box turns by 3 degrees when num2 is at least 15 or lies from 5 up to
            // below 10, and by -6 otherwise.
            Assert.Equal(box.num2 >= 15 || (box.num2 >= 5 && box.num2 < 10) ? 3 : -6, box.transform.eulerAngles.z - z, 3);
        }
    }

    [Fact]
    public void BoxOfTheSnakesColourScoresAnyOtherEndsTheRun()
    {
        ColourSnake();
        var same = Box("Same", 3, 0);
        var other = Box("Other", 6, 0);
        PointAt(20, 0);
        Engine.Frame(Step);
        // The first frame has given each box its colour. The head then takes the first box's
        // colour, and the second box gets a different one.
        var colour = same.GetComponent<SpriteRenderer>().color;
        head.GetComponent<SpriteRenderer>().color = colour;
        other.GetComponent<SpriteRenderer>().color = colour == Color.red ? Color.green : Color.red;
        RunUntil(() => BoxColor.Score != 0);
        Assert.Equal(10, BoxColor.Score);
        Assert.True(head != null);

        RunUntil(() => head == null);
        // The head reference still works after destruction; only == treats the object as null.
        Assert.False(head.GetComponent<WhiteSnake>().enabled);
        // The scene must still be unloaded 0.9 s after the head is gone and must be "End" by 1.1
        // s.
        Run(0.9f);
        Assert.Null(SceneManager.GetActiveScene().name);
        Run(0.2f);
        Assert.Equal("End", SceneManager.GetActiveScene().name);
    }
}
