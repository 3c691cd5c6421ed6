/*
 * Drives the word-picture game through the Scene host and checks what a player would see and what
 * gets stored. Each test loads a scene, taps an answer or plays a command, then runs the pending
 * coroutines to finish the round. It then checks the picture, the button labels, the score text,
 * the signs and the per-picture "spScore" keys. Seeding those keys before Load steers which
 * picture a round draws.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game's static state (PlayerPrefs, the score, the coroutines) is shared, so these run in one
// class, one at a time, each from wiped PlayerPrefs and no coroutine left over.
public class GameTests
{
    public GameTests()
    {
        // Flushing before the wipe means anything a leftover routine stores is cleared with the
        // rest.
        MonoBehaviour.RunCoroutines();
        PlayerPrefs.DeleteAll();
    }

    // The answer button whose label is (or, for a wrong answer, is not) the picture's name.
    static buttonz Answer(Scene scene, bool right)
    {
        string picture = scene.pic.GetComponent<RawImage>().texture.name;
        // With right true, button1 is chosen exactly when its label matches the picture. With
        // right false, the match sends it to button2 instead.
        return ((scene.Label(scene.button1) == picture) == right ? scene.button1 : scene.button2).GetComponent<buttonz>();
    }

    static string Output(Action act)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        // Everything written to the console during act goes to the StringWriter, and the previous
        // writer is put back afterwards.
        Console.SetOut(output);
        act();
        Console.SetOut(console);
        return output.ToString();
    }

    static string Score(Scene scene)
    {
        return scene.score.GetComponent<Text>().text;
    }

    [Fact]
    public void SceneStartShowsAPictureWithItsTwoWordsAndScoreZero()
    {
        Scene scene = Scene.Load();
        int shown = scene.game.globalNumber;

        Assert.Same(scene.game.Sprites[shown], scene.pic.GetComponent<RawImage>().texture);
        Assert.Equal(scene.game.words[shown].OrderBy(w => w), new[] { scene.Label(scene.button1), scene.Label(scene.button2) }.OrderBy(w => w));
        Assert.Equal("Your Score: 0", Score(scene));
    }

    [Fact]
    public void RightAnswerStoresFiveShowsSuccessThenDrawsAnotherPictureWithTheScore()
    {
        Scene scene = Scene.Load();
        int solved = scene.game.globalNumber;

        // The tap plays its sound at once. The success sign stays up until the coroutines below
        // run.
        string sound = Output(Answer(scene, true).thisButton);

        Assert.Equal(5, PlayerPrefs.GetInt("spScore" + solved));
        Assert.True(scene.success.activeSelf);
        Assert.False(scene.fail.activeSelf);
        Assert.Equal("sound: success", sound.Trim());
        MonoBehaviour.RunCoroutines();
        Assert.False(scene.success.activeSelf);
        Assert.NotEqual(solved, scene.game.globalNumber);
        Assert.Equal("Your Score: 5", Score(scene));
    }

    [Fact]
    public void WrongAnswerShowsFailStoresNothingThenDrawsARoundWithTheSameScore()
    {
        Scene scene = Scene.Load();

        string sound = Output(Answer(scene, false).thisButton);

        Assert.True(scene.fail.activeSelf);
        Assert.False(scene.success.activeSelf);
        Assert.Equal("sound: fail", sound.Trim());
        // Indices 0 to 79 cover all 79 pictures and one key past them, so no score was written
        // anywhere.
        Assert.All(Enumerable.Range(0, 80), i => Assert.Equal(0, PlayerPrefs.GetInt("spScore" + i)));
        // The next round's create writes the score text anew.
        scene.score.GetComponent<Text>().text = "";
        MonoBehaviour.RunCoroutines();
        Assert.False(scene.fail.activeSelf);
        Assert.Equal("Your Score: 0", Score(scene));
    }

    [Fact]
    public void ARoundDrawsTheOnlyPictureLeftUnsolved()
    {
        // 78 of the 79 pictures are solved at 5 each, giving 390, and only index 40 is left at 0.
        for (int i = 0; i < 79; i++)
        {
            PlayerPrefs.SetInt("spScore" + i, i == 40 ? 0 : 5);
        }

        Scene scene = Scene.Load();

        Assert.Equal(40, scene.game.globalNumber);
        Assert.Equal("Your Score: 390", Score(scene));
        Assert.False(scene.finalSuccess.activeSelf);
    }

    [Fact]
    public void AllSolvedShowsFinalSuccessOnceAndStillDrawsAPicture()
    {
        for (int i = 0; i < 79; i++)
        {
            PlayerPrefs.SetInt("spScore" + i, 5);
        }

        // create would loop for ever if nothing stopped its redraw.
        Task<Scene> load = Task.Run(Scene.Load);
        // The 10 second limit turns a never-ending redraw into a failed assert instead of a hung
        // run.
        Assert.True(load.Wait(10000));
        Scene scene = load.Result;

        Assert.True(scene.finalSuccess.activeSelf);
        Assert.Equal(1, scene.game.monkey);
        Assert.Same(scene.game.Sprites[scene.game.globalNumber], scene.pic.GetComponent<RawImage>().texture);
        Assert.Equal("Your Score: 395", Score(scene));
        // After the sign is hidden, a second Start must leave it hidden, so the all-solved sign
        // appears only once.
        scene.finalSuccess.SetActive(false);
        scene.game.Start();
        Assert.False(scene.finalSuccess.activeSelf);
    }

    [Fact]
    public void ResetWipesTheScoresSoTheNextRoundReadsZero()
    {
        Scene scene = Scene.Load();
        Answer(scene, true).thisButton();
        MonoBehaviour.RunCoroutines();
        Assert.Equal("Your Score: 5", Score(scene));

        scene.Play("reset");
        // After reset the stored 5 is gone. A wrong answer stores nothing, so the redrawn round
        // reads 0.
        Answer(scene, false).thisButton();
        MonoBehaviour.RunCoroutines();

        Assert.Equal("Your Score: 0", Score(scene));
    }

    [Fact]
    public void ReplayLoadsTheSceneAnewAndKeepsTheStoredScore()
    {
        Scene scene = Scene.Load();
        Answer(scene, true).thisButton();
        MonoBehaviour.RunCoroutines();

        Scene replayed = scene.Play("replay");

        Assert.NotSame(scene.Namesobj, replayed.Namesobj);
        // The reloaded script has built its word list again, with all 79 entries.
        Assert.Equal(79, replayed.game.words.Count);
        Assert.Equal("Your Score: 5", Score(replayed));
    }

    [Fact]
    public void RateAndMoreOpenTheTwoStorePagesAndQuitEndsTheApplication()
    {
        Scene scene = Scene.Load();

        string opened = Output(() => { scene.Play("rate"); scene.Play("more"); scene.Play("quit"); });

        Assert.Contains("open: https://play.google.com/store/apps/details?id=", opened);
        Assert.Contains("open: https://play.google.com/store/apps/developer?id=", opened);
        Assert.True(Application.quitting);
        // Application.quitting is static, so it is cleared here to keep later tests and the input
        // loop from stopping.
        Application.quitting = false;
    }
}
