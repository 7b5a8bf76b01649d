using CoverShooter;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class CharacterHealthTests
{
    [Fact]
    public void HitsLowerHealthAndScaleTheBarAndDeathComesOnTheHitAfterZero()
    {
        var character = new GameObject("character");
        var health = character.AddComponent<CharacterHealth>();
        health.S_Health = new GameObject("bar");
        health.Health = 80;
        health.Regeneration = 30;

        character.SendMessage("OnHit", new Hit { Damage = 30 });
        Assert.Equal(50, health.Health);
        Assert.Equal(0.5f, health.S_Health.transform.localScale.x, 3);

        character.SendMessage("OnHit", new Hit { Damage = 50 });
        SceneManager.RunFrame(1f);
        Assert.Equal(30, health.Health);   // at zero but alive: regeneration goes on

        health.Health = 0;
        character.SendMessage("OnHit", new Hit { Damage = 10 });
        SceneManager.RunFrame(1f);
        Assert.Equal(0, health.Health);    // dead: pinned at zero
        Assert.Equal(0, health.S_Health.transform.localScale.y);
    }
}
