/*
 * Drives the game as Main would, through Program.Start and Program.Step, then checks Player.scene
 * and the score label. Player's state is static, so each test begins with Start, whose first frame
 * clears the scene the previous test left and rebuilds the menu. The helpers find dealt dice by
 * their add_material component and find the label as the first Text in the scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    static GameObject[] Dice() => Player.scene.Where(g => g.GetComponent<add_material>() != null).ToArray();
    static string Label() => Player.scene.Select(g => g.GetComponent<Text>()).First(t => t != null).text;

    [Fact]
    public void Buttons_open_the_parts_and_quit_ends_the_loop()
    {
        Program.Start();
        Program.Step("Part1");
        Assert.Equal("part1", Player.sceneName);
        // The part scenes hold no menu buttons, so Start returns to the menu before each press.
        Program.Start();
        Program.Step("Part2");
        Assert.Equal("part2", Player.sceneName);
        Program.Start();
        Program.Step("Quit");
        Assert.False(Player.running);
    }

    [Fact]
    public void Escape_goes_back_to_the_menu()
    {
        Program.Start();
        Program.Step("Part1");
        Program.Step("escape");
        Assert.Equal("mainscene", Player.sceneName);
    }

    [Theory]
    [InlineData("Part1", false)]
    [InlineData("Part2", true)]
    public void A_round_deals_three_distinct_dice_that_turn_only_in_part2(string part, bool turning)
    {
        Program.Start();
        Program.Step(part);
        var dice = Dice();
        Assert.Equal(new float[] { -500, 0, 500 }, dice.Select(d => d.transform.localPosition.x));
        Assert.Equal(3, dice.Select(d => d.name).Distinct().Count());
        Assert.All(dice, d => Assert.Contains(d.GetComponent<Renderer>().material, d.GetComponent<add_material>().all_material));
        var before = dice.Select(d => d.transform.eulerAngles).ToArray();
        // An empty line still runs three frames, and the dice are expected to turn only in part2.
        Program.Step("");
        Assert.Equal(turning, !before.SequenceEqual(dice.Select(d => d.transform.eulerAngles)));
    }

    [Fact]
    public void Picks_count_as_correct_or_wrong_and_deal_a_new_round()
    {
        Program.Start();
        Program.Step("Part1");
        Assert.Equal("Correct: 0\nWrong: 0", Label());
        var game = Player.scene.Select(g => g.GetComponent<main_game>()).First(m => m != null);
        var shown = Dice();
        Program.Step("k");
        Assert.Equal("Correct: 0\nWrong: 0", Label());
        Assert.Equal(shown, Dice());
        // Takes the index of the largest dealt value and reads it as a position among the keys a,
        // s, d. For dice {2, 5, 3}, the order is 0, 2, 1, so Last gives 1 and the test presses
        // "s".
        int highest = Enumerable.Range(0, 3).OrderBy(i => game.dice[i]).Last();
        Program.Step("asd"[highest].ToString());
        Assert.Equal("Correct: 1\nWrong: 0", Label());
        Assert.Empty(Dice().Intersect(shown));
        Assert.Equal(3, Dice().Length);
        highest = Enumerable.Range(0, 3).OrderBy(i => game.dice[i]).Last();
        // Takes the index one past the highest, wrapping at three: highest 2 gives 0, which
        // presses "a".
        Program.Step("asd"[(highest + 1) % 3].ToString());
        Assert.Equal("Correct: 1\nWrong: 1", Label());
    }
}
