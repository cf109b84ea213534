/*
 * Toggles the rewarded-video dialog and the game-over stage; Respawn closes the dialog, sets
 * isRewardedVideo and clones cannonPrefab at spawnPoint's position and rotation.
 */
using UnityEngine;

public class UISelection : MonoBehaviour
{
    public bool isRewardedVideo;
    public GameObject rewardedVideoDialog;
    public GameObject gameOverStage;
    public GameObject cannonPrefab;
    public Transform spawnPoint;

    public void ShowRewardedVideoDialog()
    {
        rewardedVideoDialog.SetActive(true);
    }

    public void SetGameOverStage()
    {
        gameOverStage.SetActive(true);
    }

    public void Respawn()
    {
        rewardedVideoDialog.SetActive(false);
        isRewardedVideo = true;
        Instantiate(cannonPrefab, spawnPoint.position, spawnPoint.rotation);
    }
}
