// Stand-in for the SimplePool pooling script: a despawned object is deactivated, kept for reuse.
using UnityEngine;

public static class SimplePool
{
    public static void Despawn(GameObject obj)
    {
        obj.SetActive(false);
    }
}
