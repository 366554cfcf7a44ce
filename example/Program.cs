// The start: builds one scene from the game's scripts, wired as the inspector would, and plays it from keys
// typed on standard input, one line a frame ("N keys" holds them for N frames), printing what a player sees.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Builds one Scene, then passes each input line to Scene.Play until input ends or a script has
// asked to quit. Play presses the line's keys, runs Host.Step for the requested frames, releases
// the keys and returns Show's status line. Scene holds no game rules of its own: it fills the
// scripts' public fields and keeps references to the player parts, texts, audio and dialogue
// renderers that Show reads back.
Scene scene = Scene.Build();
string line;
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
{
    Console.WriteLine(scene.Play(line));
}

public class Scene
{
    GameObject player;
    Animator animator;
    SpriteRenderer playerSprite;
    Transform camera;
    Text score;
    Text grass;
    AudioSource music;
    /// <summary>
    /// Every renderer made by Dialogue, in creation order, which is the order Show lists the
    /// visible ones in.
    /// </summary>
    List<SpriteRenderer> dialogues = new List<SpriteRenderer>();

    public static Scene Build()
    {
        Scene scene = new Scene();
        GameObject player = scene.player = new GameObject("Player");
        PlayerMovement movement = player.AddComponent<PlayerMovement>();
        movement.rb = player.AddComponent<Rigidbody2D>();
        movement.animator = scene.animator = player.AddComponent<Animator>();
        // The same SpriteRenderer goes to LayerChanger and into playerSprite, so Show prints the
        // sorting order of the renderer that script was given.
        player.AddComponent<LayerChanger>().renderer = scene.playerSprite = player.AddComponent<SpriteRenderer>();

        scene.camera = At(new GameObject("Main Camera"), 0, 0, -10).transform;
        scene.camera.gameObject.AddComponent<CameraFollow>().playerTank = player.transform;

        foreach ((float x, int score) in new[] { (3f, 2), (-3f, 3) })
        {
            GameObject item = At(new GameObject("Item"), x, 0);
            PickingUp pickingUp = item.AddComponent<PickingUp>();
            pickingUp.player = player;
            pickingUp.self = item;
            pickingUp.score = score;
        }
        foreach (float y in new[] { 3f, -3f })
        {
            GameObject tuft = At(new GameObject("Grass"), 0, y);
            PickingUpGrass pickingUp = tuft.AddComponent<PickingUpGrass>();
            pickingUp.player = player;
            pickingUp.self = tuft;
        }

        GameObject howdy = At(new GameObject("Howdy"), 6, 0);
        // Both talkers on Howdy share this text. One has the range 0 to 2 (howdy1, howdy2) and the
        // other 5 to 5 (howdy3, howdy4), and the tests see no dialogue at a score of 3.
        SpriteRenderer howdyText = scene.Dialogue("text_howdy");
        scene.Wire(howdy.AddComponent<Interactable>(), howdyText, 0, 2, "howdy1", "howdy2");
        scene.Wire(howdy.AddComponent<Interactable>(), howdyText, 5, 5, "howdy3", "howdy4");
        GameObject fatman = At(new GameObject("Fatman"), -6, 0);
        scene.Wire(fatman.AddComponent<Interactable>(), scene.Dialogue("text_fatman"), -1, 5, "fatman1", "fatman2");
        GameObject cow = At(new GameObject("Cow"), 0, 6);
        SpriteRenderer mooText = scene.Dialogue("text_moo");
        scene.Wire(cow.AddComponent<InteractableCow>(), mooText, 0, 0, "moo1");
        // The cow's ranges are 0 to 0 and 1 to int.MaxValue; the tests see moo1 at a grass count
        // of 0 and moo2 at 1.
        scene.Wire(cow.AddComponent<InteractableCow>(), mooText, 1, int.MaxValue, "moo2", "moo3");

        GameObject counter = new GameObject("Counter");
        scene.score = counter.AddComponent<Text>();
        // The items Text sits on the counter's own object, while the grass Text has an object of
        // its own and reaches ScoreCounter only through its grass field; Scene keeps both so it
        // can print them.
        counter.AddComponent<ScoreCounter>().grass = scene.grass = new GameObject("Grass Counter").AddComponent<Text>();
        GameObject music = new GameObject("Music");
        scene.music = music.AddComponent<AudioSource>();
        music.AddComponent<MuteMusic>();
        GameObject menu = new GameObject("Menu");
        menu.AddComponent<ExitGame>();
        SceneLoad sceneLoad = menu.AddComponent<SceneLoad>();
        sceneLoad.scene1 = "Farm";
        sceneLoad.scene2 = "Village";
        sceneLoad.music = music;
        return scene;
    }

    static GameObject At(GameObject gameObject, float x, float y, float z = 0)
    {
        gameObject.transform.position = new Vector3(x, y, z);
        return gameObject;
    }

    SpriteRenderer Dialogue(string textName)
    {
        SpriteRenderer text = new GameObject(textName).AddComponent<SpriteRenderer>();
        // Texts start inactive, so Show reports no dialogue until a script activates one.
        text.gameObject.SetActive(false);
        dialogues.Add(text);
        return text;
    }

    // Interactable and InteractableCow share their public fields but no type, as the inspector sees them.
    void Wire(dynamic talk, SpriteRenderer text, int min, int max, params string[] sprites)
    {
        talk.player = player;
        talk.textGameObject = text.gameObject;
        talk.textSprite = text;
        // Each call makes its own _box object, so two talkers on one character share the text but
        // not the box.
        talk.textGameObject2 = new GameObject(text.gameObject.name + "_box");
        talk.dialogueOptionMin = min;
        talk.dialogueOptionMax = max;
        talk.napisy = sprites.Select(sprite => new Sprite { name = sprite }).ToList();
    }

    public string Play(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The gizmos line runs OnDrawGizmosSelected on every active script without stepping a
        // frame; the stub Gizmos prints each drawing before the status line.
        if (line.Trim() == "gizmos")
        {
            Host.Send("OnDrawGizmosSelected");
            return Show();
        }
        int frames = 1;
        foreach (string word in words)
        {
            // A number sets the frame count, and the last number wins. Any other word is tried as
            // a KeyCode, ignoring case, then with Arrow appended, so "up" becomes UpArrow; unknown
            // words are ignored. For example, "2 up right" holds UpArrow and RightArrow for two
            // frames.
            if (int.TryParse(word, out int count))
            {
                frames = count;
            }
            else if (Enum.TryParse(word, true, out KeyCode key) || Enum.TryParse(word + "Arrow", true, out key))
            {
                Input.Press(key);
            }
        }
        // A count of 0 or less steps nothing, and stepping stops as soon as a script quits.
        for (int frame = 0; frame < frames && !Application.quitRequested; frame++)
        {
            Host.Step();
        }
        // Releasing the keys here keeps them from carrying into the next line.
        Input.ReleaseAll();
        return Show();
    }

    string Show()
    {
        string shown = string.Join(", ", dialogues.Where(text => text.gameObject.activeSelf).Select(text => text.gameObject.name + " " + text.sprite.name));
        return $"player {player.transform.position} walk ({animator.GetFloat("Horizontal")}, {animator.GetFloat("Vertical")}) speed {animator.GetFloat("Speed")}"
            + $" order {playerSprite.sortingOrder} | camera {camera.position} | items{score.text} grass{grass.text} | dialogue {(shown == "" ? "none" : shown)}"
            + $" | music {(music.mute ? "muted" : "on")} | scenes {string.Join(", ", SceneManager.asked)}{(Application.quitRequested ? " | quit" : "")}";
    }
}
