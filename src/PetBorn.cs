/*
 * Plays one-shot blink and breath clips through the object's AudioSource, and hands the pet from
 * its birth sequence to normal play by enabling the interface, starting the pet and loading its
 * state.
 */
using UnityEngine;

public class PetBorn : MonoBehaviour {
    private AudioSource source;
    public AudioClip blinkSound;
    public AudioClip breathSound;

    private void Awake() {
        source = GetComponent<AudioSource>();
    }

    public void PlayBlinkSound() {
        source.PlayOneShot(blinkSound);
    }

    public void PlayBreathSound() {
        source.PlayOneShot(breathSound);
    }

    public void StarLiving() {
        GameObject.Find("MainGameControl").GetComponent<GameStartSetup>().EnableInterface();
        GameData.instance.pet.StartLiving();
        GameObject.Find("PetControl").GetComponent<PetControl>().LoadPetInit();
        // Destroying the parent also removes this component, so this step runs last, after the
        // setup calls.
        Destroy(transform.parent.gameObject);
    }
}
