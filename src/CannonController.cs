/*
 * Rotates the cannon head each frame in a direction that ChangeRotation flips, and fires one bomb
 * per spawn point of the linked view. When an object named Missile enters its trigger, it
 * vibrates, plays an explosion, spawns particles and destroys itself. After a short wait, it
 * schedules a rewarded video dialog or game over on the UI.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;

public class CannonController : MonoBehaviour
{
    public float speedY;
    public CannonViewController cannon;
    public Transform cannonHead;
    public UISelection ui;
    public int integer;
    /// <summary>
    /// Starts true, so the first ChangeRotation call turns the head in the negative direction.
    /// </summary>
    private bool nextTurnNegative = true;

    // Use this for initialization
    void Start()
    {
        ui = FindObjectOfType<UISelection>();
    }

    // Update is called once per frame
    void Update()
    {
        // The integer field is the direction multiplier, so while it is 0 the head stays still.
        cannonHead.Rotate(0, speedY * Time.deltaTime * integer, 0);
    }

    public void ChangeRotation()
    {
        if (nextTurnNegative == true)
        {
            integer = -1;
            nextTurnNegative = false;
        }
        else
        {
            integer = 1;
            nextTurnNegative = true;
        }
    }

    public void FireBomb()
    {
        SoundController.Instance.PlaySound(SoundClip.fireBomb);
        // The bombCount value must not exceed the number of bombSpawnPoints entries.
        for (int i = 0; i < cannon.bombCount; i++)
        {
            Instantiate(cannon.bomb, cannon.bombSpawnPoints[i].position, cannon.bombSpawnPoints[i].rotation);
        }
    }

    public void DestroyMe()
    {
        Instantiate(cannon.destructionParticles, transform.position, transform.rotation);
        StartCoroutine("DestroyCannon");
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Missile")
        {
            Handheld.Vibrate();
            SoundController.Instance.PlaySound(SoundClip.explosion);
            DestroyMe();
            Destroy(other.gameObject);
        }
    }

    IEnumerator DestroyCannon()
    {
        yield return new WaitForSeconds(0.2f);
        // The dialog is offered only once a rewarded video has not yet been used and an ad is
        // ready.
        if (ui.isRewardedVideo == false && Advertisement.IsReady("rewardedVideo") == true)
        {
            // Invoke runs on the UI object, so the delayed call still fires after this cannon is
            // destroyed below.
            ui.Invoke("ShowRewardedVideoDialog", 3f);
        }
        else
        {
            ui.Invoke("SetGameOverStage", 3f);
        }
        Destroy(gameObject);
    }
}
