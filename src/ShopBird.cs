/*
 * A shop skin's name and sprite, kept by index in GameScene's m_listShopBirds.
 */
using UnityEngine;

[System.Serializable]
public class ShopBird
{
    public string name;
    public Sprite spriteImage;
}
