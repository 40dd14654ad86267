/*
 * Checks GameManager's clock, its win and loss panels, the screen fade and the timing of dialogue
 * lines.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class GameManagerTests
{
    [Fact]
    public void Timer_counts_down_stands_while_st_and_time_up_loses()
    {
        Scene.Build(3);
        Host.Play(1.5f);
        // 100 less 1.5 seconds, to one decimal place.
        Assert.Equal(98.5f, gm.timer, 1);
        Assert.Equal("98", Get<Text>("timer").text);
        gm.st = true;
        Host.Play(1);
        Assert.Equal(98.5f, gm.timer, 1);
        gm.st = false;
        gm.timer = 0.5f;
        // With 0.5 seconds left, playing 0.6 seconds runs the clock out.
        Host.Play(0.6f);
        Assert.Equal(0f, gm.timer);
        Assert.True(gm.damage && Shown("losepanel") && !Shown("controls") && !Shown("carbutton"));
    }

    [Fact]
    public void Win_shows_the_panel_hides_the_gui_and_stops_the_timer()
    {
        Scene.Build(3);
        float timer = gm.timer;
        gm.win = true;
        Host.Play(1);
        Assert.Equal(timer, gm.timer);
        Assert.True(Shown("winpanel") && !Shown("losepanel") && !Shown("controls") && !Shown("carbutton"));
    }

    [Fact]
    public void ImageFade_covers_the_screen_at_one_second_and_clears_by_two()
    {
        Scene.Build(3);
        gm.ImageFade();
        Host.Play(0.5f);
        Assert.InRange(Get<Image>("fade").color.a, 0.45f, 0.55f);
        Host.Play(0.5f);
        // Close to full black at one second.
        Assert.InRange(Get<Image>("fade").color.a, 0.98f, 1f);
        Host.Play(1.05f);
        Assert.False(Shown("fade"));
    }

    [Fact]
    public void A_dialogue_line_hides_five_seconds_after_the_last_one()
    {
        Scene.Build(8);
        gm.lvl2interview(0);
        Host.Play(3);
        gm.lvl2interview(1);
        Host.Play(3);
        // The second line, spoken at 3 seconds, still shows at 6.
        Assert.Equal("Let me check my mail on the laptop.", Said);
        Host.Play(2.1f);
        // The line is gone at 8.1 seconds, five after the second line; the first line's wait ended
        // at 5 without hiding it.
        Assert.Null(Said);
    }
}
