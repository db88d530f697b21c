/*
 * Checks that startup shows the saved coin count, that a video adds one and saves it, that each
 * purchase id grants its coins only when paid, and that an unknown app logs an error.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests
{
    [Fact]
    public void StartShowsSavedCoinsAndVideoAddsOne()
    {
        // Coins persist in the jetonum.pref file across tests, so each test writes it first
        // instead of relying on run order.
        PlayerPrefs.SetInt("jetonum", 7);
        var (sistem, _) = Program.Open();
        Assert.Equal("Coin : 7", sistem.JetonText.text);
        sistem.VideoIzle();
        Assert.Equal("Coin : 8", sistem.JetonText.text);
        Assert.Equal(8, PlayerPrefs.GetInt("jetonum"));
    }

    [Theory]
    [InlineData("coin50", true, 50)]
    [InlineData("coin100", true, 100)]
    [InlineData("coin250", true, 250)]
    [InlineData("coin1000", true, 1000)]
    [InlineData("reklamyok", true, 0)]
    [InlineData("coin5", true, 0)]
    [InlineData("coin50", false, 0)]
    public void PurchaseGrantsItsCoins(string id, bool paid, int coins)
    {
        PlayerPrefs.SetInt("jetonum", 0);
        var (sistem, purchaser) = Program.Open();
        // Paid is static and is read at InitiatePurchase, so setting it after Open still applies
        // to this purchase.
        UnityPurchasing.Paid = paid;
        purchaser.UrunAl(id);
        Assert.Equal("Coin : " + coins, sistem.JetonText.text);
    }

    [Fact]
    public void AppNotKnownLogsAnError()
    {
        var error = new StringWriter();
        // The stub LogError writes to Console.Error, so redirecting it captures the message.
        Console.SetError(error);
        Program.Open().Item2.OnInitializeFailed(InitializationFailureReason.AppNotKnown);
        Assert.Contains("publisher console", error.ToString());
    }
}
