/*
 * Records the tip object's local position on Awake, so Reset can move the tip back there later.
 */
using UnityEngine;

public class Character : MonoBehaviour
{
    public GameObject m_objectTusokTip;
    Vector3 m_tipStartPosition;

    void Awake()
    {
        m_tipStartPosition = m_objectTusokTip.transform.localPosition;
    }

    public void Reset()
    {
        m_objectTusokTip.transform.localPosition = m_tipStartPosition;
    }
}
