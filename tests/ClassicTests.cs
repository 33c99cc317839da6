using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ClassicTests : GameTest
{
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
        PointAt(head.transform.position.x - 1, head.transform.position.y);
        Engine.Frame(Step);
        Assert.Equal(6, head.GetComponent<Rigidbody2D>().velocity.x, 3);
        Assert.True(head.transform.eulerAngles.z > 0);
    }
}
