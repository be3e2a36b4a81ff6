/*
 * On start, if a current land name is set, loads that land's data asset and, when it names a decor
 * prefab, instantiates it under this object, keeping the clone's world position.
 */
using UnityEngine;

public class DecorManager : MonoBehaviour
{
    LandData _landData;

    void Start()
    {
        GenerateDecor();
    }

    void GenerateDecor()
    {
        if (!string.IsNullOrEmpty(Context.CurrentLand))
        {
            _landData = Resources.Load<LandData>(Context.CurrentLand);

            if (!string.IsNullOrEmpty(_landData.decorPrefab))
            {
                GameObject g = Resources.Load<GameObject>(_landData.decorPrefab);
                GameObject clone = Instantiate(g);
                clone.transform.SetParent(transform, true);
            }
        }
    }
}
