/*
 * Takes damage together with its attacker and bullet kind.
 */
using UnityEngine;

public interface IHitable
{
    void GetHit(Transform attacker, int damage, BulletType type);
}
