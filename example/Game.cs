// Does the Unity editor's part: builds the scene in code and runs a frame for each line of input.
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
    static GameObject player, follower, description;

    public static void Build()
    {
        player = new GameObject();
        player.AddComponent<CharacterController>();
        player.AddComponent<Animator>();
        player.AddComponent<Player>();
        player.AddComponent<RayCastHighlight>().player = player;
        for (int i = 0; i < 3; i++)
            new GameObject().transform.SetParent(player.transform);
        // The third child carries the camera. In the stub, a child keeps its parent's position and
        // angles, so the camera sees from the player's place and facing.
        var eye = player.transform.GetChild(2).gameObject;
        eye.AddComponent<Camera>();
        eye.AddComponent<MoveCamera>().parentObj = player;
        follower = new GameObject();
        follower.AddComponent<ThirdPersonCamera>().lookAt = player.transform;
        description = new GameObject { tag = "Description" };
        description.AddComponent<Text>();
        AddSelectable(new Vector3(0, 0, 5), "A red box");
        AddSelectable(new Vector3(5, 0, 5), "A blue ball");
        // Awake reaches every component before any Start, and both run only after all objects
        // exist, so components can look up others in either step.
        Send("Awake");
        Send("Start");
    }

    static void AddSelectable(Vector3 position, string text)
    {
        var selectable = new GameObject { tag = "Selectable" };
        selectable.transform.position = position;
        var materials = selectable.AddComponent<MaterialSwitch>();
        // The Renderer starts with the very instance stored as the default, so reference
        // comparisons between the two hold.
        materials.defaultMaterial = selectable.AddComponent<Renderer>().material = new Material();
        materials.highlightMaterial = new Material();
        selectable.AddComponent<DescriptionText>().text = text;
    }

    static void Send(string message)
    {
        foreach (var o in GameObject.all) o.SendMessage(message);
    }

    public static string Frame(string line)
    {
        // Expects four numbers for the axes, then key names. For example, "1 1 0 0 w" sets
        // Horizontal and Vertical to 1, both mouse axes to 0, and holds only w. Fewer than four
        // words throws.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string[] axes = { "Horizontal", "Vertical", "Mouse X", "Mouse Y" };
        for (int i = 0; i < 4; i++) Input.axes[axes[i]] = float.Parse(words[i]);
        Input.keys = words.Skip(4).ToHashSet();
        // LateUpdate follows Update for every object, so anything tracking the player reads its
        // position after this frame's move.
        Send("Update");
        Send("LateUpdate");
        return $"player {player.transform.position} turned {player.transform.eulerAngles} walking {player.GetComponent<Animator>().parameters["AnimationPar"]}, follower {follower.transform.position}, text '{description.GetComponent<Text>().text}'";
    }

    public static void Main()
    {
        Build();
        for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(Frame(line));
    }
}
