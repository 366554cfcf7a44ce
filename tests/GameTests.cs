/*
 * Each test starts from a fresh Scene. The constructor zeroes the static ScoreCounter values,
 * clears the Host's objects, input, quit flag and scene requests, then builds the scene again. The
 * assembly attribute keeps the tests from running at once because that state is static. The tests
 * drive Scene.Play with input lines and assert on parts of the status text it returns.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example's scene line by line and reads the line a player would see.
public class GameTests
{
    Scene scene;

    public GameTests()
    {
        ScoreCounter.scoreValue = 0;
        ScoreCounter.grassValue = 0;
        Host.Reset();
        scene = Scene.Build();
    }

    [Fact]
    public void WalkingMovesOneFrameBehindTheKeysAndDiagonalsAreFaster()
    {
        // Two held frames give one 0.10 step per axis, and the empty frame after them adds
        // another, so the last held input still moves the player once more.
        Assert.StartsWith("player (0.10, 0.10, 0.00) walk (1, 1) speed 2 ", scene.Play("2 up right"));
        Assert.StartsWith("player (0.20, 0.20, 0.00) walk (0, 0) speed 0 ", scene.Play(""));
    }

    [Fact]
    public void CameraFollowsThePlayerAndKeepsItsZ()
    {
        Assert.Contains("camera (0.00, -0.20, -10.00)", scene.Play("3 down"));
    }

    [Fact]
    public void SortingOrderComesFromHeight()
    {
        // By that lag, sixteen frames give fifteen 0.10 steps, a height of 1.5, and the asserted
        // order is -150.
        Assert.Contains("order -150 ", scene.Play("16 up"));
    }

    [Fact]
    public void PickingUpAnItemAddsItsScoreOnceAndOnlyInRange()
    {
        Assert.Contains("items 0 ", scene.Play("z"));
        scene.Play("31 right");
        Assert.Contains("items 2 ", scene.Play("z"));
        // A second z still shows 2, so the item counts only once.
        Assert.Contains("items 2 ", scene.Play("z"));
    }

    [Fact]
    public void PickingUpGrassCountsGrassNotItems()
    {
        scene.Play("31 up");
        Assert.Contains("items 0 grass 1 ", scene.Play("z"));
    }

    [Fact]
    public void CounterShowsBothCounts()
    {
        scene.Play("31 right");
        scene.Play("z");
        scene.Play("32 left");
        scene.Play("31 up");
        Assert.Contains("items 2 grass 1 ", scene.Play("z"));
    }

    [Fact]
    public void TalkingShowsTheSpritesInOrderWithinTheScoreRange()
    {
        scene.Play("61 right");
        Assert.Contains("dialogue text_howdy howdy1 ", scene.Play("z"));
        Assert.Contains("dialogue text_howdy howdy2 ", scene.Play("z"));
        // The third z wraps back to howdy1 and, at score 0, asks for no scene.
        Assert.EndsWith("dialogue text_howdy howdy1 | music on | scenes ", scene.Play("z"));
        Assert.Contains("dialogue none ", scene.Play("15 left"));
        scene.Play("15 right");
        Assert.Contains("dialogue text_howdy howdy1 ", scene.Play("z"));
        ScoreCounter.scoreValue = 3;
        scene.Play("15 left");
        scene.Play("15 right");
        // At a score of 3, neither of Howdy's ranges applies, so z shows nothing.
        Assert.Contains("dialogue none ", scene.Play("z"));
        ScoreCounter.scoreValue = 5;
        scene.Play("z");
        scene.Play("z");
        // At score 5, the wrap back to howdy3 also asks for Howdy_ending.
        Assert.Contains("dialogue text_howdy howdy3 | music on | scenes load Howdy_ending", scene.Play("z"));
        scene.Play("121 left");
        scene.Play("z");
        scene.Play("z");
        Assert.Contains("dialogue text_fatman fatman1 | music on | scenes load Howdy_ending, load Fatman_ending", scene.Play("z"));
    }

    [Fact]
    public void CowTalksByGrassCountAndEndsWithGrass()
    {
        scene.Play("61 up");
        Assert.Contains("dialogue text_moo moo1 ", scene.Play("z"));
        Assert.EndsWith("dialogue text_moo moo1 | music on | scenes ", scene.Play("z"));
        ScoreCounter.grassValue = 1;
        Assert.Contains("dialogue text_moo moo2 ", scene.Play("z"));
        scene.Play("z");
        Assert.Contains("dialogue text_moo moo2 | music on | scenes load Moo_ending", scene.Play("z"));
    }

    [Fact]
    public void MTogglesTheMusic()
    {
        Assert.Contains("music muted ", scene.Play("m"));
        Assert.Contains("music on ", scene.Play("m"));
    }

    [Fact]
    public void ReturnAsksForTheNextScene()
    {
        // Input.EndFrame clears Return's down state after the first frame, so only that frame sees
        // GetKeyDown for it.
        Assert.EndsWith("| scenes load async Village, load async Village, unload async Farm", scene.Play("2 return"));
    }

    [Fact]
    public void EscapeQuits()
    {
        Assert.EndsWith(" | quit", scene.Play("escape"));
    }
}
