// Does Unity's part for the game's one scene: builds the objects the scene would hold, wires the
// scripts' public fields as the scene would, calls the scripts as Unity does, and plays commands.
// Art and sound are blank placeholders.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    public GameObject Namesobj, button1, button2, pic, score, success, fail, finalSuccess;
    public wordsPics game;

    public static Scene Load()
    {
        GameObject.all.Clear();
        Application.levelToLoad = -1;
        Scene scene = new Scene();
        new GameObject("Main Camera").tag = "MainCamera";
        scene.pic = new GameObject("pic");
        scene.pic.AddComponent<RawImage>();
        scene.score = new GameObject("score");
        scene.score.AddComponent<Text>();
        scene.success = Hidden("success");
        scene.fail = Hidden("fail");
        scene.finalSuccess = Hidden("finalSuccess");
        scene.Namesobj = new GameObject("Namesobj");
        scene.game = scene.Namesobj.AddComponent<wordsPics>();
        scene.game.button1 = scene.button1 = scene.Button("button1");
        scene.game.button2 = scene.button2 = scene.Button("button2");
        scene.game.pic = scene.pic;
        scene.game.score = scene.score;
        scene.game.finalSuccess = scene.finalSuccess;

        // Unity runs each script's Main when its object loads, then Start.
        scene.game.Main();
        scene.button1.GetComponent<buttonz>().Main();
        scene.button2.GetComponent<buttonz>().Main();
        scene.game.Sprites = scene.game.words.Select(w => new Texture { name = w[0] }).ToArray();
        scene.game.Start();
        Console.WriteLine(scene.Screen());
        return scene;
    }

    static GameObject Hidden(string name)
    {
        GameObject sign = new GameObject(name);
        sign.SetActive(false);
        return sign;
    }

    GameObject Button(string name)
    {
        GameObject button = new GameObject(name);
        GameObject label = new GameObject("Text");
        label.AddComponent<Text>();
        label.transform.SetParent(button.transform);
        button.AddComponent<AudioSource>();
        buttonz tap = button.AddComponent<buttonz>();
        tap.successSound = new AudioClip { name = "success" };
        tap.failSound = new AudioClip { name = "fail" };
        tap.pic = pic;
        tap.fail = fail;
        tap.success = success;
        tap.Namesobj = Namesobj;
        return button;
    }

    public string Label(GameObject button)
    {
        return button.GetComponentInChildren<Text>().text;
    }

    public string Screen()
    {
        return "picture: " + pic.GetComponent<RawImage>().texture.name + " | 1: " + Label(button1) + " | 2: " + Label(button2)
            + " | " + score.GetComponent<Text>().text + (success.activeSelf ? " | SUCCESS" : "")
            + (fail.activeSelf ? " | FAIL" : "") + (finalSuccess.activeSelf ? " | ALL SOLVED" : "");
    }

    // One frame: runs the command, prints the screen, runs the coroutines (printing the screen again
    // if they changed it), and loads the scene anew if the scripts asked to. Returns the scene loaded.
    public Scene Play(string command)
    {
        switch (command)
        {
            case "1": button1.GetComponent<buttonz>().thisButton(); break;
            case "2": button2.GetComponent<buttonz>().thisButton(); break;
            case "rate": game.rate(); break;
            case "more": game.more(); break;
            case "reset": game.reset(); break;
            case "quit": game.quit(); break;
            case "replay": game.replay(); break;
            default:
                Console.WriteLine("commands: 1, 2 (tap an answer), rate, more, reset, quit, replay");
                return this;
        }
        string shown = Screen();
        Console.WriteLine(shown);
        MonoBehaviour.RunCoroutines();
        string now = Screen();
        if (now != shown)
        {
            Console.WriteLine(now);
        }
        return Application.levelToLoad < 0 ? this : Load();
    }
}
