// Stand-in for the BulletML for Unity package: no bullets are spawned; a source keeps the pattern it fires.
using UnityEngine;

namespace Pixelnest.BulletML;

public class BulletScript : MonoBehaviour
{
    public virtual void OnHit()
    {
        gameObject.SetActive(false);
    }
}

public class BulletSourceScript : MonoBehaviour
{
    public TextAsset xmlFile;
    string _readPattern;

    public string pattern { get; private set; }

    public void Start()
    {
        _readPattern = xmlFile.text;
    }

    public void Reset()
    {
        pattern = _readPattern;
    }
}
