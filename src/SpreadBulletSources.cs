/*
 * Changes the spread weapon's pattern by level point. Points 2, 4 and 6 select pattern files 0, 1
 * and 2; any other point keeps the file already set. The single source is then restarted and
 * shown.
 */
using Pixelnest.BulletML;
using UnityEngine;

public class SpreadBulletSources : BasePlayerBulletSources
{
    [SerializeField]
    protected TextAsset[] shootSpreads;
    [SerializeField]
    protected BulletSourceScript source;

    public override void SetBulletLevel(int point)
    {
        if (currentPoint != point)
        {
            Debug.LogFormat("SpreadBulletSources {0} point.", point);
            currentPoint = point;

            switch (point)
            {
                case 2:
                    source.xmlFile = shootSpreads[0];
                    break;
                case 4:
                    source.xmlFile = shootSpreads[1];
                    break;
                case 6:
                    source.xmlFile = shootSpreads[2];
                    break;
                default:
                    break;
            }
            // Restarting after the swap makes the source use the newly assigned pattern file.
            source.Start();
            source.Reset();
            Shoot(true);
        }
    }

    /// <summary>
    /// Firing is turned on or off only by activating or deactivating the source's GameObject.
    /// </summary>
    public override void Shoot(bool isShoot)
    {
        if(isShoot)
        {
            source.gameObject.SetActive(true);
        }
        else
        {
            source.gameObject.SetActive(false);
        }
    }
}
