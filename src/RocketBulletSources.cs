/*
 * Enables rocket bullet sources according to the current level point, bringing them online one by
 * one with a fixed delay between them. A level change resets every source and restarts shooting.
 * Shoot(true) first shuts everything off, which also stops any staggered start still running, and
 * then picks a start pattern from currentPoint. Points other than 0, 2, 4 and 6 leave all sources
 * off.
 */
using Pixelnest.BulletML;
using System.Collections;
using UnityEngine;

public class RocketBulletSources : BasePlayerBulletSources
{
    [SerializeField]
    protected BulletSourceScript[] sources;

    /// <summary>
    /// Seconds between enabling one source and the next in the staggered patterns.
    /// </summary>
    private float _timeOffset = 0.3f;

    public override void SetBulletLevel(int point)
    {
        // Only a changed point triggers a reset, so repeating the same level leaves firing
        // untouched.
        if(currentPoint != point)
        {
            Debug.LogFormat("RocketBulletSources {0} point.", point);
            currentPoint = point;

            // Stop all action
            ResetAllSource();

            // Start Shoot
            Shoot(true);
        }
    }

    public override void Shoot(bool isShoot)
    {
        if(isShoot)
        {
            TurnOffAllSource();

            // Some speacial times
            switch (currentPoint)
            {
                case 0:
                    TurnOnSource(0);
                    break;
                case 2:
                    StartCoroutine(Turn2P());
                    break;
                case 4:
                    StartCoroutine(Turn4P());
                    break;
                case 6:
                    StartCoroutine(Turn6P());
                    break;
            }
        }
        else
        {
            TurnOffAllSource();
        }
    }

    IEnumerator Turn2P()
    {
        TurnOnSource(0);
        yield return new WaitForSeconds(_timeOffset);
        TurnOnSource(1);
        yield return new WaitForSeconds(_timeOffset);
        TurnOnSource(2);
    }

    /// <summary>
    /// Starts at index 1, not 0, so source 0 stays off at this level; needs at least five sources.
    /// </summary>
    IEnumerator Turn4P()
    {
        TurnOnSource(1);
        yield return new WaitForSeconds(_timeOffset);
        TurnOnSource(2);
        yield return new WaitForSeconds(_timeOffset);
        TurnOnSource(3);
        yield return new WaitForSeconds(_timeOffset);
        TurnOnSource(4);
    }

    IEnumerator Turn6P()
    {
        TurnOnSource(0);
        yield return new WaitForSeconds(_timeOffset);
        TurnOnSource(1);
        yield return new WaitForSeconds(_timeOffset);
        TurnOnSource(2);
        yield return new WaitForSeconds(_timeOffset);
        TurnOnSource(3);
        yield return new WaitForSeconds(_timeOffset);
        TurnOnSource(4);
    }

    void TurnOffAllSource()
    {
        // Stopping coroutines first keeps a pending staggered sequence from switching sources back
        // on after this shut-off.
        this.StopAllCoroutines();
        for (int i = 0; i < sources.Length; i++)
        {
            sources[i].gameObject.SetActive(false);
        }
    }

    void TurnOnSource(int index)
    {
        sources[index].gameObject.SetActive(true);
    }

    void ResetAllSource()
    {
        for (int i = 0; i < sources.Length; i++)
        {
            sources[i].Reset();
        }
    }
}
