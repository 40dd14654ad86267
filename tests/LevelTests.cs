/*
 * Plays each level script through its public calls, as buttons and triggers would, on a fresh
 * scene for that level. After set stretches of frames, each test checks the objects, animation
 * flags, dialogue lines, timer, money and win or loss it expects. Said reads the dialogue only
 * while it shows, so each wait is long enough for a line to appear and ends before the next step.
 */
using UnityEngine;
using Xunit;
using static Game;

public class LevelTests
{
    [Fact]
    public void Staminabar_taps_run_the_player_forward_and_an_empty_bar_loses()
    {
        Scene.Build(3);
        Staminabar bar = Get<Staminabar>("Staminabar");
        for (int i = 0; i < 10; i++)
            bar.tapcont();
        // Ten taps take the full bar to half, 0.05 a tap.
        Assert.Equal(0.5f, Get<UnityEngine.UI.Image>("staminabaar").fillAmount, 3);
        Host.Play(0.25f);
        Assert.True(Anim("run"));
        // Running at 7 units a second: 320 + 7 × 0.25 = 321.75 along z.
        Assert.Equal(320f + 7 * 0.25f, Pos("player").z, 1);
        Host.Play(4);
        Assert.False(Anim("run"));
        // Between 14 and 14.5 units means about two seconds of running at that speed, with no
        // loss.
        Assert.InRange(Pos("player").z, 320f + 14, 320f + 14.5f);
        Assert.False(gm.damage);
        // Twenty-five more taps empty the bar, which is clamped at zero, and an empty bar is a
        // loss within five frames.
        for (int i = 0; i < 25; i++)
            bar.tapcont();
        Host.Play(0.05f);
        Assert.True(gm.damage);
        Assert.True(Shown("losepanel"));
    }

    [Fact]
    public void Lvl2interview_gets_into_the_car_and_out_at_the_level_spot()
    {
        Scene.Build(2);
        lvl2interview lvl2 = Get<lvl2interview>("lvl2");
        lvl2.interview();
        Host.Play(1.1f);
        Assert.True(GameManager.isincar);
        Assert.False(Shown("player"));
        // In the car, the canvas and car button show, the walking controls are hidden, and the
        // camera follows the car.
        Assert.True(Shown("rcccanvas") && Shown("carbutton") && !Shown("controls"));
        Assert.Equal(Pos("car").x, Pos("MainCamera").x);
        lvl2.interview();
        Host.Play(1.1f);
        Assert.False(GameManager.isincar);
        Assert.Equal(Pos("getoutpos"), Pos("player"));
        // The car is moved to level 2's parking spot and turned to 90 degrees.
        Assert.Equal(new Vector3(187.65f, 3.1895f, 327.18f), Pos("car"));
        Assert.Equal(90f, Yaw("car"));
        Assert.Equal(Pos("player").x, Pos("MainCamera").x);
        Assert.True(Shown("player") && Shown("controls") && !Shown("rcccanvas"));
        Host.Play(2.5f);
        Assert.Equal("Here is the office. Good luck in the interview!", Said);
        // 3.6 seconds after the second call the car is still held with drag 100, and by 5.1
        // seconds it is released to 0.05.
        Assert.Equal(100f, Get<Rigidbody>("car").drag);
        Host.Play(1.5f);
        Assert.Equal(0.05f, Get<Rigidbody>("car").drag);
    }

    [Fact]
    public void Lvl2interview_lets_the_car_go_after_getting_out_on_a_level_without_a_spot()
    {
        Scene.Build(3);
        lvl2interview lvl2 = Get<lvl2interview>("lvl2");
        lvl2.interview();
        Host.Play(1.1f);
        lvl2.interview();
        Host.Play(0.5f);
        // Without a spot the release comes sooner: still held 0.5 seconds after the second call,
        // released by 1.1.
        Assert.Equal(100f, Get<Rigidbody>("car").drag);
        Host.Play(0.6f);
        Assert.Equal(0.05f, Get<Rigidbody>("car").drag);
    }

    [Fact]
    public void Lvl2interview_wins_level9_after_the_parking_hold()
    {
        Scene.Build(9);
        lvl2interview lvl2 = Get<lvl2interview>("lvl2");
        lvl2.interview();
        Host.Play(1.1f);
        lvl2.interview();
        Host.Play(1.1f);
        Assert.Equal(new Vector3(-45f, 3.2f, 277f), Pos("car"));
        Host.Play(2.8f);
        Assert.False(gm.win);
        Host.Play(0.2f);
        // The win comes between 3.9 and 4.1 seconds after the second call.
        Assert.True(gm.win);
    }

    [Fact]
    public void Lvl3race_shops_cart_fruits_and_pays()
    {
        Scene.Build(3);
        lvl3race shop = Get<lvl3race>("lvl3race");
        shop.pickupcart();
        // The controls go at once on the first pick, and the cart shows with the pick flag about a
        // second later.
        Assert.False(Shown("controls"));
        Host.Play(1.1f);
        Assert.True(Shown("carttpick") && Anim("pick"));
        Host.Play(2);
        Assert.Equal("First, take a shopping cart.", Said);
        Assert.True(Shown("controls") && !Anim("pick"));
        shop.pickupcart5();
        Host.Play(3);
        Assert.Equal("Let me look at the shopping list.", Said);
        Assert.True(Shown("objs0") && !Shown("controls"));
        shop.pickfruit();
        Host.Play(3.1f);
        Assert.Equal("Some apples from this shelf.", Said);
        Assert.True(Shown("objs1") && Shown("controls"));
        shop.pickfruit4();
        Host.Play(3.1f);
        Assert.Equal("Oranges look good today.", Said);
        shop.pickfruit1();
        Host.Play(3.1f);
        Assert.Equal("And a bunch of bananas.", Said);
        shop.pickfruit2();
        Host.Play(3.1f);
        Assert.Equal("Grapes, the last thing on the list.", Said);
        Assert.True(Shown("objs2"));
        shop.final();
        Host.Play(3);
        Assert.Equal("That is all. Let me pay at the till.", Said);
        Assert.True(!Shown("carttpick") && Anim("talk2"));
        // The player is turned to yaw 30 for the talk at the end.
        Assert.Equal(30f, Yaw("player"));
        Host.Play(5.1f);
        // The talk2 flag lasts less than 5.1 seconds.
        Assert.False(Anim("talk2"));
    }

    [Fact]
    public void Lvl4obstacle_changes_clothes_and_buys_the_right_ones()
    {
        Scene.Build(4);
        lvl4obstacle shop = Get<lvl4obstacle>("lvl4obstacle");
        shop.Obstacle();
        Host.Play(1.1f);
        Assert.True(Shown("hint") && Shown("clothchanger") && Shown("lvl44") && !Shown("MainCamera") && !Shown("hanger"));
        Host.Play(4);
        Assert.True(!Shown("hint") && gm.st);
        string[] worn = new string[5];
        int[] saved = new int[5];
        // change steps forward through cl1, cl2 and cl3, and change1 steps back; each saves the
        // index, 1 to 3, as cloth.
        for (int i = 0; i < 5; i++)
        {
            if (i < 2)
                shop.change();
            else
                shop.change1();
            worn[i] = shop.mainmat.mainTexture.name;
            saved[i] = PlayerPrefs.GetInt("cloth");
        }
        Assert.Equal(new[] { "cl1", "cl2", "cl3", "cl2", "cl1" }, worn);
        Assert.Equal(new[] { 1, 2, 3, 2, 1 }, saved);
        Assert.True(Anim("cloth"));
        Host.Play(1.1f);
        // The cloth flag clears within 1.1 seconds of the last change.
        Assert.False(Anim("cloth"));
        shop.buy();
        Assert.True(Shown("controls") && Shown("MainCamera") && !Shown("clothchanger") && !Shown("wrong"));
        Assert.False(gm.damage || gm.st);
        // Buying the right clothes leaves 80 money.
        Assert.Equal(80, PlayerPrefs.GetInt("money"));
    }

    [Theory]
    [InlineData(0)]
    [InlineData(2)]
    [InlineData(3)]
    public void Lvl4obstacle_buying_wrong_clothes_loses(int cloth)
    {
        Scene.Build(4);
        // Any cloth but 1 is wrong, and 0 is what an unset key reads as.
        PlayerPrefs.SetInt("cloth", cloth);
        Get<lvl4obstacle>("lvl4obstacle").buy();
        Assert.True(gm.damage && Shown("wrong") && Shown("MainCamera"));
        // A wrong buy resets cloth to 0 and still leaves 80 money.
        Assert.Equal(0, PlayerPrefs.GetInt("cloth"));
        Assert.Equal(80, PlayerPrefs.GetInt("money"));
        Host.Play(0.05f);
        // The loss panel shows within the next frames, through GameManager.Update.
        Assert.True(Shown("losepanel") && !Shown("controls"));
    }

    [Fact]
    public void Lvl5pt_three_talks_and_the_third_wins()
    {
        Scene.Build(5);
        lvl5pt talks = Get<lvl5pt>("lvl5pt");
        talks.cam1();
        Host.Play(3);
        Assert.True(Shown("cam1talking") && !Shown("MainCamera"));
        // cam1 moves the player to its talking spot.
        Assert.Equal(new Vector3(181.3f, 3.37f, 281.5f), Pos("player"));
        Assert.Equal("Hello! Nice to see you again.", Said);
        Host.Play(11.1f);
        // The first talk is over by 14.1 seconds.
        Assert.True(!Shown("cam1talking") && Shown("MainCamera"));
        talks.cam2();
        Host.Play(3);
        Assert.Equal("How is the new car going?", Said);
        Assert.True(Shown("car2talking"));
        Host.Play(4.1f);
        // The second talk does not win.
        Assert.False(gm.win);
        talks.cam3();
        Host.Play(3);
        Assert.Equal("See you at the weekend!", Said);
        Assert.True(Shown("car3talking"));
        Host.Play(4.1f);
        // Only the third talk wins, and its camera is turned off.
        Assert.True(gm.win && Shown("winpanel") && !Shown("car3talking"));
    }

    [Fact]
    public void Lvl6exercise_swaps_the_laptop_then_wins()
    {
        Scene.Build(6);
        Get<lvl6exercise>("lvl6exercise").lvl6();
        Host.Play(3.5f);
        Assert.True(Shown("camer") && Shown("laptop1"));
        Assert.Equal("Time to get some work done on the laptop.", Said);
        Host.Play(4);
        // laptop2 replaces laptop1 by 7.5 seconds, before the win at 11.5.
        Assert.True(Shown("laptop2") && !Shown("laptop1") && !gm.win);
        Host.Play(4);
        Assert.True(gm.win && gm.st && Shown("MainCamera") && !Shown("camer"));
    }

    [Fact]
    public void Lvl7boxing_drinks_sits_and_fills_in_the_form()
    {
        Scene.Build(7);
        lvl7boxing form = Get<lvl7boxing>("lvl7boxing");
        form.lvl7();
        Host.Play(1.1f);
        Assert.True(Anim("drink"));
        Assert.Equal(new Vector3(-81.42f, 3.241f, 272.040f), Pos("player"));
        Host.Play(2);
        Assert.Equal("A cold drink before filling in the form.", Said);
        Assert.False(Anim("drink"));
        float timer = gm.timer;
        form.lvl71();
        // lvl71 adds 20 seconds to the clock at once.
        Assert.Equal(timer + 20, gm.timer);
        Host.Play(4.1f);
        Assert.True(Shown("apply") && Shown("camer") && Shown("bottle") && Anim("sit"));
        Get<UnityEngine.UI.Text>("name").text = "Ann";
        form.submit();
        // With age and model still empty, submit shows fillall and keeps the form open.
        Assert.True(Shown("fillall") && Shown("apply"));
        Host.Play(3.1f);
        // fillall is hidden again within 3.1 seconds, and no win follows.
        Assert.False(Shown("fillall") || gm.win);
        Get<UnityEngine.UI.Text>("age").text = "30";
        Get<UnityEngine.UI.Text>("model").text = "X1";
        form.submit();
        // With all three fields filled, the win comes at once and the form and its camera close.
        Assert.True(gm.win && !Shown("apply") && !Shown("camer") && Shown("MainCamera"));
    }

    [Fact]
    public void Lvl8shooting_phone_for_ten_seconds_then_the_laptop_wins()
    {
        Scene.Build(8);
        lvl8shooting scenes = Get<lvl8shooting>("lvl8shooting");
        scenes.lvl81();
        Host.Play(3);
        Assert.True(Shown("Mobile") && Shown("camer2") && Anim("remote"));
        Assert.Equal("Let me call about the job.", Said);
        Host.Play(7.9f);
        // The phone is still up at 10.9 seconds and down by 11.1.
        Assert.True(Shown("Mobile"));
        Host.Play(0.2f);
        Assert.True(!Shown("Mobile") && !Shown("camer2") && !Anim("remote"));
        scenes.lvl8();
        Host.Play(4);
        Assert.Equal("Let me check my mail on the laptop.", Said);
        Host.Play(8.1f);
        // The laptop call wins by 12.1 seconds, with laptop2 in place of laptop1.
        Assert.True(gm.win && gm.st && Shown("laptop2") && !Shown("laptop1"));
    }

    [Fact]
    public void Lvl9boxing_picks_up_the_passenger_and_drops_her_off()
    {
        Scene.Build(9);
        lvl9boxing scenes = Get<lvl9boxing>("lvl9boxing");
        scenes.lvl9();
        // lvl9 pauses the clock and sets lvl2's ab at once.
        Assert.True(gm.st && Get<lvl2interview>("lvl2").ab);
        Host.Play(3.5f);
        Assert.Equal("Hop in, I will drive you over.", Said);
        Assert.True(Shown("camer") && Get<Animator>("girl").GetBool("talk2"));
        Host.Play(6.55f);
        // The clock reads 19.9 to 20 at 10.05 seconds, with the passenger gone and the car
        // controls back.
        Assert.InRange(gm.timer, 19.9f, 20f);
        Assert.True(!Shown("girl") && Shown("rcccanvas") && !gm.st && !Get<lvl2interview>("lvl2").ab);
        float timer = gm.timer;
        scenes.lvl91();
        Host.Play(3.5f);
        Assert.Equal("Here we are. Thanks for the ride!", Said);
        Assert.True(Shown("girl1") && Shown("camer2"));
        Host.Play(4.6f);
        // The drop-off pays 240 from an empty purse and adds 30 seconds, less at most 0.15 seconds
        // counted down.
        Assert.Equal(240, PlayerPrefs.GetInt("money"));
        Assert.InRange(gm.timer, timer + 29.85f, timer + 30);
    }
}
