/*
 * Starts the built Host assembly under dotnet in its own process, pipes in the row's lines split
 * at ';', and compares the end of what it printed.
 */
using System.Diagnostics;
using Xunit;

// Each row types lines into the game and checks how its output ends.
public class GameTests
{
    [Theory]
    [InlineData("turn;wait 1;turn;wait 2", "yaw -90;head yaw 90;")]
    [InlineData("fire", "fireBomb;Bomb(Clone) spawned at (-1, 0, 0);Bomb(Clone) spawned at (1, 0, 0);")]
    [InlineData("hit Missile;wait 4", "vibrate;sound explosion;Particles(Clone) spawned at (0, 0, 0);Missile destroyed;Cannon(Clone) destroyed;Dialog shown;")]
    [InlineData("hit Missile;wait 4;watch", "Dialog hidden;Cannon(Clone) spawned at (0, 0, 0);Ad Finished. Rewarding player...;")]
    [InlineData("admob", "RewardBasedVideoAd shown;Cannon(Clone) spawned at (0, 0, 0);")]
    [InlineData("video;offline;video", "Unity ad shown: video;InterstitialAd shown;")]
    [InlineData("interstitial;interstitial", "InterstitialAd shown;InterstitialAd shown;")]
    [InlineData("banner;hide", "BannerView shown;BannerView hidden;")]
    [InlineData("hit Missile;wait 4;no", "Dialog shown;GameOver shown;")]
    public void PlaysAsTyped(string lines, string shown)
    {
        // A fresh process per row means static state such as Engine.scene and AdRequest.noFill
        // never carries over between rows.
        var game = Process.Start(new ProcessStartInfo("dotnet", typeof(Host).Assembly.Location) { RedirectStandardInput = true, RedirectStandardOutput = true });
        game.StandardInput.Write(lines.Replace(';', '\n'));
        // Closing input makes ReadLine return null, which ends Host's loop so ReadToEnd can
        // finish.
        game.StandardInput.Close();
        // Newlines become ';', so each expected string ends with ';' and earlier output, such as
        // startup logs, is ignored.
        Assert.EndsWith(shown, game.StandardOutput.ReadToEnd().Replace('\n', ';'));
    }
}
