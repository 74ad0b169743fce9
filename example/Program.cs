using System;
using System.Linq;
using UnityEngine;
using UnityEngine.InputSystem;

// Starts Breadbox as the Unity player would: the intro, the main menu, then the model named on the command line.
public static class Program
{
    public static int Main(string[] args)
    {
        // With no argument the C64 scene is started.
        string model = args.Length > 0 ? args[0] : "C64";
        if (!Scenes.Models.Contains(model))
        {
            Console.WriteLine("Unknown model '" + model + "'. Choose one of: " + string.Join(", ", Scenes.Models));
            // Exit code 2 for an unknown model, before any scene is registered or loaded.
            return 2;
        }
        Scenes.Register();
        Host.LoadScene(Scenes.Intro);
        Host.RunFrames(3);

        // A key press ends the intro; its animation then calls its event.
        Keyboard.current.Press(Key.Space);
        // One frame runs with Space held before it is released.
        Host.Tick();
        Keyboard.current.Release(Key.Space);
        var starter = UnityEngine.Object.FindObjectOfType<Starter>();
        // The host does not run animation events, so the intro's exit event is called here, and
        // only when the press set the "Exit" trigger.
        if (starter.starterCameraAnim.IsTriggerSet("Exit"))
        {
            starter.GotoFirstScene();
        }
        Host.RunFrames(3);

        // Pick the model as a click would; the menu's "StartScene" animation ends with its event.
        GameObject.Find("Computer_" + model).GetComponent<ComputerItemController>().Select();
        // StartScene follows Select directly, in the order the click and the menu's animation
        // would call them.
        UnityEngine.Object.FindObjectOfType<FieldMainMenuUIController>().StartScene();
        Host.RunFrames(5);
        Debug.Log("Scene " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name + " is running");
        Scenes.PowerOnAndOff();

        Host.Quit();
        return 0;
    }
}
