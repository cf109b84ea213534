/// <summary>
/// Declares three plain enums whose members take default integer values counting up from zero.
/// </summary>
public enum AnimStates
{
    idle,
    run,
    attack,
    die,
    kick,
    roar,
    roarOnce,
}

public enum AdPlacement
{
    shop,
    revive,
}

public enum SoundClip
{
    fireBomb,
    explosion,
}
