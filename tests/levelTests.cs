/*
 * Checks the level scripts through Program's builders, each test starting from a fresh level so
 * Load's reset of time, tilt and the controller keeps earlier tests from leaking in.
 */
using UnityEngine;
using Xunit;
using static Program;

// One class: the tests share static state, so they run one at a time.
public class levelTests {

    [Fact]
    public void level3PlaysBananaThenTiltMovesImgWF () {
        var level = Level3();
        Input.acceleration = Vector3.left;
        // The tilt is already left, yet imgWF is expected still at 0 after these 100 frames, and
        // the shown sprite is the one at count minus one.
        Frames(level, 100);
        Assert.Equal(level.banana[level.count - 1], level.imgBanana.sprite);
        Assert.Equal(0, level.imgWF.transform.position.x);
        Frames(level, 10);
        float x = level.imgWF.transform.position.x;
        // Each pair is a tilt and the one-frame step expected: ±0.5 moves imgWF a unit that way,
        // ±0.3 leaves it, and x += move keeps the running expected x.
        foreach (var (tilt, move) in new[] { (-0.5f, -1), (0.3f, 0), (-0.3f, 0), (0.5f, 1) }) {
            Input.acceleration = new Vector3(tilt, 0, 0);
            Frames(level, 1);
            Assert.Equal(x += move, level.imgWF.transform.position.x);
        }
        gameController.instance.isFail = true;
        Frames(level, 100);
        float z = level.imgWF.transform.eulerAngles.z;
        Frames(level, 100);
        // After the fail flag the angle must keep rising, by at least a degree over the last 100
        // frames, yet stay under 89.9.
        Assert.InRange(level.imgWF.transform.eulerAngles.z, z + 1, 89.9f);
    }

    [Theory]
    [InlineData("Tri", true, false)]
    [InlineData("NoTri", true, true)]
    [InlineData("Wall", false, false)]
    public void level23LightContact (string tag, bool removed, bool failed) {
        var light = Level23();
        Touch(light, tag);
        // UnityEngine's == here counts a destroyed object as null.
        Assert.Equal(removed, light.gameObject == null);
        Assert.Equal(failed, gameController.instance.isFail);
    }

    [Fact]
    public void level25YOpensTheWayThenPWaitsForIsWin () {
        var level = Level25();
        Frames(level, 5);
        level.isOne = true;
        // With timeScale 0 the five frames must leave Y at x 0.
        Time.timeScale = 0;
        Frames(level, 5);
        Assert.Equal(0, level.imgY.transform.position.x);
        Time.timeScale = 1;
        Frames(level, 4);
        Assert.False(level.imgClose[1].activeSelf);
        Frames(level, 30);
        Assert.True(level.imgY == null);
        Assert.False(level.imgClose[2].activeSelf);
        Assert.Equal(8, level.imgP.transform.position.x);
        Assert.False(gameController.instance.isWin);
        level.isWin = true;
        Frames(level, 1);
        Assert.True(level.imgP == null && gameController.instance.isWin);
    }

    [Fact]
    public void level26BirdLoopsUnlessPaused () {
        var level = Level26();
        Time.timeScale = 0;
        Frames(level, 1);
        Assert.Equal(0, level.imgBird.transform.position.x);
        Time.timeScale = 1;
        // 200 frames move the bird to x 600, and the next frame must bring it back to 0.
        Frames(level, 200);
        Assert.Equal(600, level.imgBird.transform.position.x);
        Frames(level, 1);
        Assert.Equal(0, level.imgBird.transform.position.x);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void level26PlayDecidesOnce (bool isEnter) {
        var level = Level26();
        level.isEnter = isEnter;
        level.btnPlay.onClick.Invoke();
        // The flipped second click must change nothing: the win follows the first isEnter and the
        // fail its opposite.
        level.isEnter = !isEnter;
        level.btnPlay.onClick.Invoke();
        Assert.Equal(isEnter, gameController.instance.isWin);
        Assert.NotEqual(isEnter, gameController.instance.isFail);
    }
}
