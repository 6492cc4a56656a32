/*
 * Scrap item behaviour that picks random voice clips for its grab and drop sounds and, while it
 * lies on the ground, plays a random idle clip every twenty seconds. The onTheGround flag, set by
 * DiscardItem and cleared by GrabItem, gates the idle timer in FixedUpdate. DiscardItem also
 * restarts that timer, so the first idle clip comes a full delay after a drop.
 */
using System;
using UnityEngine;
using LCSoundTool;
using BepInEx;

public class BansheegoItem : PhysicsProp
{
    //----VARIABLES----//
    private Animator animator;
    /// <summary>
    /// Each clip array is filled once in Awake from the mod's Audios folder through SoundTool.
    /// </summary>
    private AudioClip[] grabSounds_Player, grabSounds_Enemy, dropSounds, aloneSounds;
    float elapsedTime;
    AudioSource AS;
    float yPos;
    /// <summary>
    /// Starts true, so a freshly spawned item runs its idle timer before anyone has held it.
    /// </summary>
    private bool onTheGround = true, grabbedByEnemy;
    private float delayBetweenRandomSounds = 20f;
    private const string modFolder = "belmelin-AleatoriedadesCompany"; // THIS CORRESPONDS TO THE CATALOG FOLDER; MUST BE CHANGED FOR EVERY MOD OTHERWISE SOUNDS WON'T BE LOADED!



    //----UBIQUITIES----//
    private void Awake()
	{
        AS = GetComponent<AudioSource>();
		animator = GetComponent<Animator>();

        // Loading Sounds
        dropSounds = new AudioClip[] { SoundTool.GetAudioClip(modFolder, "Audios", "Bansheego_Ahnn.mp3"),
                                       SoundTool.GetAudioClip(modFolder, "Audios", "Bansheego_NaoMeDeixa_1.mp3"),
                                       SoundTool.GetAudioClip(modFolder, "Audios", "Bansheego_NaoMeDeixa_2.mp3"),
                                       SoundTool.GetAudioClip(modFolder, "Audios", "Bansheego_NaoMeDeixa_3.mp3") };
        aloneSounds = new AudioClip[] { SoundTool.GetAudioClip(modFolder, "Audios", "Bansheego_Ahnn.mp3"),
                                        SoundTool.GetAudioClip(modFolder, "Audios", "Bansheego_AlguemAe_1.mp3"),
                                        SoundTool.GetAudioClip(modFolder, "Audios", "Bansheego_AlguemAe_2.mp3") };
        grabSounds_Player = new AudioClip[] { SoundTool.GetAudioClip(modFolder, "Audios", "Bansheego_Oii.mp3") };
        grabSounds_Enemy = new AudioClip[] { SoundTool.GetAudioClip(modFolder, "Audios", "Bansheego_MeSalva_1.mp3"), SoundTool.GetAudioClip(modFolder, "Audios", "Bansheego_MeSalva_2.mp3"), SoundTool.GetAudioClip(modFolder, "Audios", "Bansheego_MeSalva_3.mp3") };
    }

    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime returns the fixed step, so elapsedTime adds up seconds.
    /// Once it reaches delayBetweenRandomSounds (20), the ratio is at least 1, a clip plays and the
    /// timer restarts from zero, dropping any overshoot.
    /// </summary>
    private void FixedUpdate()
    {
        if (!onTheGround)
            return;

        elapsedTime += Time.deltaTime;
        float completionPercentage = elapsedTime / delayBetweenRandomSounds;

        if (completionPercentage >= 1f)
        {
            SendRandomAloneSound();
            elapsedTime = 0f;
        }
    }

    //----METHODS-----//
    private void SendRandomAloneSound()
    {
        // Random.Range with int arguments excludes the maximum, so indices run from 0 to Length -
        // 1; for aloneSounds that is 0, 1 or 2.
        int randomNum = UnityEngine.Random.Range(0, aloneSounds.Length);
        AS.PlayOneShot(aloneSounds[randomNum], 1f);
    }

    //----ITEM EVENTS----//
    public override void DiscardItem()
	{
        int randomNum = UnityEngine.Random.Range(0, dropSounds.Length);
        // The clip is set on itemProperties before the base call, so the base drop handling picks
        // up this choice.
        itemProperties.dropSFX = dropSounds[randomNum];
        base.DiscardItem(); // We play the animation after dropping so it doesn't interfere with the drop sound.
        animator.Play("OnGround");
        elapsedTime = 0f;
        onTheGround = true;
        grabbedByEnemy = false;
	}
    public override void GrabItem()
    {
        int randomNum = UnityEngine.Random.Range(0, grabSounds_Player.Length);
        itemProperties.grabSFX = grabSounds_Player[randomNum];
        base.GrabItem(); // We play the animation after grabbing so it doesn't interfere with the grab sound.
        animator.Play("BeingHeld");
        onTheGround = false;
    }
}
