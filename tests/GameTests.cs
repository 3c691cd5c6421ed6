using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game's static state (PlayerPrefs, the score, the coroutines) is shared, so these run in one
// class, one at a time, each from wiped PlayerPrefs.
public class GameTests
{
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
    }

    [Fact]
    public void SceneStartShowsAPictureWithItsTwoWordsAndScoreZero()
    {
        Scene scene = Scene.Load();
        int shown = scene.game.globalNumber;

        Assert.Same(scene.game.Sprites[shown], scene.pic.GetComponent<RawImage>().texture);
        Assert.Equal(scene.game.words[shown].OrderBy(w => w), new[] { scene.Label(scene.button1), scene.Label(scene.button2) }.OrderBy(w => w));
        Assert.Equal("Your Score: 0", scene.score.GetComponent<Text>().text);
    }
}
