/*
 * Picks an Animator state for the pet every frame from the pet data held in GameData. Start caches
 * the Animator and the pet. Update then calls ControlState, which checks the stink and sick flags
 * first. After that it uses either the action state or, when the pet is idle, its mood. The pet
 * data at each frame decides the animation, so other scripts drive it only by changing that data.
 */
using UnityEngine;

public class PetAnimatorStatus : MonoBehaviour
{

    public Animator petAnimator;

    private Pet _pet;


    void Start()
    {
        // Overwrites any Animator assigned in the Inspector with the one on this same GameObject.
        petAnimator = GetComponent<Animator>();

        _pet = GameData.instance.pet;

    }

    void Update()
    {

        ControlState();

    }


    void ControlState()
    {
        // This test passes only when the state is idle; stink then wins over sickness, and either
        // one returns before the mood switch below can run.
        if (_pet.state != Pet.enState.touching && _pet.state == Pet.enState.idle)
        {
            if (_pet.stinkOnScreen == 1 && _pet.state != Pet.enState.sleeping)
            {
                petAnimator.Play("stink");
                return;
            }
            if (_pet.sick == 1 && _pet.state != Pet.enState.sleeping)
            {
                petAnimator.Play("sad");
                return;
            }
            if (_pet.state == Pet.enState.sleeping)
            {
                petAnimator.Play("sleep");
                return;
            }
        }

        // Healing, cleaning and touching share the surprise clip; unlisted states fall back to
        // idle.
        if (_pet.state != Pet.enState.idle)
        {
            switch (_pet.state)
            {
                case Pet.enState.sleeping:
                    petAnimator.Play("sleep");
                    break;
                case Pet.enState.eating:
                    petAnimator.Play("eat");
                    break;
                case Pet.enState.healing:
                    petAnimator.Play("surprise");
                    break;
                case Pet.enState.cleaning:
                    petAnimator.Play("surprise");
                    break;
                case Pet.enState.bathing:
                    petAnimator.Play("bath");
                    break;
                case Pet.enState.playing:
                    petAnimator.Play("happy");
                    break;
                case Pet.enState.negativeAnswer:
                    petAnimator.Play("negative");
                    break;
                case Pet.enState.touching:
                    petAnimator.Play("surprise");
                    break;
                default:
                    petAnimator.Play("idle");
                    break;
            }
        }
        else
        {
            // Both exited and happy moods play happy; any other mood plays idle.
            switch (_pet.moodState)
            {
                case Pet.enMoodState.angry:
                    petAnimator.Play("angry");
                    break;
                case Pet.enMoodState.exited:
                    petAnimator.Play("happy");
                    break;
                case Pet.enMoodState.happy:
                    petAnimator.Play("happy");
                    break;
                case Pet.enMoodState.sad:
                    petAnimator.Play("sad");
                    break;
                default:
                    petAnimator.Play("idle");
                    break;
            }

        }

    }
}
