/*
 * Checks the game-mode flags, the named object pool and the lantern shop rule view's scroll reset
 * by driving their singletons and reading back their state. Each test starts with Play.Start.
 */
using System;
using GameEnum;
using UnityEngine;
using Xunit;

// Game mode, object pool, lantern shop rules.
public class ToolTests
{
    [Fact]
    public void GameModeAnswersForTheCurrentModeOnly()
    {
        Play.Start();
        GameModeControl modes = Singleton<GameModeControl>.Instance;
        // The order must follow the GAME_MODE numbering, because each mode's integer value is
        // compared with the index of the first question that answers true.
        Func<bool>[] questions = { modes.IsInRankMode, modes.IsInLevelMode, modes.IsInEndlessMode, modes.IsInPKMode, modes.IsInQinZiMode };
        // A distinct value here lets the last assert show that setting CurGameMode leaves
        // LastGameMode alone.
        modes.LastGameMode = GAME_MODE.ENDLESS_MODE;
        foreach (GAME_MODE mode in Enum.GetValues(typeof(GAME_MODE)))
        {
            modes.CurGameMode = mode;
            Assert.Equal((int)mode, Array.FindIndex(questions, q => q()));
            // FindIndex only finds the first true answer, so this also rejects a second flag
            // answering true for the same mode.
            Assert.Single(questions, q => q());
        }
        Assert.Equal(GAME_MODE.ENDLESS_MODE, modes.LastGameMode);
    }

    [Fact]
    public void PoolLendsReturnsAndDestroys()
    {
        Play.Start();
        PoolManager pools = PoolManager.Instance;
        Assert.True(pools.InitResource("Effect/Lend"));
        GameObject first = pools.BorrowResource("Effect/Lend");
        GameObject second = pools.BorrowResource("Effect/Lend");
        Assert.NotSame(first, second);
        Assert.Equal(2, pools._resourcePool["Effect/Lend"].BorrowedCount);
        pools.ReturnResource("Effect/Lend", first);
        Assert.False(first.activeSelf);
        Assert.Equal(1, pools._resourcePool["Effect/Lend"].BorrowedCount);
        pools.Destroy();
        // Unity's overloaded == treats destroyed objects as null, which Assert.Null would not see.
        Assert.True(first == null && second == null);
        Assert.Empty(pools._resourcePool);
    }

    [Fact]
    public void ReturnedObjectIsLentAgain()
    {
        Play.Start();
        // No InitResource call precedes this borrow, so the pool must serve a path that was not
        // prepared.
        GameObject first = PoolManager.Instance.BorrowResource("Effect/Again");
        PoolManager.Instance.ReturnResource("Effect/Again", first);
        Assert.Same(first, PoolManager.Instance.BorrowResource("Effect/Again"));
        Assert.True(first.activeSelf);
    }

    [Fact]
    public void BorrowWithoutMakingGivesNoneWhenAllAreOut()
    {
        Play.Start();
        Assert.NotNull(PoolManager.Instance.BorrowResource("Effect/Once"));
        // False forbids making a new object, and the only one is still out, so the result is null.
        Assert.Null(PoolManager.Instance.BorrowResource("Effect/Once", false));
    }

    [Fact]
    public void ObjectReturnedToNoPoolIsDestroyed()
    {
        Play.Start();
        GameObject stray = new GameObject("Stray");
        PoolManager.Instance.ReturnResource("Effect/NoSuchPool", stray);
        Assert.True(stray == null);
    }

    [Fact]
    public void LanternShopRulesScrollBackToTheTop()
    {
        Play.Start();
        UIScrollView scroll = Play.Find<UIScrollView>("LanterShopRuleView/scrollView");
        // Starting at y = 300 lets the check below show RefreshShow resetting it to 0.
        scroll.transform.localPosition = new Vector3(0, 300);
        Play.Find<LanterShopRuleView>("LanterShopRuleView").RefreshShow();
        Assert.Equal(0f, scroll.transform.localPosition.y);
        Assert.True(scroll.gameObject.activeSelf);
    }
}
