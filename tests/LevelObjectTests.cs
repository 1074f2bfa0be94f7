/*
 * Checks the objects placed along a world 0 level: a bomb, a sack, a belt, a loop, a bonus,
 * petrol, dust particles, background layers, terrain pieces, coin rows and the in-air notice. Most
 * of them react to where the chassis is, so DriveTo teleports the chassis and waits two frames
 * before anything is read.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelObjectTests : Game {
	static void DriveTo (float x) {
		Find ("Chasis").transform.position = new Vector3 (x, 0, 0);
		Play (2 * frame);
	}

	static Vector2 ChassisVelocity { get { return Get<Rigidbody2D> ("Chasis").velocity; } }

	[Fact]
	public void J26_BombSpawnsOnceNearTheCameraBlastsAndFades () {
		Load ("Plateform_0_1");
		Play (1);
		Assert.Null (Find ("bomb(Clone)"));
		// The bomb must not exist after a second at the start, and must appear once the chassis
		// reaches x 22.
		DriveTo (22);
		GameObject bomb = Find ("bomb(Clone)");
		Engine.Step (frame);
		Assert.Equal (new Vector2 (-50, 30), bomb.GetComponent<Rigidbody2D> ().velocity);
		Hit ("bomb(Clone)", "Chasis");
		Assert.True (bomb.GetComponent<BombBlast> ().bomb.isPlaying);
		// The blast throws the chassis up and back, to (-50, 60).
		Assert.Equal (new Vector2 (-50, 60), ChassisVelocity);
		Play (0.5f);
		// It fades over one second: alpha 0.5 halfway through, then it is removed, and no second
		// bomb follows.
		Assert.Equal (0.5f, bomb.GetComponent<Renderer> ().color.a, 2);
		Play (0.5f);
		Assert.Null (Find ("bomb(Clone)"));
		Play (1);
		Assert.Null (Find ("bomb(Clone)"));
	}

	[Fact]
	public void J27_SackHitByTheCarLetsItThroughAfterTwoSeconds () {
		Load ("Plateform_0_1");
		Hit ("sack", "Chasis");
		Assert.Equal ("sack", GameObject.FindWithTag ("CarSound").GetComponent<AudioSource> ().oneShot.name);
		// The sack becomes a trigger 2 seconds after the hit, not at 1.9.
		Play (1.9f);
		Assert.False (Get<Collider2D> ("sack").isTrigger);
		Play (0.1f);
		Assert.True (Get<Collider2D> ("sack").isTrigger);
	}

	[Fact]
	public void J28_BeltPushesTheChassisBackWhileTheCarRestsOnIt () {
		Load ("Plateform_0_1");
		Find ("belt").SendMessage ("OnCollisionStay2D", new Collision2D (Find ("Floor")));
		Assert.Equal (Vector2.zero, ChassisVelocity);
		// Only contact with a wheel pushes: one fixed step of -50 gives -50 × fixedDeltaTime.
		Find ("belt").SendMessage ("OnCollisionStay2D", new Collision2D (Find ("Rarewheel")));
		Assert.Equal (-50 * Time.fixedDeltaTime, ChassisVelocity.x, 4);
	}

	[Fact]
	public void J29_FrontWheelSwitchesTheLoopColliders () {
		Load ("Plateform_0_1");
		loops loop = Get<loops> ("loop");
		// The rear wheel makes triggerOff a trigger; the front wheel turns that back and makes
		// triggerOn the trigger.
		Hit ("loop", "Rarewheel");
		Assert.True (loop.triggerOff.GetComponent<PolygonCollider2D> ().isTrigger);
		Hit ("loop", "Frontwheel");
		Assert.False (loop.triggerOff.GetComponent<PolygonCollider2D> ().isTrigger);
		Assert.False (loop.triggerOff2.GetComponent<PolygonCollider2D> ().isTrigger);
		Assert.True (loop.triggerOn.GetComponent<PolygonCollider2D> ().isTrigger);
	}

	[Fact]
	public void J30_BonusRisesAndFadesAndLeftBehindThingsGo () {
		Load ("Plateform_0_1");
		GameObject bonus = Find ("bonus");
		// The bonus is invisible after 2 seconds, and by 6 seconds it has scaled to one and risen
		// to (30, 4).
		Play (2);
		Assert.Equal (0, bonus.GetComponent<Renderer> ().color.a);
		Play (4);
		Assert.Equal (Vector3.one, bonus.transform.localScale);
		Near (new Vector3 (30, 4, 0), bonus.transform.position);
		// Things left behind are removed once the chassis passes: coin100 between x 20 and 22, the
		// bonus between 40 and 42.
		DriveTo (20);
		Assert.NotNull (Find ("coin100"));
		DriveTo (22);
		Assert.Null (Find ("coin100"));
		DriveTo (40);
		Assert.NotNull (Find ("bonus"));
		DriveTo (42);
		Assert.Null (Find ("bonus"));
	}

	[Fact]
	public void PetrolRemovesACoinItTouches () {
		Load ("Plateform_0_1");
		Object.Instantiate (Get<UiScript> ("uicontroller").fuel, Vector3.zero, Quaternion.identity);
		// The petrol touches the floor first, and then the coin it touches is removed.
		Hit ("petrol(Clone)", "Floor");
		Hit ("petrol(Clone)", "coin100");
		Assert.Null (Find ("coin100"));
	}

	[Fact]
	public void J31_DustPlaysOnTheFloorWithThePedalsAndStops () {
		Load ("Plateform_0_1");
		particleGenration dust = Get<particleGenration> ("Rarewheel");
		Get<Rigidbody2D> ("Rarewheel").angularVelocity = -50;
		Get<UiScript> ("uicontroller").OnRace ();
		Find ("Rarewheel").SendMessage ("OnCollisionStay2D", new Collision2D (Find ("Floor")));
		// Racing with the rear wheel on the floor plays only the left dust, which follows the
		// wheel's x; braking on landing plays the right dust, and leaving the floor stops it and
		// marks the rear wheel airborne.
		Assert.True (dust.particleLeft.isPlaying && !dust.particleRight.isPlaying);
		Engine.Step (frame);
		Assert.True (dust.particleLeft.isPlaying);
		Assert.Equal (Find ("Rarewheel").transform.position.x, dust.particleLeft.transform.position.x);
		Get<UiScript> ("uicontroller").OnRaceup ();
		Engine.Step (frame);
		Assert.False (dust.particleLeft.isPlaying);
		Get<UiScript> ("uicontroller").OnBreak ();
		Find ("Rarewheel").SendMessage ("OnCollisionEnter2D", new Collision2D (Find ("Floor")));
		Assert.True (dust.particleRight.isPlaying);
		Find ("Rarewheel").SendMessage ("OnCollisionExit2D", new Collision2D (Find ("Floor")));
		Assert.False (dust.particleRight.isPlaying);
		Assert.True (Get<UiScript> ("uicontroller").inairRare);
	}

	[Fact]
	public void NoDustInWorldTwo () {
		fixVeriable.currentworld = 2;
		Load ("Plateform_2_1");
		Assert.Null (Find ("dustLeft"));
		Assert.Null (Find ("dustRight"));
	}

	[Fact]
	public void J32_BackgroundLayersMoveAgainstTheSpeedAndTilesWrap () {
		Load ("Plateform_0_1");
		Get<Rigidbody2D> ("Chasis").velocity = new Vector2 (10, 0);
		Engine.Step (frame);
		// At speed 10 the front layer moves further than the middle one, so the nearer layer
		// scrolls faster against the motion.
		Assert.Equal (-10.2f, Find ("Frontlayer1").transform.localPosition.x, 4);
		Assert.Equal (-10.1f, Find ("Midlayer1").transform.localPosition.x, 4);
		Get<Rigidbody2D> ("Chasis").velocity = Vector2.zero;
		Find ("Midlayer2").transform.localPosition = new Vector3 (-1, 0, 0);
		Find ("Midlayer1").transform.localPosition = new Vector3 (-20.5f, 0, 0);
		Engine.Step (frame);
		// A tile that drifts past ±20 jumps to its neighbour Midlayer2 (-1) plus or minus 20: -1 +
		// 20 = 19, and -1 - 20 = -21.
		Assert.Equal (19, Find ("Midlayer1").transform.localPosition.x);
		Find ("Midlayer1").transform.localPosition = new Vector3 (20.5f, 0, 0);
		Engine.Step (frame);
		Assert.Equal (-21, Find ("Midlayer1").transform.localPosition.x);
	}

	[Fact]
	public void J33_TerrainPiecesShowAheadAndHideFarBehind () {
		Load ("Plateform_0_1");
		GameObject[] pieces = Get<terrainController> ("terrain").Terrain;
		// Only the first piece is on at the start; the next shows by x 80, and the first hides by
		// x 510.
		Assert.True (pieces [0].activeSelf && !pieces [1].activeSelf);
		DriveTo (80);
		Assert.True (pieces [1].activeSelf);
		DriveTo (510);
		Assert.False (pieces [0].activeSelf);
		Assert.True (pieces [1].activeSelf && pieces [2].activeSelf);
	}

	[Fact]
	public void J33_CoinRowsNeedThreeSecondsAndFortyUnitsAndComeFromTheBand () {
		Load ("Plateform_0_1");
		// Only row clones count, so coins placed in the scene are left out.
		GameObject[] Row () {
			return GameObject.FindGameObjectsWithTag ("coine").Where (c => c.name.EndsWith ("(Clone)")).ToArray ();
		}
		Play (2.9f);
		Assert.Empty (Row ());
		DriveTo (1);
		Play (0.2f);
		GameObject[] row = Row ();
		Assert.InRange (row.Length, 1, 4);
		Assert.All (row, c => Assert.Contains (c.name, new[] { "coin25(Clone)", "coin5(Clone)" }));
		// Coins sit 2 units apart, the rightmost at the coinRows x plus 2 per extra coin; four
		// coins put it 6 to the right.
		Assert.Equal (Find ("coinRows").transform.position.x + 2 * (row.Length - 1), row.Max (c => c.transform.position.x), 3);
		// A row needs both time and travel: at x 30, 3.1 seconds bring no new row, while at x 50 a
		// new one appears.
		DriveTo (30);
		Play (3.1f);
		Assert.Equal (row.Length, Row ().Length);
		DriveTo (50);
		Play (0.1f);
		Assert.NotEmpty (Row ().Except (row));
	}

	[Fact]
	public void J34_NoticeFadesThenHidesAndComingSoonGoesToTheMenu () {
		Load ("Plateform_0_1");
		Play (60 * frame);
		GameObject notice = Find ("notification");
		Hit ("Rarewheel", "Floor");
		// Landing after 60 airborne frames shows the notice; it is still up at 0.5 seconds and
		// gone by 1.1, and a second landing shows it again.
		Play (0.5f);
		Assert.True (notice.activeSelf);
		Play (0.6f);
		Assert.False (notice.activeSelf);
		Find ("Rarewheel").SendMessage ("OnCollisionExit2D", new Collision2D (Find ("Floor")));
		Play (61 * frame);
		Hit ("Rarewheel", "Floor");
		Play (0.5f);
		Assert.True (notice.activeSelf);
		Play (0.6f);
		Assert.False (notice.activeSelf);
		Load ("comingsoon");
		// The coming-soon screen's menu button loads menuScreen.
		Get<comingsoon> ("comingsoon").onGoToMenu ();
		Engine.Step (frame);
		Assert.Equal ("menuScreen", Application.loadedLevelName);
	}
}
