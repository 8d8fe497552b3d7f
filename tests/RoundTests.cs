/*
 * Plays rounds in the Game scene through host commands and checks the start screen, player
 * control, spawning, rising difficulty, Enemy2's wave, scoring, the restart, the interstitial
 * every fifth round and Back. A round ends when the player touches the ground or an enemy, and the
 * start screen returns about three seconds later.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : GameTest
{
    /// <summary>
    /// Plays whole rounds from the start screen, each ended by a ground touch and followed by the
    /// wait for the restart.
    /// </summary>
    static void PlayRounds(int rounds)
    {
        for (int round = 0; round < rounds; round++)
        {
            Do("click Start", "touch Player ground", "wait 3.1");
        }
    }

    [Fact]
    public void StartHidesTheStartScreenAndBeginsARoundWithScoresReset()
    {
        Do("wait 3", "click Play");
        Assert.NotNull(GameObject.Find("Startscreen"));
        Assert.NotNull(GameObject.Find("Start"));
        Assert.NotNull(GameObject.Find("Back"));
        Assert.Null(GameObject.FindWithTag("Player"));
        Assert.Equal("0", Counter());
        // A first round is played and ended so the next Start is a restart, and shown counts the
        // banner lines so far to prove Start shows the banner once more.
        Do("click Start", "wait 3.1", "touch Enemy Scoreline", "touch Player ground", "wait 3.1");
        int shown = Count("Banner shown");
        Do("click Start");
        Assert.Null(GameObject.Find("Startscreen"));
        Assert.Null(GameObject.Find("Start"));
        Assert.Null(GameObject.Find("Back"));
        Assert.NotNull(GameObject.FindWithTag("Player"));
        Assert.Equal("0", Counter());
        Assert.Single(All<Bonbon>());
        Assert.Equal(shown + 1, Count("Banner shown"));
        Assert.NotNull(Last("Interstitial loaded"));
    }

    [Fact]
    public void PlayerRisesWhileHeldOnlyDuringARound()
    {
        StartRound();
        Do("hold 0.1");
        GameObject player = GameObject.FindWithTag("Player");
        Assert.Equal(new Vector2(0, 5), player.GetComponent<Rigidbody2D>().velocity);
        Assert.True(player.GetComponent<Animator>().GetBool("moving"));
        // After a ground touch the round is over, so holding no longer lifts the player: it moves
        // 3.75 sideways and moving is false.
        Do("touch Player ground", "hold 0.1");
        Assert.Equal(new Vector2(3.75f, 0), player.GetComponent<Rigidbody2D>().velocity);
        Assert.False(player.GetComponent<Animator>().GetBool("moving"));
    }

    [Fact]
    public void EnemiesSpawnFromThreeSecondsAndVanishAtTheDeleter()
    {
        StartRound();
        Do("wait 2.9");
        Assert.Empty(All<Enemy1>());
        Do("wait 0.1");
        Enemy1 enemy = Assert.Single(All<Enemy1>());
        Assert.Equal(-3, enemy.GetComponent<Rigidbody2D>().velocity.x);
        Do("wait 2");
        Assert.Equal(2, All<Enemy1>().Length);
        Do("touch Enemy Deleter");
        Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
    }

    [Fact]
    public void DifficultyRisesAtTheSpawnCountsAndResetsOnAHit()
    {
        StartRound();
        SpawnController spawner = All<SpawnController>()[0];
        var speeds = new Dictionary<int, double>();
        // Spawning by hand one frame at a time records the speed of each new Enemy1 against the
        // spawn count.
        for (int count = 0; count <= 80; count++)
        {
            spawner.SpwanEnemy();
            Engine.RunFrame();
            speeds[count] = -All<Enemy1>().Last().GetComponent<Rigidbody2D>().velocity.x;
        }
        // Speed stays 3 through count 19, is 3.1 from 20, falls back to 3 at 35, then is 3.2 from
        // 50 and 3.3 at 80, so each step fires exactly at its count.
        int[] counts = { 9, 10, 19, 20, 34, 35, 49, 50, 79, 80 };
        double[] expected = { 3, 3, 3, 3.1, 3.1, 3, 3, 3.2, 3.2, 3.3 };
        Assert.Equal(expected, counts.Select(count => System.Math.Round(speeds[count], 4)));
        Assert.InRange(All<Enemy2>().Length, 1, 40);
        Assert.Equal(1.7, SpawnController.Enemy1spwanchange, 4);
        Assert.Equal(2.7, SpawnController.Enemy2spwanchange, 4);
        Do("touch Player ground");
        Assert.Equal(0, SpawnController.Enemyspeedplus);
        Assert.Equal(2, SpawnController.Enemy1spwanchange);
        Assert.Equal(3, SpawnController.Enemy2spwanchange);
    }

    [Fact]
    public void AShorterSpawnTimeTakesEffectInTheSameRound()
    {
        StartRound();
        // After 43.1 seconds 21 enemies exist, and the next arrives 1.85 seconds later, sooner
        // than the starting 2 second gap, so a shortened interval applies within the same round.
        Do("wait 43.1");
        Assert.Equal(21, All<Enemy1>().Length);
        Do("wait 1.85");
        Assert.Equal(22, All<Enemy1>().Length);
    }

    [Fact]
    public void Enemy2WalksItsSineTableAndWrapsToTheFirstEntry()
    {
        float[] sinY = { 0f, 0.38f, 0.71f, 0.92f, 1f, 0.92f, 0.71f, 0.38f, 0f, -0.38f, -0.71f, -0.92f, -1f, -0.92f, -0.71f, -0.38f };
        Do("wait 3", "click Play");
        // sinVar scales the table, so each y is 1 plus half a table entry around the spawn height
        // of 1.
        SpawnController.sinVar = 0.5f;
        GameObject enemy = Object.Instantiate(All<SpawnController>()[0].enemy2, new Vector2(10, 1), Quaternion.identity);
        Enemy2 wave = enemy.GetComponent<Enemy2>();
        var visited = new List<int> { 0 };
        // The frame cap keeps the loop finite, and 18 visits cover all 16 entries plus the wrap
        // back to 0 and 1.
        for (int frame = 0; frame < 20000 && visited.Count < 18; frame++)
        {
            int before = wave.num;
            float y = enemy.transform.position.y;
            Engine.RunFrame();
            if (wave.num != before)
            {
                // The y checked is read before the frame that advanced num, so it belongs to the
                // previous entry.
                Assert.Equal(1 + sinY[before] * 0.5f, y);
                visited.Add(wave.num);
            }
        }
        Assert.Equal(Enumerable.Range(0, 16).Concat(new[] { 0, 1 }), visited);
        Do("touch Enemy Deleter");
        Assert.Empty(All<Enemy2>());
    }

    [Fact]
    public void RoundScoresTheLinesCrossedAndSavesTheHighscore()
    {
        StartRound();
        Do("wait 5.1");
        GameObject scoreline = GameObject.FindWithTag("Scoreline");
        Enemy1[] enemies = All<Enemy1>();
        // Two enemies crossing the scoreline score 2, and a crossing after the hit adds nothing.
        Engine.Touch(enemies[0].gameObject, scoreline);
        Engine.Touch(enemies[1].gameObject, scoreline);
        Do("touch Player Enemy");
        Assert.Equal("Your score is 2", Counter());
        Assert.Equal(2, PlayerPrefs.GetInt("Highscore"));
        Do("touch Enemy Scoreline");
        Assert.Equal(2, GameMaster.mainScore);
    }

    [Fact]
    public void GameOverStopsSpawningAndRestartsAfterThreeSeconds()
    {
        StartRound();
        // A hit at 3.1 ends the round with one enemy and the candy left, nothing more spawns, and
        // by 3.2 seconds later everything is cleared and the start screen returns.
        Do("wait 3.1", "touch Player Enemy", "wait 2.9");
        Assert.Single(All<Enemy1>());
        Assert.Single(All<Bonbon>());
        Assert.Null(GameObject.Find("Start"));
        Do("wait 0.2");
        Assert.Null(GameObject.FindWithTag("Player"));
        Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
        Assert.Empty(All<Bonbon>());
        Assert.NotNull(GameObject.Find("Startscreen"));
        Assert.NotNull(GameObject.Find("Start"));
    }

    [Fact]
    public void OnlyAHigherScoreOrFruitCountIsSaved()
    {
        PlayerPrefs.SetInt("Highscore", 5);
        PlayerPrefs.SetInt("Fruithighscore", 5);
        StartRound();
        Do("wait 0.1");
        Engine.Touch(All<Bonbon>()[0].gameObject, GameObject.FindWithTag("Player"));
        Do("touch Player ground");
        Assert.Equal(5, PlayerPrefs.GetInt("Highscore"));
        Assert.Equal(5, PlayerPrefs.GetInt("Fruithighscore"));
    }

    [Fact]
    public void InterstitialShowsAfterTheFifthRoundWithMusicMutedAndBannerHidden()
    {
        Do("wait 3", "click Play");
        PlayRounds(4);
        Assert.Null(Last("Interstitial shown"));
        PlayRounds(1);
        Assert.NotNull(Last("Interstitial shown"));
        Assert.Equal("Banner hidden", Last("Banner"));
        Assert.Equal(0, GameObject.Find("GameMaster").GetComponent<AudioSource>().volume);
        // Five more rounds bring a second interstitial, so it repeats every five rounds.
        PlayRounds(5);
        Assert.Equal(2, Count("Interstitial shown"));
    }

    [Fact]
    public void InterstitialIsNotShownUnlessLoaded()
    {
        Do("wait 3", "click Play");
        PlayRounds(1);
        // One round before leaving and four after reach the fifth round, yet without a loaded
        // interstitial nothing is shown.
        Do("click Back", "click Play");
        PlayRounds(4);
        Assert.Null(Last("Interstitial shown"));
    }

    [Fact]
    public void BackLeavesTheGameForTheMenu()
    {
        StartRound();
        Do("touch Player ground", "wait 3.1", "click Back");
        Assert.Equal("Menu", Scene());
        Assert.True(GameMaster.GameOver);
        Assert.True(GameMaster.Restart);
        Assert.Equal("Banner hidden", Last("Banner"));
    }
}
