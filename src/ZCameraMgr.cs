/*
 * Resizes the orthographic view of the Camera on its own object, reachable through the static
 * instance set on Awake.
 */
using UnityEngine;

public class ZCameraMgr : MonoBehaviour
{
    public static ZCameraMgr instance;

    void Awake()
    {
        instance = this;
    }

    public void SetOrtographicSize(float p_size)
    {
        GetComponent<Camera>().orthographicSize = p_size;
    }
}
