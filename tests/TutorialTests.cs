/*
 * Drives the tutorial's rope toy with pointer down, move and up lines in screen pixels. Checks
 * where the body ends up, when its SpringJoint2D breaks, and the death sound and lose screen
 * timing. Also checks that a seeded Random picks each of four captions with its matching scale.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TutorialTests : Start {
	static Vector3 Body() => Find("Climber").transform.position;

	[Fact]
	public void RopeToyFollowsTheDragAndBreaksPastFourUnits() {
		// Dragging to pixel y 384 puts the body at y -2.
		Play("Tutorial", "down 360 640", "move 360 384", "wait 0.1");
		Assert.Equal(-2, Body().y, 2);
		Play(null, "up", "move 360 640", "wait 0.1");
		Assert.Equal(-2, Body().y, 2);
		Play(null, "down 360 384", "move -200 640", "wait 0.02");
		// Dragging far to the side breaks the rope, which shows as a breakForce of 0.
		Assert.Equal(0, Find("Climber").GetComponent<SpringJoint2D>().breakForce);
		var broken = Body();
		Play(null, "move 360 640", "wait 0.2");
		Assert.Equal(broken.x, Body().x);
		// Once free, the body keeps its x and drops 1.1 in 0.2 s.
		Assert.Equal(broken.y - 1.1f, Body().y, 3);
	}

	[Fact]
	public void MountainPushesTheDraggedBodyOffItsRope() {
		Play("Tutorial", "down 360 640", "move 616 640", "wait 0.02");
		Assert.Equal(0, Find("Climber").GetComponent<SpringJoint2D>().breakForce);
		Play(null, "move 360 640", "wait 0.2");
		// The mountain leaves the body at x 2, below -0.9.
		Assert.Equal(2, Body().x, 2);
		Assert.True(Body().y < -0.9f);
	}

	[Fact]
	public void DeathZonePlaysASoundThenTheLoseScreen() {
		Play("Tutorial", "down 360 640", "move 360 160", "wait 0.02");
		Assert.Contains("Sound ", Printed);
		Play(null, "wait 1.5");
		// The lose screen appears between 1.5 and 1.7 s after the death.
		Assert.DoesNotContain("LoseScreen animator: Lose", Printed);
		Play(null, "wait 0.2");
		Assert.Contains("LoseScreen animator: Lose", Printed);
	}

	[Fact]
	public void LoseScreenShowsOneOfFourCaptionsWithItsSize() {
		var widths = new[] { 279f, 342f, 324f, 639f };
		var seen = new bool[4];
		for (int seed = 0; seed < 40; seed++) {
			Random.InitState(seed);
			Play("Tutorial", "wait 0.02");
			var image = Find("Caption").GetComponent<Image>();
			// The characters after the seventh in the sprite name give the caption number. Caption
			// 4 maps to index 3 and a width of 639.
			int i = int.Parse(image.sprite.name.Substring(7)) - 1;
			seen[i] = true;
			Assert.Equal(widths[i], image.transform.localScale.x);
			// Only the first caption plays the Rate animation state.
			Assert.Equal(i == 0, Find("Caption").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Rate"));
		}
		// Across the 40 seeds, every one of the four captions must appear.
		Assert.DoesNotContain(false, seen);
	}
}
