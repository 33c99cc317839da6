/*
 * xUnit checks of the classic level's scripts (head, body chain, food, grass, bomb, mushroom,
 * speed pickup, wall, thorns, key and exits), built on the GameTest helpers. Most tests place a
 * few objects, aim the cursor, and run frames until a static value such as Food.Score,
 * Grass.Score, HeadMove.FollowSpeed or HeadMove.Die changes, then assert on scores, chain length,
 * respawns and scene loads. Several tests also set these statics directly before running, to
 * prepare a case: a starting score, a leftover speed or a leftover death flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ClassicTests : GameTest
{
    /// <summary>
    /// With the head at the origin and the cursor at (6, 8), a velocity of (6, 8) has length 10.
    /// Its angle from straight up is acos(0.8) = 36.87 degrees, negative because it points to the
    /// right.
    /// </summary>
    [Fact]
    public void HeadSteersToTheCursorAndTheBodyFollows()
    {
        var first = Snake(0, 0);
        PointAt(6, 8);
        Engine.Frame(Step);
        var velocity = head.GetComponent<Rigidbody2D>().velocity;
        Assert.Equal(6, velocity.x, 3);
        Assert.Equal(8, velocity.y, 3);
        Assert.Equal(-36.87f, head.transform.eulerAngles.z, 2);

        Run(0.5f);
        Assert.InRange(Vector3.Distance(body.transform.position, head.transform.position), 0.9f, 1.2f);
        // The cursor is put one unit behind the head. After one frame the test expects velocity.x
        // to still be 6, while the z angle has swung past 0 toward the left.
        PointAt(head.transform.position.x - 1, head.transform.position.y);
        Engine.Frame(Step);
        Assert.Equal(6, head.GetComponent<Rigidbody2D>().velocity.x, 3);
        Assert.True(head.transform.eulerAngles.z > 0);
    }

    [Fact]
    public void EatingFoodScoresAndAddsATailSegmentThenTheFoodRespawns()
    {
        var first = Snake(0, 30);
        var food = Make("Food", 3, 30);
        var eat = food.AddComponent<Food>();
        food.AddComponent<Collider2D>();
        eat.play = food.AddComponent<AudioSource>();
        eat.Body = body;
        BackGround();
        PointAt(10, 30);
        // The head runs right from x 0 onto the food at x 3. The wait assumes Food.Score starts at
        // 0.
        RunUntil(() => Food.Score != 0);

        Assert.True(eat.play.isPlaying);
        Assert.Equal(10, Food.Score);
        Assert.Equal(2, Length(first));
        Assert.Equal("Body", first.nextTransform.tag);
        // The new segment must hang behind the existing body, with its preTransform pointing at
        // it.
        Assert.True(first.nextTransform.GetComponent<BodyMove>().preTransform == body.transform);
        Run(0.5f);
        // GameObject.Find matches the exact name, so only a copy made by Instantiate is found
        // here.
        var copy = GameObject.Find("Food(Clone)");
        Assert.True(copy != null && copy.GetComponent<Food>().next == null);
        Assert.True(copy.GetComponent<Collider2D>().enabled);
        Assert.InRange(copy.transform.position.x, -27, 26);
        Assert.InRange(copy.transform.position.y, -11.4f, 15);
        // The old food is still referenced, but its object is gone, so Object's == reports it
        // equal to null.
        Assert.True(food == null);
    }

    // The level's background lies under everything; resting on it moves nothing.
    static void BackGround() => Make("BackGround", tag: "BackGround").AddComponent<Collider2D>().size = new Vector2(200, 200);

    Grass MakeGrass()
    {
        // The grass is placed three units ahead of a head at x 0, on the head's line, like the
        // food in the previous test.
        var cut = Make("Grass", 3, 30).AddComponent<Grass>();
        cut.gameObject.AddComponent<Collider2D>();
        cut.play = cut.gameObject.AddComponent<AudioSource>();
        cut.Body = body;
        return cut;
    }

    [Fact]
    public void GrassCutsTwoTailSegmentsAndRespawnsTwoSecondsLater()
    {
        // A three-segment chain losing two leaves 1. The penalty goes to Grass.Score, and
        // Food.Score stays 0.
        var first = Snake(0, 30, 3);
        var cut = MakeGrass();
        var grass = cut.gameObject;
        BackGround();
        PointAt(10, 30);
        RunUntil(() => Grass.Score != 0);

        Assert.True(cut.play.isPlaying);
        Assert.Equal(1, Length(first));
        Assert.Equal(-10, Grass.Score);
        Assert.Equal(0, Food.Score);
        // At 1.9 s the original is still there with no copy; by 2.1 s it is gone and its copy
        // exists. The swap is expected about two seconds after the cut.
        Run(1.9f);
        Assert.True(grass != null && GameObject.Find("Grass(Clone)") == null);
        Run(0.2f);
        Assert.True(grass == null);
        var copy = GameObject.Find("Grass(Clone)");
        Assert.True(copy.GetComponent<Collider2D>().enabled);
        Assert.InRange(copy.transform.position.y, -11.4f, 15);
    }

    [Fact]
    public void BombCutsHalfTheScoreInSegmentsAndAtLeastOne()
    {
        var first = Snake(0, 30, 6);
        var bombs = new[] { Make("Boom", 3, 30), Make("Boom", 8, 30) };
        foreach (var bomb in bombs)
        {
            bomb.AddComponent<Boom>().Body = body;
            bomb.AddComponent<Collider2D>();
        }
        // Worked numbers: half of 80 is 40 points, which is 4 segments at ten points each, so 6
        // segments become 2. The bomb is only deactivated, not destroyed.
        Food.Score = 80;
        PointAt(20, 30);
        RunUntil(() => Food.Score != 80);
        Assert.Equal(40, Food.Score);
        Assert.Equal(2, Length(first));
        Assert.False(bombs[0].active);

        // At score 0, half is 0, yet the second bomb still takes 10 points and one segment: 2
        // segments become 1.
        Food.Score = 0;
        RunUntil(() => Food.Score != 0);
        Assert.Equal(-10, Food.Score);
        Assert.Equal(1, Length(first));
    }

    [Fact]
    public void MushroomAddsTwiceTheScoreInSegmentsAndAtLeastOne()
    {
        var first = Snake(0, 30);
        foreach (float x in new[] { 3f, 8f })
        {
            var mushroom = Make("MashRoom", x, 30);
            mushroom.AddComponent<MashRoom>().Body = body;
            mushroom.AddComponent<Collider2D>();
        }
        // Worked numbers: twice 30 adds 60, giving 90, and 6 more segments at ten points each take
        // the chain from 1 to 7. At score 0 the second mushroom still adds 10 and one segment.
        Food.Score = 30;
        PointAt(20, 30);
        RunUntil(() => Food.Score != 30);
        Assert.Equal(90, Food.Score);
        Assert.Equal(7, Length(first));

        Food.Score = 0;
        RunUntil(() => Food.Score != 0);
        Assert.Equal(10, Food.Score);
        Assert.Equal(8, Length(first));
    }

    [Fact]
    public void SpeedPickupDoublesTheSpeedForSixSeconds()
    {
        var first = Snake(0, 30);
        var pickup = Make("SpeedUp", 3, 30);
        pickup.AddComponent<SpeedUp>();
        pickup.AddComponent<Collider2D>();
        // The cursor is far to the right, so the head keeps running straight through the pickup.
        PointAt(200, 30);
        RunUntil(() => HeadMove.FollowSpeed != 10);
        Engine.Frame(Step);
        Assert.Equal(20, HeadMove.FollowSpeed);
        // The doubled speed is expected both in the static HeadMove.FollowSpeed and in the first
        // body segment's own FollowSpeed.
        Assert.Equal(20, first.FollowSpeed);
        // The speed still reads 20 after another 5.8 s and is back to 10 by 6.0 s.
        Run(5.8f);
        Assert.Equal(20, HeadMove.FollowSpeed);
        Run(0.2f);
        Assert.Equal(10, HeadMove.FollowSpeed);
    }

    IsDie Ending()
    {
        var die = Make("IsDie").AddComponent<IsDie>();
        die.End = Make("EndPanel", -70);
        die.Text = Make("ScoreText");
        die.Text.AddComponent<Text>();
        die.set = Make("SetButton");
        die.BackToMain = Make("BackToMain");
        // The score text and the back button start hidden, so AssertEnding can see IsDie bring
        // them up.
        die.Text.active = die.BackToMain.active = false;
        die.CM = GameObject.Find("Main Camera").transform;
        die.Head = head;
        return die;
    }

    static void AssertEnding(IsDie die, float x, float y)
    {
        // The end panel is expected to move from x -70 to (x, y). Both callers pass (0, 30), the
        // spot where their snakes start.
        Assert.Equal(new Vector3(x, y, 0), die.End.transform.position);
        Assert.True(die.Text.active);
        // Both callers set Food.Score to 30 before the run, so the text must show "30".
        Assert.Equal("30", die.Text.GetComponent<Text>().text);
        Assert.False(die.set.active);
        Assert.True(die.BackToMain.active);
        // The scene is still unloaded 2.8 s after this point and has become "End" by 3.1 s.
        Run(2.8f);
        Assert.Null(SceneManager.GetActiveScene().name);
        Run(0.3f);
        Assert.Equal("End", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void WallStopsTheHeadAndIsDieShowsTheScoreThenEnds()
    {
        Snake(0, 30);
        var wall = Make("Wall", 4, 30);
        var hit = wall.AddComponent<Wall>();
        wall.AddComponent<Collider2D>();
        hit.play = wall.AddComponent<AudioSource>();
        var die = Ending();
        // Die and FollowSpeed are first given leftover values. The test then expects FollowSpeed
        // back at 10 after one frame, and waits for Die to be raised by the wall hit.
        HeadMove.Die = true;
        HeadMove.FollowSpeed = 20;
        Food.Score = 30;
        PointAt(20, 30);
        Engine.Frame(Step);
        Assert.Equal(10, HeadMove.FollowSpeed);

        RunUntil(() => HeadMove.Die);
        Assert.True(hit.play.isPlaying);
        Assert.False(head.GetComponent<HeadMove>().enabled);
        Assert.Equal(0, head.GetComponent<Rigidbody2D>().velocity.x);
        AssertEnding(die, 0, 30);
    }

    [Fact]
    public void LosingTheLastSegmentIsDeath()
    {
        Snake(0, 30);
        MakeGrass();
        var die = Ending();
        Food.Score = 30;
        PointAt(20, 30);
        RunUntil(() => HeadMove.Die);
        // Grass removes two segments, but the snake has one, so the body object is destroyed. That
        // is treated as death, just like the wall.
        Assert.True(body == null);
        Assert.False(head.GetComponent<HeadMove>().enabled);
        Assert.Equal(0, head.GetComponent<Rigidbody2D>().velocity.x);
        Engine.Frame(Step);
        AssertEnding(die, 0, 30);
    }

    [Fact]
    public void ThornsPatrolThreeUnits()
    {
        var up = Make("Thorn", 0, 0);
        up.AddComponent<Thorn>();
        var left = Make("Thorn2", 0, 10);
        left.AddComponent<Thorn2>();
        float top = 0, leftmost = 0;
        // Over 126 frames each thorn must reach about three units out, up for Thorn and left for
        // Thorn2, and end near where it began.
        for (int i = 0; i < 126; i++)
        {
            Engine.Frame(Step);
            top = System.Math.Max(top, up.transform.position.y);
            leftmost = System.Math.Min(leftmost, left.transform.position.x);
        }
        Assert.InRange(top, 3, 3.2f);
        Assert.InRange(leftmost, -3.2f, -3);
        Assert.InRange(up.transform.position.y, -0.2f, 0.3f);
        Assert.InRange(left.transform.position.x, -0.3f, 0.2f);
    }

    [Theory]
    [InlineData(true, "Head", "End")]
    [InlineData(true, "Wall", null)]
    [InlineData(false, "Body", "End")]
    [InlineData(false, "Wall", null)]
    public void ThornContactEndsTheRunForHeadOrBody(bool upDown, string tag, string scene)
    {
        var thorn = Make("Thorn");
        if (upDown) thorn.AddComponent<Thorn>(); else thorn.AddComponent<Thorn2>();
        thorn.AddComponent<Collider2D>();
        // The other object is put two units away on the thorn's path: above it for Thorn, to its
        // left for Thorn2. With sizes of 1 they overlap once the thorn has moved more than one
        // unit.
        Make("Other", upDown ? 0 : -2, upDown ? 2 : 0, tag).AddComponent<Collider2D>();
        RunUntil(() => Time.time > 0.3f);
        Assert.Null(SceneManager.GetActiveScene().name);
        Run(0.1f);
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
    }

    [Theory]
    [InlineData(typeof(Exit1), "Head", "Game22")]
    [InlineData(typeof(Exit2), "Head", "Win")]
    [InlineData(typeof(Exit1), "Body", null)]
    public void KeyAndExitsAnswerOnlyTheHead(System.Type exit, string tag, string scene)
    {
        var key = Make("Key", 2);
        key.AddComponent<Key>().Door = Make("Door", 50);
        key.AddComponent<Collider2D>();
        var door = key.GetComponent<Key>().Door;
        var way = Make("Exit", 6);
        Add(way, exit);
        way.AddComponent<Collider2D>();
        var mover = Make("Mover", 0, 0, tag);
        mover.AddComponent<Collider2D>();
        // At 10 units a second along x, the mover overlaps the key at x 2 from about 0.1 s and the
        // exit at x 6 from about 0.5 s. So by 0.3 s only the key has been touched, and by 0.6 s
        // the exit has been touched too.
        mover.AddComponent<Rigidbody2D>().velocity = new Vector2(10, 0);
        Run(0.3f);
        // The key and the door are expected to disappear together exactly when the mover is tagged
        // Head.
        Assert.Equal(scene != null, key == null && door == null);
        Run(0.3f);
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
    }
}
