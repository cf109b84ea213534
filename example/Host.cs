/*
 * Main wires inactive templates into the cannon, UI and ad components, clones one live cannon from
 * them and runs one frame; Run then maps the first word of each console line to a cannon or
 * AdManager call. Run looks the cannon up again for each line, since destruction and respawn
 * replace it, while the static ads field holds the one AdManager that both methods use.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;

// The start: builds the scene, then plays the host for each typed line.
public static class Host
{
    static AdManager ads;

    public static void Main()
    {
        // SoundController indexes this array by the integer value of SoundClip, so the order of
        // the clips must match that enum.
        new GameObject("Sound").AddComponent<SoundController>().clips = new AudioClip[] { new() { name = "fireBomb" }, new() { name = "explosion" } };

        // Engine.Live skips inactive objects, so this template never updates; only its active
        // clones do.
        var cannon = Inactive("Cannon");
        var controller = cannon.AddComponent<CannonController>();
        var view = cannon.AddComponent<CannonViewController>();
        (controller.cannon, controller.cannonHead, controller.speedY) = (view, cannon.transform, 90);
        (view.bomb, view.bombCount, view.destructionParticles) = (Inactive("Bomb"), 2, Inactive("Particles"));
        view.bombSpawnPoints = new Transform[] { new() { position = { x = -1 } }, new() { position = { x = 1 } } };

        var ui = new GameObject("UI").AddComponent<UISelection>();
        (ui.rewardedVideoDialog, ui.gameOverStage, ui.cannonPrefab, ui.spawnPoint) = (Inactive("Dialog"), Inactive("GameOver"), cannon, new());

        ads = new GameObject("AdManager").AddComponent<AdManager>();
        (ads.uISelection, ads.adNotAvailable) = (ui, Inactive("AdNotAvailable"));

        Object.Instantiate(cannon, ui.spawnPoint.position, ui.spawnPoint.rotation);
        Engine.Frame(0.1f);
        for (string line; (line = System.Console.ReadLine()) != null;)
            Run(line.Split(' '));
    }

    static GameObject Inactive(string name) => new(name) { active = false };

    static void Run(string[] words)
    {
        var cannon = Object.FindObjectOfType<CannonController>();
        switch (words[0])
        {
            case "turn": cannon?.ChangeRotation(); break;
            case "fire": cannon?.FireBomb(); break;
            case "hit": cannon?.Call("OnTriggerEnter", new GameObject(words[1]).AddComponent<Collider>()); break;
            case "wait":
                // Ten 0.1-second frames per unit, so "wait 4" advances 4 seconds of game time over
                // 40 frames.
                for (int frame = 0; frame < int.Parse(words[1]) * 10; frame++)
                    Engine.Frame(0.1f);
                // Looked up again because those frames may have destroyed the cannon or spawned a
                // new one.
                cannon = Object.FindObjectOfType<CannonController>();
                if (cannon != null) Debug.Log("head yaw " + cannon.cannonHead.rotation.eulerAngles.y);
                break;
            case "watch": ads.ShowUnityRewardedAd(); break;
            case "admob": ads.ShowAdmobRewardedAd(); break;
            case "no": ads.uISelection.SetGameOverStage(); break;
            case "video": ads.ShowUnityVideoAdOnly(); break;
            case "interstitial": ads.ShowAdmobInterstitialAd(); break;
            case "banner": ads.ShowBanner(); break;
            case "hide": ads.HideBanner(); break;
            // noFill takes the old fill value and then fill flips, so both ad stubs go offline or
            // come back online together.
            case "offline": AdRequest.noFill = Advertisement.fill; Advertisement.fill = !Advertisement.fill; break;
        }
    }
}
