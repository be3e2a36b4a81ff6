/*
 * Subtracts each hit's damage; at zero or below, e.g. 1 - 2, the object deactivates.
 */
using UnityEngine;

public class Enemy : MonoBehaviour, IHitable
{
    public int hitPoints;

    public void GetHit(Transform attacker, int damage, BulletType type)
    {
        hitPoints -= damage;
        if (hitPoints <= 0)
            gameObject.SetActive(false);
    }
}
