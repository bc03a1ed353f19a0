/*
 * Assembles a helicopter with rigidbody, audio, crash, voice and MainFan components, wires in
 * child objects and named clips, and sets the main camera; the tests reuse Build for each fixture.
 * Main drives it through frames, messages and a water hit, then prints whether it is still in the
 * scene.
 */
using UnityEngine;

public static class Program
{
    public static GameObject Build()
    {
        var heli = new GameObject("Helicopter");
        heli.AddComponent<Rigidbody>();
        heli.AddComponent<AudioSource>();
        // AddComponent has already run Awake, so the fields assigned below are seen only from
        // Start onward.
        var crash = heli.AddComponent<HeliAddForce>();
        crash.explode = new GameObject("Explosion");
        crash.explode.transform.parent = heli.transform;
        crash.explode.SetActive(false);
        crash.audioClip = new AudioClip { name = "Explosion" };
        var voice = heli.AddComponent<HeliVoiceController>();
        voice.audioClip = [new AudioClip { name = "Voice 1" }, new AudioClip { name = "Voice 2" }];
        voice.powerUps = [new AudioClip { name = "Power-up" }];
        voice.LevelUpSounds = [new AudioClip { name = "Level-up", length = 2 }];
        var fan = new GameObject("MainFan");
        fan.transform.parent = heli.transform;
        fan.AddComponent<HeliMainFan>().Speed = 10;
        Camera.main = new GameObject("Camera").AddComponent<Camera>();
        return heli;
    }

    public static void Main()
    {
        var heli = Build();
        // 960 frames at 1/60 s each is 16 seconds of simulated time.
        Engine.Run(960);
        heli.SendMessage("PowerUpSound");
        heli.SendMessage("LevelUp");
        heli.SendMessage("OnTriggerEnter", new GameObject("Sea") { tag = "Water" }.AddComponent<Collider>());
        Engine.Run(180);
        MonoBehaviour.print("Helicopter in the scene: " + Engine.Scene.Contains(heli));
    }
}
