/*
 * Checks the scripts that act without a level script's call: the doors, showText's typing,
 * TimedObjectDestructor and patrol. Each test runs on a fresh level 3 scene played in fixed
 * frames.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using Xunit;
using static Game;

public class EngineJobsTests
{
    [Fact]
    public void Doors_open_two_seconds_in_and_door3_two_seconds_later()
    {
        Scene.Build(3);
        Host.Play(1);
        // At one second no door has started to turn.
        Assert.Equal(new[] { 0f, 0f, 0f }, new[] { Yaw("door1"), Yaw("door2"), Yaw("door3") });
        Host.Play(2.1f);
        // door1 has turned -90, which wraps to 270, and door3 has not started.
        Assert.Equal(new[] { 270f, 90f, 0f }, new[] { Yaw("door1"), Yaw("door2"), Yaw("door3") });
        Host.Play(2);
        Assert.Equal(270f, Yaw("door3"));
    }

    [Fact]
    public void ShowText_types_a_character_each_003s_and_again_when_enabled_again()
    {
        Scene.Build(3);
        Text dialogue = Get<Text>("dialogue");
        dialogue.text = "0123456789";
        dialogue.gameObject.SetActive(true);
        // Enabling wakes showText at once, so the first character is there before any frame.
        Assert.Equal("0", dialogue.text);
        Host.Play(0.1f);
        // One character every 0.03 seconds gives three more in 0.1 seconds.
        Assert.Equal("0123", dialogue.text);
        Host.Play(0.2f);
        Assert.Equal("0123456789", dialogue.text);
        dialogue.gameObject.SetActive(false);
        dialogue.gameObject.SetActive(true);
        Assert.Equal("0", dialogue.text);
        Host.Play(0.1f);
        dialogue.gameObject.SetActive(false);
        dialogue.gameObject.SetActive(true);
        Host.Play(0.3f);
        Assert.Equal("0123456789", dialogue.text);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TimedObjectDestructor_destroys_its_object_after_the_timeout(bool detach)
    {
        Scene.Build(3);
        Scene.Serialize(Get<TimedObjectDestructor>("timed"), "m_DetachChildren", detach);
        Host.Play(2.9f);
        // The object is still there at 2.9 seconds and gone by 3.1, against its 3-second timeout.
        Assert.True(Shown("timed"));
        Host.Play(0.2f);
        Assert.Null(Scene.Find("timed"));
        // Destroying an object also destroys its children, so the child is left only when it was
        // detached first.
        Assert.Equal(detach, Shown("child"));
    }

    [Fact]
    public void Patrol_walks_its_points_in_turn_with_three_second_stops()
    {
        Scene.Build(3);
        Animator walker = Get<Animator>("patrol");
        List<string> stops = new List<string>();
        List<float> stands = new List<float>();
        bool walked = true;
        float stood = 0;
        for (int i = 0; i < 300; i++)
        {
            Host.Play(0.1f);
            if (!walker.GetBool("walk"))
            {
                if (walked)
                    stops.Add(new[] { "points0", "points1", "points2" }.OrderBy(p => (Pos(p) - Pos("patrol")).magnitude).First());
                stood += 0.1f;
            }
            else if (!walked)
            {
                stands.Add(stood);
                stood = 0;
            }
            walked = walker.GetBool("walk");
        }
        Assert.Equal(new[] { "points0", "points1", "points2", "points0" }, stops.Take(4));
        // Sampling every 0.1 seconds lets each measured stop be up to 0.15 seconds off three.
        Assert.All(stands, s => Assert.InRange(s, 2.85f, 3.15f));
    }
}
