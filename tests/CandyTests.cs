/*
 * Moves a candy onto the player mid-round and checks the counter, its colour, the candy's removal
 * and the fruit highscore saved when the round ends.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CandyTests : GameTest
{
    [Fact]
    public void CandyTouchingThePlayerIsCollected()
    {
        StartRound();
        Do("wait 1");
        Bonbon candy = Assert.Single(All<Bonbon>());
        Assert.Equal(-2, candy.GetComponent<Rigidbody2D>().velocity.x);
        Engine.Touch(candy.gameObject, GameObject.FindWithTag("Player"));
        Do("wait 0.02");
        Assert.Equal(candy.points.ToString(), Counter());
        Assert.Equal(Color.yellow, GameObject.Find("Counter").GetComponent<Text>().color);
        Assert.Empty(All<Bonbon>());
        // Touching the ground ends the round, which saves one fruit.
        Do("touch Player ground");
        Assert.Equal(1, PlayerPrefs.GetInt("Fruithighscore"));
    }
}
