/// <summary>
/// Event payload carrying the rocket bullet that hit, passed through GameUtils.RaiseMessage.
/// </summary>
public class RocketHitMeassage
{
    public RocketScript bullet;
}
