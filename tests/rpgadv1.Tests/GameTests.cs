/*
 * Drives the console game rpgadv1 with scripted input and checks its printed text and public
 * fields. Play points Console.In at a Script reader and Console.Out at a StringWriter, runs one
 * game method and returns what it printed. Most tests set fields in an object initializer, call
 * one method such as a shop, a battle or the tutorial, then assert on level, HP, money or flags.
 * One test instead launches the built program as its own dotnet process and feeds it two whole
 * games.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

// Console.In/Out are swapped per test, so all tests stay in this one class (run one at a time).
public class GameTests
{
    // At the end of the script the menus would loop forever: fail instead.
    class Script(string input) : StringReader(input)
    {
        /// <summary>
        /// StringReader returns null past its last line; the ?? turns that into an exception that
        /// leaves the game method and fails the test.
        /// </summary>
        public override string ReadLine() => base.ReadLine() ?? throw new EndOfStreamException("the script ran out");
    }

    static string Play(string input, Action action)
    {
        var output = new StringWriter();
        Console.SetIn(new Script(input));
        Console.SetOut(output);
        action();
        return output.ToString();
    }

    /// <summary>
    /// Enters(3) gives three empty lines, used to step through prompts with empty answers.
    /// </summary>
    static string Enters(int count) => string.Concat(Enumerable.Repeat("\n", count));

    // One game from the title: skip the tutorial, status, buy the short sword, then lose to the dragon.
    // A wrong answer to the retry prompt must ask again, not let the dead player fight on.
    static string LosingGame(string retryAnswer) =>
        Enters(4) + "\n\n勇者\n" + Enters(19) + "2\n" + "3\n\n" + "2\n2\n2\n\n9\n\n" +
        "1\n3\n1\n\n" + "1\n\n1\n\n" + retryAnswer + "\n";

    [Fact]
    public async Task Start_PlaysLosesAsksAgainRetriesFreshAndEndsWithGameOverText()
    {
        // Runs the built rpgadv1.dll next to the test assembly, so the whole program is exercised
        // from Main.
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "rpgadv1.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            StandardInputEncoding = new UTF8Encoding(false),
            StandardOutputEncoding = Encoding.UTF8,
        };
        using var process = Process.Start(start);
        // The first game answers the retry prompt with x and then 1, the second with 2, which is
        // why the title and the opening battle HP line are each expected twice.
        process.StandardInput.Write(LosingGame("x\n1") + LosingGame("2") + "\n");
        process.StandardInput.Close();
        // A wrong script leaves the menus looping forever: stop reading at a minute or a megabyte.
        var output = new StringBuilder();
        var buffer = new char[4096];
        using var timeout = new CancellationTokenSource(60000);
        try
        {
            int read;
            // Reading stops at end of stream, at a million characters, or when the 60000 ms token
            // cancels; the cancellation is swallowed so the checks still run on what was read.
            while (output.Length < 1000000 && (read = await process.StandardOutput.ReadAsync(buffer, timeout.Token)) > 0)
                output.Append(buffer, 0, read);
        }
        catch (OperationCanceledException)
        {
        }
        // If the process has not exited ten seconds later, its whole process tree is killed and
        // the test fails.
        if (!process.WaitForExit(10000))
        {
            process.Kill(true);
            Assert.Fail("the game did not end on its script");
        }

        Assert.Equal(0, process.ExitCode);
        string text = output.ToString();
        Assert.Contains("女王\n「ちゃんと入力してくださいね？」", text);
        Assert.Contains("所持金：1000", text);
        Assert.Contains("ショートソードを買いました", text);
        // Split length minus one counts occurrences: two markers split the text into three pieces.
        Assert.Equal(2, text.Split("◆僕のRPGがこんなに華やかなわけがない！").Length - 1);
        Assert.Equal(2, text.Split("勇者のHP：10\n敵のHP：20").Length - 1);
        Assert.Equal(3, text.Split("***** GAME OVER *****").Length - 1);
        Assert.Contains("残念ながら、ゲームオーバーとなりました", text);
    }

    [Fact]
    public void Tutorial_AsksAgainOnBadAnswerThenLevelsUp()
    {
        var game = new rpgadv1 { me_name = "勇者" };
        string output = Play("x\n\n1\n" + Enters(12), game.tutorial_check);

        Assert.Contains("もう一度入力してください", output);
        Assert.Equal(2, game.me_level);
        Assert.Equal(4, game.me_atack);
        Assert.Equal(12, game.me_hp);
        Assert.Equal(12, game.me_hcap);
        Assert.Equal(0, game.me_exp);
        Assert.Equal(6, game.me_explange);
    }

    [Fact]
    public void ItemShop_BuysWhatMoneyCoversAndNothingElse()
    {
        var game = new rpgadv1 { me_money = 100 };
        // The asserts imply a price of 30: buying three leaves 100 − 90 = 10, so the later order
        // of five (150) is refused, and abc buys nothing.
        string output = Play("1\n3\n\n" + "1\nabc\n" + "1\n5\n\n" + "9\n\n", game.ItemShop);

        Assert.Equal(10, game.me_money);
        Assert.Equal(3, game.item1_kazu);
        Assert.Contains("お金が足りません", output);
    }

    [Fact]
    public void WeponShop_OnlyAPurchaseUnlocksItemShop()
    {
        var game = new rpgadv1 { me_money = 400 };
        string output = Play("1\n\n" + "2\n\n" + "9\n\n", game.house_town);
        Assert.Contains("鍛冶屋　ガストン工房", output);
        Assert.Equal(400, game.me_money);
        Assert.False(game.preFlg);

        // This visit buys, costing 300 (400 → 100) and setting both flags.
        Play("1\n\n" + "1\n\n" + "9\n\n", game.house_town);
        Assert.Equal(100, game.me_money);
        Assert.True(game.wepon1_flg);
        Assert.True(game.preFlg);

        // Only after that purchase does the same town input reach the item shop.
        output = Play("1\n9\n\n", game.house_town);
        Assert.Contains("道具屋　イリレス商店", output);
    }

    [Fact]
    public void Battle_WinGrantsExpAndOneLevel()
    {
        var game = new rpgadv1 { me_name = "勇者", me_atack = 6 };
        game.ene1_change();
        Play("1\n" + Enters(3), game.battle1);

        Assert.Equal(2, game.me_level);
        Assert.Equal(2, game.me_exp);
        Assert.Equal(6, game.me_explange);
    }

    [Fact]
    public void Battle_PotionHealsToCapAndOnlyAUsedTurnDrawsAnAttack()
    {
        // me_explange = 100 keeps the win from levelling up, so me_hp at the end reflects only
        // this battle.
        var game = new rpgadv1 { me_name = "勇者", me_atack = 6, me_hp = 8, item1_kazu = 1, me_explange = 100 };
        game.ene1_change();
        // The first potion heals 8 → 10, the second finds none, x and 9 spend no turn; the single
        // enemy attack leaves 10 − 1 = 9.
        string output = Play("2\n1\n\n" + "2\n1\n\n" + "x\n\n" + "2\n9\n\n" + "1\n" + Enters(2), game.battle1);

        Assert.Contains("8→10", output);
        Assert.Contains("ポーションを所持していない！", output);
        Assert.Equal(1, output.Split("敵の攻撃！").Length - 1);
        Assert.Equal(9, game.me_hp);
        Assert.Equal(0, game.item1_kazu);
    }

    [Fact]
    public void Battle_FleeingAFightThatCantBeFledCostsNoHp()
    {
        var game = new rpgadv1 { me_name = "勇者", me_explange = 100 };
        game.ene0_change();
        // This fight cannot be fled, so choosing 3 draws no enemy attack and HP stays 10.
        string output = Play("3\n1\n1\n1\n" + Enters(3), game.battle1);

        Assert.Contains("女王\n「この戦いからは逃げられないようです。」", output);
        Assert.DoesNotContain("敵の攻撃！", output);
        Assert.Equal(10, game.me_hp);
    }

    [Fact]
    public void Destinations_ThirdPlainTripForcesEririAndRuinsGiveTheirEnemies()
    {
        // count = 2 makes this plain trip the third.
        var game = new rpgadv1 { me_name = "勇者", count = 2 };
        string output = Play("1\n\n1\n" + Enters(30), game.house_battle);

        Assert.Contains("「ん？このスライム他のと少し違うような...」", output);
        Assert.Contains("■エリリがパーティに加わりました。", output);
        Assert.True(game.eririFlg);

        game.me_atack = 100;
        // Attack 100 ends the ruins fight in one blow; the pattern accepts any of the three
        // enemies.
        output = Play("2\n1\n" + Enters(3), game.house_battle);
        Assert.Matches("■(ゴーレム|ゾンビ|スケルトン)が現れた！", output);
    }

    [Fact]
    public void Dragon_DeclinedLeavesWithoutFightAndStrongPlayerWinsThirtyExp()
    {
        var game = new rpgadv1 { me_name = "勇者", me_atack = 20, me_explange = 100 };
        string output = Play("2\n", game.dragon_sceen);
        Assert.DoesNotContain("■ドラゴンが現れた！", output);

        // With attack 20 the dragon falls, granting 30 exp, and HP stays 10.
        Play("\n1\n" + Enters(2), () => { game.eneB_change(); game.battle1(); });
        Assert.Equal(30, game.me_exp);
        Assert.Equal(10, game.me_hp);
    }
}
