/// <summary>
/// Bullet kinds passed to IHitable.GetHit; Rocket is the only member.
/// </summary>
public enum BulletType
{
    Rocket
}
