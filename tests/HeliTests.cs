/*
 * Drives a fresh helicopter from Program.Build through simulated frames and checks forces, rotor
 * spin, crash removal, voice timing and power-up audio. Engine's scene, coroutines and clock are
 * static, so objects and time from earlier tests persist, and each assertion brackets a frame
 * window counted from this test's own Run calls.
 */
using UnityEngine;
using static UnityEngine.Engine;
using Xunit;
using static Xunit.Assert;

public class HeliTests
{
    readonly GameObject heli = Program.Build();
    AudioSource Source => heli.GetComponent<AudioSource>();
    HeliVoiceController Voice => heli.GetComponent<HeliVoiceController>();

    [Fact]
    public void LaunchAndMainRotor()
    {
        Run(60);
        var body = heli.GetComponent<Rigidbody>();
        Equal(200, body.force.x, 2);
        Equal(1000, body.force.y, 2);
        Equal(0.67, body.torque.x, 2);
        // FindLast picks this test's fan, since fans built by earlier tests may remain in the
        // static scene.
        Equal(600, Scene.FindLast(g => g.name == "MainFan").transform.eulerAngles.y);
    }

    [Fact]
    public void CrashOnlyIntoWater()
    {
        var explode = heli.GetComponent<HeliAddForce>().explode;
        void Hit(string tag) => heli.SendMessage("OnTriggerEnter", new GameObject(tag) { tag = tag }.AddComponent<Collider>());
        Hit("Rock");
        False(explode.activeSelf);
        Hit("Water");
        True(explode.activeSelf);
        // The helicopter is still present after 119 frames, and after 121 it is gone together with
        // its Explosion child, so removal falls in that window of about two seconds.
        Run(119);
        Contains(heli, Scene);
        Run(2);
        DoesNotContain(Scene, g => g.transform.root == heli.transform);
    }

    [Fact]
    public void VoiceLines()
    {
        Run(894);
        Null(Source.clip);
        Run(12);
        Contains(Source.clip, Voice.audioClip);
        // The clip is cleared so that a later non-null clip shows a new assignment rather than the
        // one just checked.
        Source.clip = null;
        Voice.Stop = true;
        Run(906);
        Null(Source.clip);
        Voice.Stop = false;
        Constants.soundOn = false;
        Run(1);
        Constants.soundOn = true;
        Run(12);
        Null(Source.clip);
    }

    [Fact]
    public void PowerUpAndLevelUp()
    {
        Voice.Mute();
        Voice.PowerUpSound();
        Voice.LevelUp();
        Run(29);
        Null(Source.clip);
        Run(2);
        False(Source.mute);
        Contains(Source.clip, Voice.powerUps);
        Run(30);
        Contains(Source.clip, Voice.LevelUpSounds);
        False(Source.mute);
        Run(121);
        True(Source.mute);
    }
}
