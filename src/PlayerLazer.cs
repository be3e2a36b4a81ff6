/*
 * Overrides the range-based texture update with an empty body, so nothing changes.
 */
using UnityEngine;

public class PlayerLazer : BaseLaserScript
{
    protected override void UpdateObjectTexture(float range)
    {
    }
}
