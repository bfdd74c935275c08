/// <summary>
/// Four leg cycle phases numbered 0 to 3: stance, lift, flight, land.
/// </summary>
public enum LegCyclePhase
{
    Stance = 0,
    Lift = 1,
    Flight = 2,
    Land = 3,
}
