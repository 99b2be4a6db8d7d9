/*
 * Runs four level scripts through set runs of frames, tilt, touches and clicks, and prints how
 * each ended. Each Level method goes through Load, then fills the script's fields before sending
 * Awake, so Awake sees them. Frames and Touch reach the script only by message.
 */
using UnityEngine;
using UnityEngine.UI;
using static System.Console;

// Does the engine's part: builds each level's objects, sets their fields as the inspector would,
// sends Awake, then runs frames.
public static class Program {

    static void Main () {
        var level3 = Level3();
        // Load fixed deltaTime at 0.02, so 101 frames are just over the 2 seconds the printed line
        // names.
        Frames(level3, 101);
        Input.acceleration = Vector3.left;
        Frames(level3, 10);
        float x = level3.imgWF.transform.position.x;
        // Sets the flag on the controller Load made for this level; the next 100 frames are 2
        // seconds.
        gameController.instance.isWin = true;
        Frames(level3, 100);
        WriteLine($"level3: {level3.count} banana sprites in 2 s, tilt left: imgWF at x {x}, won 2 s ago: at {level3.imgWF.transform.eulerAngles.z} degrees");

        foreach (var tag in new[] { "Tri", "NoTri", "Wall" }) {
            // A new level per tag also brings a new gameController, so isFail starts false on each
            // pass.
            var light = Level23();
            Touch(light, tag);
            WriteLine($"level23_light: touched by {tag}: removed {light.gameObject == null}, failed {gameController.instance.isFail}");
        }

        var level25 = Level25();
        level25.isOne = true;
        Frames(level25, 20);
        x = level25.imgP.transform.position.x;
        level25.isWin = true;
        Frames(level25, 1);
        WriteLine($"level25: Y removed {level25.imgY == null}, P waited at x {x}, isWin set: won {gameController.instance.isWin}");

        var level26 = Level26();
        Frames(level26, 200);
        x = level26.imgBird.transform.position.x;
        // The tests expect x 600 after 200 frames and x 0 after this one more frame.
        Frames(level26, 1);
        level26.isEnter = true;
        level26.btnPlay.onClick.Invoke();
        WriteLine($"level26: bird at x {x}, then {level26.imgBird.transform.position.x}; Play while in: won {gameController.instance.isWin}");
    }

    // Each level's scene holds a gameController.
    static T Load<T> () where T : MonoBehaviour, new() {
        // These are static, so a tilt or a timeScale of 0 left by an earlier run would otherwise
        // carry into this level.
        Time.timeScale = 1;
        Time.deltaTime = 0.02f;
        Input.acceleration = default;
        // The controller is awoken first, so instance already points at this level's controller
        // when the level script is built.
        Awake(new GameObject().AddComponent<gameController>());
        return new GameObject().AddComponent<T>();
    }

    static T Awake<T> (T script) where T : MonoBehaviour {
        script.gameObject.SendMessage("Awake");
        return script;
    }

    static GameObject At (float x, float y) => new GameObject { transform = { position = new Vector3(x, y, 0) } };

    public static void Frames (MonoBehaviour script, int count) {
        for (int i = 0; i < count; i++)
            script.gameObject.SendMessage("Update");
    }

    public static void Touch (level23_light light, string tag) {
        // The touching object is new and carries only the tag and a Collider2D, and that collider
        // is the message's one argument.
        light.gameObject.SendMessage("OnTriggerEnter2D", new GameObject { tag = tag }.AddComponent<Collider2D>());
    }

    public static level3 Level3 () {
        var level = Load<level3>();
        level.imgWF = new GameObject();
        level.imgBanana = new GameObject().AddComponent<Image>();
        level.banana = new Sprite[11];
        for (int i = 0; i < 11; i++)
            level.banana[i] = new Sprite();
        level.speed = 1;
        return Awake(level);
    }

    public static level23_light Level23 () => Awake(Load<level23_light>());

    // Y and P start at 0; point 0 is at x 4, point 1 above it, point 2 at x 8.
    public static level25 Level25 () {
        var level = Load<level25>();
        level.imgY = new GameObject();
        level.imgP = new GameObject();
        level.imgOpen = new[] { At(4, 0), At(4, 3) };
        level.imgClose = new[] { At(4, 0), At(4, 3), At(8, 0) };
        return Awake(level);
    }

    public static level26 Level26 () {
        var level = Load<level26>();
        level.btnPlay = new GameObject().AddComponent<Button>();
        level.imgBird = new GameObject();
        return Awake(level);
    }
}
