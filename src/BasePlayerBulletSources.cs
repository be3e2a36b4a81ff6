/*
 * Abstract weapon contract: subclasses set a level and switch firing; currentPoint starts at -1.
 */
using UnityEngine;

public abstract class BasePlayerBulletSources : MonoBehaviour
{
    protected int currentPoint = -1;

    public abstract void SetBulletLevel(int point);

    public abstract void Shoot(bool isShoot);
}
