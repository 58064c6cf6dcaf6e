/*
 * Plays the example through the same text commands that Main reads. Play swaps the console for a
 * StringWriter, so each call returns what that batch of commands printed. The constructor calls
 * Game.Start before every test, which releases held keys and loads the Menu as scene 0; Find then
 * returns the first component of a type in the loaded scene. Parallel runs are turned off because
 * the scene list, input, time and console are static and shared by every test. Each frame is 0.02
 * seconds, so 50 frames make one second.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example's scenes through its commands and the stand-in's frame loop.
public class GameTests
{
    public GameTests()
    {
        Game.Start();
    }

    private static string Play(params string[] commands)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        foreach (string command in commands)
            Game.Run(command);
        return output.ToString();
    }

    private static T Find<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    [Theory]
    [InlineData("Menu", "Play", "scene 1 Tangram")]
    [InlineData("Menu", "Exit", "quit")]
    [InlineData("Next", "NextB", "scene 3 cMaze")]
    [InlineData("Next", "Exit", "quit")]
    [InlineData("Magic", "NextB", "scene 5 Music")]
    [InlineData("Magic", "Exit", "quit")]
    [InlineData("Music", "Next", "scene 6 Game Win")]
    [InlineData("Music", "Exit", "I'm out\nquit")]
    [InlineData("Game Win", "PlayAgain", "scene 0 Menu")]
    [InlineData("Game Win", "Exit", "quit")]
    [InlineData("mGame Over", "Restart", "scene 0 Menu")]
    [InlineData("mGame Over", "Exit", "quit")]
    [InlineData("Tangram Canvas", "TriangleS1", "scene 3 cMaze")]
    [InlineData("Tangram Canvas", "Exit", "I'm out\nquit")]
    public void ButtonsLoadTheirSceneOrQuit(string scene, string button, string printed)
    {
        // The first frame runs the new scripts' Start. The second lets a load asked for by the
        // click happen at that frame's end. EndsWith on the trimmed output checks only the last
        // printed lines.
        Assert.EndsWith(printed, Play("load " + scene, "frames 1", "click " + button, "frames 1").Trim());
    }

    [Theory]
    [InlineData("Menu")]
    [InlineData("Next")]
    [InlineData("Game Win")]
    [InlineData("mGame Over")]
    [InlineData("Magic")]
    public void EscapeQuits(string scene)
    {
        // A key pressed between frames shows as down only in the next frame, so one frame after
        // "down Escape" is enough.
        Assert.EndsWith("quit", Play("load " + scene, "frames 1", "down Escape", "frames 1").Trim());
    }

    private static string Drag(int fromX, int fromY, int toX, int toY)
    {
        // Mouse0 is held for two frames at the start point and two at the end point. It is then
        // released with the mouse at 0 0, and two more frames let the release be seen.
        return Play("mouse " + fromX + " " + fromY, "down Mouse0", "frames 2", "mouse " + toX + " " + toY, "frames 2", "up Mouse0", "mouse 0 0", "frames 2");
    }

    [Fact]
    public void TangramPiecesStayOnTheirOwnSlotsAndAllSevenLoadTheNextScene()
    {
        Play("load Tangram", "frames 1");
        Drag(75, 575, 175, 175);
        Assert.False(Find<TTrap>().trapIn);
        Drag(175, 175, 75, 175);
        Assert.True(Find<TSquare>().squareIn);
        Assert.Equal(-6, Find<Square>().transform.position.x);
        string output = "";
        // Six straight drags at x 175 to 675 in steps of 100. Only the last drag's output is kept,
        // and it must show the load of build index 2.
        for (int x = 175; x <= 675; x += 100)
            output = Drag(x, 575, x, 175);
        Assert.Contains("scene 2 Next", output);
    }

    [Fact]
    public void TangramTimerStartsAgainAfterALostLife()
    {
        // 755 frames are 15.1 seconds.
        Play("load Tangram", "frames 755");
        Assert.Equal(2, Find<Lives>().LIVES);
        Assert.InRange(Find<Lives>().timer, 14.8f, 15f);
    }

    [Fact]
    public void TimerTakesALifeAndChangesTheHeartUntilGameOver()
    {
        Play("load Magic", "frames 1");
        Lives lives = Find<Lives>();
        Assert.Equal("Health3", lives.GetComponent<Image>().sprite.name);
        // 1505 frames are 30.1 seconds, and each later 1010 frames are 20.2 seconds.
        Play("frames 1505");
        Assert.Equal(2, lives.LIVES);
        Assert.Equal("Health2", lives.GetComponent<Image>().sprite.name);
        Assert.InRange(lives.timer, 19.8f, 20f);
        Play("frames 1010");
        Assert.Equal("Health1", lives.GetComponent<Image>().sprite.name);
        Assert.Contains("scene 7 mGame Over", Play("frames 1010"));
    }

    [Fact]
    public void MazeLadderLeverAndBox()
    {
        Play("load cMaze", "frames 1", "down RightArrow", "frames 40");
        PlayerController player = Find<PlayerController>();
        Rigidbody2D body = player.GetComponent<Rigidbody2D>();
        Assert.True(player.onLadder);
        Assert.Equal(0, body.gravityScale);
        Play("down UpArrow", "frames 10", "up UpArrow");
        Assert.True(player.transform.position.y > 977.3f);
        Play("frames 30");
        Assert.False(player.onLadder);
        Assert.Equal(1, body.gravityScale);
        Play("frames 10");
        Assert.Equal(90, Find<Lever>().pole.rotation.eulerAngles.z);
        Assert.True(Find<SlidingTrapDoor>().transform.position.x > 210);
        Assert.Contains("scene 4 Magic", Play("frames 60"));
    }

    [Fact]
    public void SpaceJumpsOnceMoreInTheAirButNotAThirdTime()
    {
        Play("load cMaze", "frames 2", "down Space", "frames 1", "up Space");
        Rigidbody2D body = Find<PlayerController>().GetComponent<Rigidbody2D>();
        // 8 is the jumpHeight that the cMaze scene gives the controller.
        Assert.Equal(8, body.velocity.y);
        Play("frames 5", "down Space", "frames 1", "up Space");
        Assert.Equal(8, body.velocity.y);
        Play("frames 5", "down Space", "frames 1", "up Space");
        Assert.True(body.velocity.y < 7);
    }

    [Fact]
    public void MazeLostLifePutsThePlayerBackWith70Seconds()
    {
        // 3500 frames are 70 seconds, and 198 is the player's starting x in cMaze.
        Play("load cMaze", "down RightArrow", "frames 20", "up RightArrow", "frames 3500");
        Transform player = Find<PlayerController>().transform;
        Assert.Equal(2, Find<Lives>().LIVES);
        Assert.Equal(198, player.position.x);
        Assert.InRange(Find<Lives>().timer, 69f, 70f);
    }

    // The colour button that the playback lights now, as a player sees it, or null.
    private static string Lit()
    {
        MusicButtons game = Find<MusicButtons>();
        // A button's name is its object's name, which Ui set to the field's name, so the result is
        // a name such as RedB. Colours are compared field by field against white.
        Button lit = Array.Find(new[] { game.RedB, game.GreenB, game.BlueB, game.YellowB }, button => !button.image.color.Equals(Color.white));
        return lit != null ? lit.name : null;
    }

    // A colour is lit for 10 frames, then all are dark for 10.
    [Fact]
    public void MemoryGameIgnoresPressesDuringPlaybackGrowsAPatternRepeatedAndRestartsAfterAMistake()
    {
        Play("load Music", "frames 1");
        Lives lives = Find<Lives>();
        string first = Lit();
        // Any button other than the lit one, to press at the wrong time.
        string other = first == "RedB" ? "GreenB" : "RedB";
        Assert.DoesNotContain("sound", Play("click " + other));
        Play("frames 25");
        Assert.Null(Lit());
        Play("click " + first);
        Assert.Equal(3, lives.LIVES);
        Assert.Equal(first, Lit());
        Play("frames 25");
        Assert.NotNull(Lit());
        Play("frames 20");
        Assert.Contains("sound wrong", Play("click " + other));
        Assert.Equal(2, lives.LIVES);
        Assert.NotNull(Lit());
        Play("frames 25");
        Assert.Null(Lit());
    }

    [Fact]
    public void CanvasSquareButtonMovesToTheMouse()
    {
        Play("load Tangram Canvas", "frames 1", "mouse 120 80", "click Square");
        Assert.Equal(120, Find<tangramcanvas>().Square.transform.position.x);
        Assert.Equal(80, Find<tangramcanvas>().Square.transform.position.y);
    }

    [Fact]
    public void SpinTurnsAboutZAtItsSpeed()
    {
        // No load here, so the Menu that Start loaded, with its spinner, is running. 50 frames are
        // one second, so 10 is the turn over one second, checked to 3 decimal places.
        Play("frames 50");
        Assert.Equal(10, Find<Spin>().transform.rotation.eulerAngles.z, 3);
    }

    [Fact]
    public void CharacterRunsWithTheArrowsAndJumpsWithSpace()
    {
        Play("load Character2D", "frames 2", "down RightArrow", "frames 2");
        Rigidbody2D body = Find<Rigidbody2D>();
        Assert.Equal(10, body.velocity.x);
        Play("down Space", "frames 2");
        Assert.True(body.velocity.y > 7);
    }
}
