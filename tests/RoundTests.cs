using UnityEngine;
using Xunit;

public class RoundTests : GameTest
{
    [Fact]
    public void RoundScoresTheLinesCrossedAndSavesTheHighscore()
    {
        StartRound();
        Do("wait 5.1");
        GameObject scoreline = GameObject.FindWithTag("Scoreline");
        Enemy1[] enemies = All<Enemy1>();
        Engine.Touch(enemies[0].gameObject, scoreline);
        Engine.Touch(enemies[1].gameObject, scoreline);
        Do("touch Player Enemy");
        Assert.Equal("Your score is 2", Counter());
        Assert.Equal(2, PlayerPrefs.GetInt("Highscore"));
    }
}
