/*
 * Builds one shop object holding an IAPSistem and a Purchaser, sends Start to its components, then
 * replays each argument as a video view or a product purchase and prints the coin text after each.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static (IAPSistem, Purchaser) Open()
    {
        var shop = new GameObject();
        var sistem = shop.AddComponent<IAPSistem>();
        // Assigned before Start is sent, since Open must return with this text already filled.
        sistem.JetonText = new Text();
        var purchaser = shop.AddComponent<Purchaser>();
        shop.SendMessage("Start");
        return (sistem, purchaser);
    }

    static void Main(string[] args)
    {
        var (sistem, purchaser) = Open();
        Console.WriteLine(sistem.JetonText.text);
        foreach (var button in args)
        {
            if (button == "video")
                sistem.VideoIzle();
            else
                purchaser.UrunAl(button);
            Console.WriteLine(sistem.JetonText.text);
        }
    }
}
