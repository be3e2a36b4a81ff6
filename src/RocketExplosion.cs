/*
 * Runs a short rocket blast each time the object is enabled. The hit collider is live for the
 * first 0.25s, then off, and the object goes back to the pool at 0.5s. Every trigger contact
 * passes damage for the player rocket tag to the touched object's IHitable component.
 */
using System.Collections;
using UnityEngine;

public class RocketExplosion : MonoBehaviour
{
    [SerializeField]
    private BoxCollider2D explosionCollider;

    private void OnEnable()
    {
        StartCoroutine(Despawn(0.25f));
    }

    IEnumerator Despawn(float time)
    {
        explosionCollider.enabled = true;
        yield return new WaitForSeconds(time);
        explosionCollider.enabled = false;
        // Waits for the rest of a fixed 0.5s lifetime, whatever the collider time.
        yield return new WaitForSeconds(0.5f - time);
        SimplePool.Despawn(gameObject);
    }

    private void OnTriggerEnter2D(Collider2D c)
    {
        HitCheck(c.transform);
    }

    private void OnTriggerEnter(Collider c)
    {
        HitCheck(c.transform);
    }

    /// <summary>
    /// Stay events repeat while the overlap lasts, so an active target is hit again on every
    /// physics step.
    /// </summary>
    private void OnTriggerStay2D(Collider2D c)
    {
        if (c.gameObject.activeInHierarchy)
            HitCheck(c.transform);
    }

    void HitCheck(Transform colTrans)
    {
        IHitable hitable = colTrans.GetComponent<IHitable>();
        hitable.GetHit(transform, GameUtils.GetDamageFromTag("PlayerRocket"), BulletType.Rocket);
    }
}
