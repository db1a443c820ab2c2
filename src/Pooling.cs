using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reuses hidden instances of a prefab instead of making new ones.
/// </summary>
public class Pooling : MonoBehaviour
{
    Dictionary<GameObject, List<GameObject>> instancesByPrefab = new Dictionary<GameObject, List<GameObject>>();

    public GameObject Spawn(GameObject prefab)
    {
        if (! instancesByPrefab.ContainsKey(prefab)) instancesByPrefab[prefab] = new List<GameObject>();
        List<GameObject> instances = instancesByPrefab[prefab];
        GameObject instance = instances.Find(obj => ! obj.activeSelf);
        if (instance == null)
        {
            instance = Instantiate(prefab);
            instances.Add(instance);
        }
        instance.SetActive(true);
        return instance;
    }

    /// <summary>
    /// Hides the instance until Spawn hands it out again.
    /// </summary>
    public void Despawn(GameObject instance)
    {
        instance.SetActive(false);
    }
}
