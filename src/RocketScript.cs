/*
 * After the base hit handling, broadcasts a message that carries this rocket bullet.
 */
using Pixelnest.BulletML;

public class RocketScript : BulletScript
{
    public override void OnHit()
    {
        base.OnHit();

        RocketHitMeassage message = new RocketHitMeassage();
        message.bullet = this;
        GameUtils.RaiseMessage(message);
    }
}
