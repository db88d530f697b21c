/*
 * Holds a static coin count loaded from PlayerPrefs at Start. Each addition is saved back at once
 * and shown in the label, and VideoIzle grants one coin.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class IAPSistem : MonoBehaviour
{
    public static int JetonSayisi;
    public Text JetonText;

    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 when the key is absent, so a first run starts at zero coins.
        JetonSayisi = PlayerPrefs.GetInt("jetonum");
        JetonText.text = "Coin : " + JetonSayisi.ToString();
    }
    
    public void AddJeton(int value)
    {
        JetonSayisi += value;
        PlayerPrefs.SetInt("jetonum", JetonSayisi);
        JetonText.text = "Coin : " + JetonSayisi.ToString();
    }

    public void VideoIzle()
    {
        AddJeton(1);
    }
}
