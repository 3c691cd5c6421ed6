/*
 * Runs a two-choice picture quiz. create picks an item index, puts that item's picture on pic and
 * its two words on the buttons in random order, and shows a score summed from PlayerPrefs. buttonz
 * reads globalNumber to save a solved item as 5 under spScore plus that index, then calls create
 * again. Main fills the word pairs that create indexes into. The remaining methods are button
 * actions for opening web pages, wiping saved data, quitting and reloading the scene.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class wordsPics : MonoBehaviour
{

    public GameObject button1;
    public GameObject button2;
    /// <summary>
    /// Looked up by the same index as words, so Sprites[i] is the picture for the pair words[i].
    /// </summary>
    public Texture[] Sprites = new Texture[50]; //size based on number of Sprites
    public GameObject pic;
    public GameObject score;

    /// <summary>
    /// number and number2 are the pair positions shown on button1 and button2; create always leaves
    /// them as 0 and 1 in one order or the other.
    /// </summary>
    public int number;
    public int number2;
    [NonSerialized()]
    public static int word;
    /// <summary>
    /// Static and shared by every instance; create zeroes and re-sums it, so it matches PlayerPrefs
    /// only right after a create call.
    /// </summary>
    [NonSerialized()]
    public static int totalScore;
    /// <summary>
    /// Index of the item on screen, set by create; buttonz appends it to spScore to mark that item
    /// solved.
    /// </summary>
    public int globalNumber;

    /// <summary>
    /// Starts at 0 unless set in the Inspector; Start shows finalSuccess only while it is 0 and
    /// then sets it to 1.
    /// </summary>
    public int monkey;

    public GameObject finalSuccess;

    /// <summary>
    /// Each inner list is one item's pair of words; Main adds them, and create reads words.Count
    /// and words[index][0 or 1].
    /// </summary>
    public List<List<string>> words = new List<List<string>>();

    /// <summary>
    /// The finalSuccess check runs after create, so totalScore is the total that create has just
    /// recomputed from PlayerPrefs.
    /// </summary>
    public virtual void Start()
    {

        create();
        if (totalScore >= 395 && monkey == 0)
        {
            finalSuccess.SetActive(true);
            monkey = 1;
        }
    }

    public virtual void create()
    {
        // Reset first because the static total would otherwise keep adding onto the previous
        // round's sum.
        totalScore = 0;

        // Sums keys spScore0 through spScore79; a key never written reads as 0, so with each
        // solved item stored as 5, three solved items give 15.
        for (int i = 0; i < 80; i++)
        {
            totalScore += PlayerPrefs.GetInt("spScore" + i);

        }

        // The int overload of Random.Range excludes its upper bound, so rando is an index from 0
        // to words.Count - 1.
        int rando = UnityEngine.Random.Range(0, words.Count);

        // When totalScore equals 420 the reroll is skipped and the first random pick is used as
        // is.
        if (totalScore != 420)
        {
 
            // Rerolls while the picked item's key holds 5, so items not yet solved come up before
            // solved ones.
            while (PlayerPrefs.GetInt("spScore" + rando) == 5)
            {
                rando = UnityEngine.Random.Range(0, words.Count);

                // totalScore does not change inside the loop, so at 395 or more this exits after a
                // single reroll, whose result is kept even if that item is also solved.
                if (totalScore >= 395)
                {
                    break;
                }
            }

        }

        globalNumber = rando;

        // Random 0 or 1 picks which word of the pair goes on button1. For example, number 1 gives
        // number2 0, putting words[rando][1] on button1 and words[rando][0] on button2.
        number = UnityEngine.Random.Range(0, 2);

        Debug.Log(number);

        if (number == 0)
        {
            number2 = 1;
        }

        if (number == 1)
        {
            number2 = 0;
        } 

        button1.GetComponentInChildren<Text>().text = words[rando][number];
        button2.GetComponentInChildren<Text>().text = words[rando][number2];


        // The same rando indexes Sprites, keeping the picture matched with its word pair; buttonz
        // later compares a button label with a texture name.
        pic.GetComponentInChildren<RawImage>().texture = Sprites[rando];
        score.GetComponent<Text>().text = "Your Score: " + totalScore;



    }

    public virtual void rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.DraviVex.CatsandWords");

    }

    public virtual void more()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Dizzy+Heights");

    }

    /// <summary>
    /// Deletes every saved key, including all spScore entries, so the next create sums a total of
    /// 0.
    /// </summary>
    public virtual void reset()
    {
        PlayerPrefs.DeleteAll();

    }

    public virtual void quit()
    {
        Application.Quit();

    }

    public virtual void replay()
    {
        // Reloads the current scene. The static totalScore keeps its value until create recalculates
        // it.
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Adds 79 pairs in index order; position i here must line up with Sprites[i], and create only
    /// has items to pick from after this has run.
    /// </summary>
    public virtual void Main()
    {
        words.Add(new List<string>(new String[] { "Angry", "Happy" }));
        words.Add(new List<string>(new String[] { "Annoyed", "Pleased" }));
        words.Add(new List<string>(new String[] { "Assessing", "Swimming" }));
        words.Add(new List<string>(new String[] { "Befriending", "Jumping" }));
        words.Add(new List<string>(new String[] { "Biting", "Relaxing" }));
        words.Add(new List<string>(new String[] { "Bolt", "Stay" }));
        words.Add(new List<string>(new String[] { "Bored", "Interested" }));
        words.Add(new List<string>(new String[] { "Boxing", "Cuddling" }));
        words.Add(new List<string>(new String[] { "Camping", "Sitting" }));
        words.Add(new List<string>(new String[] { "Catching", "Throwing" }));
        words.Add(new List<string>(new String[] { "Chilling", "Rushing" }));
        words.Add(new List<string>(new String[] { "Climbing", "Standing" }));
        words.Add(new List<string>(new String[] { "Counting", "Running" }));
        words.Add(new List<string>(new String[] { "Cuddling", "Blending" }));
        words.Add(new List<string>(new String[] { "Dancing", "Thinking" }));
        words.Add(new List<string>(new String[] { "Daydreaming", "Falling" }));
        words.Add(new List<string>(new String[] { "Decisive", "Hopeless" }));
        words.Add(new List<string>(new String[] { "Delighted", "Smug" }));
        words.Add(new List<string>(new String[] { "Disappointed", "Afraid" }));
        words.Add(new List<string>(new String[] { "Discovering", "Bothered" }));
        words.Add(new List<string>(new String[] { "Disgusted", "Tasting" }));
        words.Add(new List<string>(new String[] { "Dress-up", "Pushing" }));
        words.Add(new List<string>(new String[] { "Drinking", "Reading" }));
        words.Add(new List<string>(new String[] { "Eating", "Sleeping" }));
        words.Add(new List<string>(new String[] { "Exhausted", "Thrilled" }));
        words.Add(new List<string>(new String[] { "Exhilarated", "Bored" }));
        words.Add(new List<string>(new String[] { "Explaining", "Yelling" }));
        words.Add(new List<string>(new String[] { "Flabbergasted", "Annoyed" }));
        words.Add(new List<string>(new String[] { "Gardening", "Sleeping" }));
        words.Add(new List<string>(new String[] { "Gazing", "Jumping" }));
        words.Add(new List<string>(new String[] { "Glowing", "Hiding" }));
        words.Add(new List<string>(new String[] { "Hanging-Out", "Staying" }));
        words.Add(new List<string>(new String[] { "Headache", "Pausing" }));
        words.Add(new List<string>(new String[] { "Hiding", "Attacking" }));
        words.Add(new List<string>(new String[] { "Hissing", "Skateboarding" }));
        words.Add(new List<string>(new String[] { "Holding-On", "Moving" }));
        words.Add(new List<string>(new String[] { "Hugging", "Reading" }));
        words.Add(new List<string>(new String[] { "Hunched-Over", "Drinking" }));
        words.Add(new List<string>(new String[] { "Hunting", "Happy" }));
        words.Add(new List<string>(new String[] { "Itching", "Eating" }));
        words.Add(new List<string>(new String[] { "Judging", "Explaining" }));
        words.Add(new List<string>(new String[] { "Jumping", "Gazing" }));
        words.Add(new List<string>(new String[] { "Landing", "Headache" }));
        words.Add(new List<string>(new String[] { "Licking", "Glowing" }));
        words.Add(new List<string>(new String[] { "Making a Wish", "Landing" }));
        words.Add(new List<string>(new String[] { "Nibbling", "Surprised" }));
        words.Add(new List<string>(new String[] { "Observing", "Screaming" }));
        words.Add(new List<string>(new String[] { "Peeking", "Hugging" }));
        words.Add(new List<string>(new String[] { "Playing", "Thinking" }));
        words.Add(new List<string>(new String[] { "Problem-Solving", "Wrestling" }));
        words.Add(new List<string>(new String[] { "Reaching", "Winking" }));
        words.Add(new List<string>(new String[] { "Reading", "Fixing" }));
        words.Add(new List<string>(new String[] { "Rolling", "Walkng" }));
        words.Add(new List<string>(new String[] { "Running", "Waiting" }));
        words.Add(new List<string>(new String[] { "Scared", "Turning" }));
        words.Add(new List<string>(new String[] { "Scratching", "Reaching" }));
        words.Add(new List<string>(new String[] { "Screaming", "Rolling" }));
        words.Add(new List<string>(new String[] { "Sitting", "Scared" }));
        words.Add(new List<string>(new String[] { "Skateboarding", "Peeking" }));
        words.Add(new List<string>(new String[] { "Sleeping", "Licking" }));
        words.Add(new List<string>(new String[] { "Smelling", "Hunting" }));
        words.Add(new List<string>(new String[] { "Sneaking", "Itching" }));
        words.Add(new List<string>(new String[] { "Spying", "Landing" }));
        words.Add(new List<string>(new String[] { "Standing", "Sitting" }));
        words.Add(new List<string>(new String[] { "Staring", "Screaming" }));
        words.Add(new List<string>(new String[] { "Stretching", "Humbled" }));
        words.Add(new List<string>(new String[] { "Sunbathing", "Washing" }));
        words.Add(new List<string>(new String[] { "Surprised", "Bored" }));
        words.Add(new List<string>(new String[] { "Thinking", "Telling" }));
        words.Add(new List<string>(new String[] { "Turning", "Unmoved" }));
        words.Add(new List<string>(new String[] { "Vacationing", "Working" }));
        words.Add(new List<string>(new String[] { "Waiting", "Chasing" }));
        words.Add(new List<string>(new String[] { "Waking-Up", "Mean" }));
        words.Add(new List<string>(new String[] { "Walking", "Running" }));
        words.Add(new List<string>(new String[] { "Warm-Up", "Laughing" }));
        words.Add(new List<string>(new String[] { "Weirded-Out", "Smiling" }));
        words.Add(new List<string>(new String[] { "Winking", "Hoarding" }));
        words.Add(new List<string>(new String[] { "Wrestling", "Explaining" }));
        words.Add(new List<string>(new String[] { "Yawning", "Fixing" }));

    }
}
