/*
 * Pools copies of named prefabs. Spawn2D reuses an inactive pooled copy with the wanted name, or
 * instantiates the prefab of that name and adds the copy to the pool, then places and activates
 * it. ResetAll deactivates every pooled copy, so all of them become free for the next Spawn2D.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZObjectMgr : ZSingleton<ZObjectMgr>
{
    public List<GameObject> m_listPrefabs = new List<GameObject>();
    List<GameObject> m_listPool = new List<GameObject>();

    // An active copy of the prefab of that name, reused from the pool when one is free.
    public GameObject Spawn2D(string p_prefabName, Vector3 p_position)
    {
        GameObject spawned = m_listPool.Find(pooled => pooled.name == p_prefabName && !pooled.activeSelf);
        if (spawned == null)
        {
            spawned = Instantiate(m_listPrefabs.Find(prefab => prefab.name == p_prefabName));
            m_listPool.Add(spawned);
        }
        spawned.transform.position = p_position;
        spawned.SetActive(true);
        return spawned;
    }

    public void ResetAll()
    {
        foreach (GameObject pooled in m_listPool)
        {
            pooled.SetActive(false);
        }
    }
}
