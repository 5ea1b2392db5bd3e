/*
 * Drives the spinner. It spins about z at m_currentSpin degrees a second, and in the GAME state it
 * resets itself and sets END once it drops below the camera's lower edge. ResetSpinner restores
 * the position recorded on Awake, stops its motion, turns gravity off and clears the spin and the
 * hold, while SetSpinValue starts the spin.
 */
using UnityEngine;

public class FidgetSpinner : MonoBehaviour
{
    public float m_spinSpeed = 1080.0f;
    Vector3 m_startPosition;
    float m_currentSpin;
    bool m_isHolding;

    void Awake()
    {
        m_startPosition = transform.position;
    }

    void Update()
    {
        // E.g. the default 1080 degrees a second over a 1/60 s frame adds 18 degrees.
        transform.localEulerAngles += new Vector3(0.0f, 0.0f, m_currentSpin * Time.deltaTime);

        // Falling below the camera's view in game is a missed catch.
        Camera camera = Camera.main;
        if (GameScene.instance.m_eState == GAME_STATE.GAME && transform.position.y < camera.transform.position.y - camera.orthographicSize)
        {
            ResetSpinner();
            GameScene.instance.SetState(GAME_STATE.END);
        }
    }

    public void SetSpinner(int p_index)
    {
        GetComponent<SpriteRenderer>().sprite = GameScene.instance.m_listShopBirds[p_index].spriteImage;
    }

    public void ResetSpinner()
    {
        transform.position = m_startPosition;
        GetComponent<Rigidbody>().useGravity = false;
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        m_currentSpin = 0.0f;
        m_isHolding = false;
    }

    public void SetSpinValue()
    {
        m_currentSpin = m_spinSpeed;
    }

    public void SetIsHolding(bool p_isHolding)
    {
        m_isHolding = p_isHolding;
    }

    // The first touch, then only while it is not held.
    public bool IsTouchable(bool p_isFirstTouchDone)
    {
        return !p_isFirstTouchDone || !m_isHolding;
    }
}
