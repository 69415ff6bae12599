/*
 * Drives the demo without a host loop: the constructor sets a 0.1 s step, registers the example's
 * scenes and starts "main", which first destroys every object an earlier test left behind, kept
 * ones included. Each test then calls Engine.Frame itself rather than Engine.Run. Times are read
 * from the music's AudioSource clock, which gains one step per frame, so checks on when a scene
 * loads allow a window of up to three frames. Objects are found by name in Engine.objects, which
 * holds only scene objects.
 */
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;
using Xunit;

// Each test runs the demo from "main" through the example's scenes, with a coarse frame step.
public class DemoTests {
	public DemoTests() {
		Time.deltaTime = 0.1f;
		Program.RegisterScenes();
		Engine.Start("main");
	}

	static AudioSource Music {
		get { return GameObject.Find("music").GetComponent<AudioSource>(); }
	}

	/// <summary>
	/// Stops on the first frame whose clock reaches seconds. The clock is a sum of 0.1f steps, so
	/// it can land a hair either side of a round value; RunTo(4.5f) stops after about 45 frames.
	/// </summary>
	static void RunTo(float seconds) {
		while (Music.time < seconds) {
			Engine.Frame();
		}
	}

	// Runs frames until an object of that name is there, then returns the music's time.
	static float RunUntil(string name) {
		// Loops forever if no object of that name ever appears.
		while (GameObject.Find(name) == null) {
			Engine.Frame();
		}
		return Music.time;
	}

	static List<GameObject> Copies(string name) {
		// Prefabs are never added to Engine.objects, so only the Instantiate copies, which take
		// the prefab's name, are counted.
		return Engine.objects.FindAll(o => o.name == name);
	}

	[Fact]
	public void MainLoadsPlaneEffyAtOnceAndTheMusicPlays() {
		Engine.Frame();
		Assert.NotNull(GameObject.Find("plane"));
		Assert.Null(GameObject.Find("main"));
		// Frame advances an AudioSource's clock after the scripts have run, so one frame after
		// Play already reads one step.
		Assert.Equal(0.1f, Music.time);
	}

	[Fact]
	public void OneMusicPlaysOnThroughEverySceneLoadAndASecondDestroysItself() {
		Engine.Frame();
		var music = Music;
		// The component is expected to compare equal to null, that is, to be destroyed during
		// AddComponent's Awake. The overloaded == is used because it treats a destroyed object as
		// null, which a plain reference check would not.
		Assert.True(new GameObject("music").AddComponent<MusicScript>() == null);
		// Each frame up to Application.Quit must find the same AudioSource and add exactly one
		// step. The expected value repeats the same float addition, so exact equality holds.
		for (float time = music.time; !Engine.quit; time = music.time) {
			Engine.Frame();
			Assert.Same(music, Music);
			Assert.Equal(time + 0.1f, music.time);
		}
	}

	[Fact]
	public void ThePlaneTurnsAboutItsYAxisFrom4_5sAndLineSceneLoadsAfter29s() {
		RunTo(4.5f);
		var plane = GameObject.Find("plane").transform;
		Assert.Equal(Quaternion.Identity, plane.rotation);
		RunTo(6);
		Assert.True(plane.rotation.Y != 0 && plane.rotation.X == 0 && plane.rotation.Z == 0);
		// The window of 29 to 29.3 s allows up to three frames of slack.
		Assert.InRange(RunUntil("lines"), 29, 29.3f);
	}

	[Fact]
	public void SceneControllerScatters500CopiesWithinItsRanges() {
		// Frame one runs "main" and builds planeEffy at its end; frame two runs the new scripts'
		// Start, which places the copies.
		RunTo(0.2f);
		var copies = Copies("obj");
		Assert.Equal(500, copies.Count);
		Assert.All(copies, o => {
			Assert.NotNull(o.GetComponent<prefScript>());
			Assert.InRange(o.transform.position.x, -7, 6);
			Assert.InRange(o.transform.position.y, -2, 1);
			Assert.InRange(o.transform.position.z, 0, 9);
		});
	}

	[Fact]
	public void CopiesKeepStillThenTumbleThenMoveForwardAndTurnFromWhatIsAhead() {
		RunTo(0.2f);
		var copies = Copies("obj").ConvertAll(o => o.transform);
		var start = copies.ConvertAll(t => (t.position, t.rotation));
		RunTo(9.5f);
		Assert.Equal(start, copies.ConvertAll(t => (t.position, t.rotation)));
		RunTo(14.5f);
		for (int i = 0; i < copies.Count; i++) {
			Assert.Equal(start[i].position, copies[i].position);
			Assert.NotEqual(start[i].rotation, copies[i].rotation);
		}
		RunTo(14.7f);
		for (int i = 0; i < copies.Count; i++) {
			Assert.NotEqual(start[i].position, copies[i].position);
		}

		// Left alone, a copy with another close ahead on its way turns; the other, with nothing ahead, only tumbles.
		Copies("obj").GetRange(2, copies.Count - 2).ForEach(UnityEngine.Object.Destroy);
		// The two copies are placed far from the scene's other objects, so only they can be hit.
		// With the identity rotation, forward is +z, which puts copy 1 1.5 ahead of copy 0 and
		// leaves nothing ahead of copy 1.
		copies[0].position = new UnityEngine.Vector3(100, 100, 100);
		copies[1].position = new UnityEngine.Vector3(100, 100, 101.5f);
		copies[0].rotation = copies[1].rotation = Quaternion.Identity;
		Engine.Frame();
		var tumble = new Transform();
		tumble.Rotate(0.5f, 0.3f, 0.2f);
		Assert.Equal(tumble.rotation, copies[1].rotation);
		Assert.NotEqual(tumble.rotation, copies[0].rotation);
	}

	[Fact]
	public void TheSpotLightTurnsAboutEachAxis() {
		RunTo(20);
		var turn = GameObject.Find("spotlight").transform.rotation;
		Assert.True(turn.X > 0.1f && turn.Y > 0.1f && turn.Z > 0.1f);
	}

	[Fact]
	public void LineSceneRipplesAGridOf2000LinesAndPlasmaSceneLoadsAfter38s() {
		RunUntil("lines");
		// RunUntil returns on the frame that built LineScene; one more frame runs the controller's
		// Start and its first Update.
		Engine.Frame();
		var lines = Copies("line").ConvertAll(o => o.transform.position);
		Assert.Equal(2000, lines.Count);
		var wave = new HashSet<float>();
		// The set holds 2·cos of every whole degree, so each z must come from a whole-degree
		// phase.
		for (int d = 0; d < 360; d++) {
			wave.Add(2 * Mathf.Cos(d * Mathf.Deg2Rad));
		}
		// Line (i, j) stands at index i * 20 + j; its phase steps 5 degrees a column and 3 a row.
		for (int i = 0; i < 100; i++) {
			for (int j = 0; j < 20; j++) {
				var p = lines[i * 20 + j];
				// For example, i = 0 gives -12.5 and i = 99 gives 12.25.
				Assert.Equal(-12.5f + i / 4.0f, p.x);
				Assert.Contains(p.z, wave);
				Assert.NotEqual(p.z, lines[(i + 1) % 100 * 20 + j].z);
				if (i < 28) {
					// 72 columns of 5° make 360°, so column i and column i + 72 share their z.
					Assert.Equal(p.z, lines[(i + 72) * 20 + j].z);
				}
				if (i < 97 && j < 15) {
					// Five rows of 3° equal three columns of 5°, both 15°.
					Assert.Equal(lines[i * 20 + j + 5].z, lines[(i + 3) * 20 + j].z);
				}
			}
		}
		Engine.Frame();
		// One frame later, at least one line has a different position, so the wave moves.
		Assert.NotEqual(lines, Copies("line").ConvertAll(o => o.transform.position));
		Assert.InRange(RunUntil("plasma"), 38, 38.3f);
	}

	[Fact]
	public void PlasmaSceneSetsTheDepthOf4500ObjectsByItsFormulaAndPenisSceneLoadsAfter60s() {
		RunUntil("plasma");
		Engine.Frame();
		var objs = Copies("obj");
		Assert.Equal(4500, objs.Count);
		var depths = new HashSet<float>();
		for (int x = 0; x < 360; x++) {
			for (int y = 0; y < 360; y++) {
				// Every copy's depth must match the formula at some pair of whole-degree angles.
				depths.Add((1 + 4 * Mathf.Cos(x * Mathf.Deg2Rad)) * Mathf.Sin(x * Mathf.Deg2Rad) * (1 + 4 * Mathf.Sin(y * Mathf.Deg2Rad)) * Mathf.Cos(y * Mathf.Deg2Rad));
			}
		}
		Assert.All(objs, o => Assert.Contains(o.transform.position.z, depths));
		Assert.InRange(RunUntil("penises"), 60, 60.3f);
	}

	[Fact]
	public void TheCaptionIsEmptyUntil55sThenReadsAndFinallySome() {
		RunUntil("whattext");
		var caption = GameObject.Find("whattext").GetComponent<TextMesh>();
		RunTo(55);
		// The caption reads an empty string, whereas the credits below keep a null text until
		// their first line.
		Assert.Equal("", caption.text);
		RunTo(55.2f);
		Assert.Equal("and finally some...", caption.text);
	}

	[Fact]
	public void PenisSceneDrifts200ObjectsTowardsMinusZAndBackToZ10UntilTheRunEndsAfter86s() {
		RunUntil("penises");
		Engine.Frame();
		var penises = Copies("penis").ConvertAll(o => o.transform);
		Assert.Equal(200, penises.Count);
		int wrapped = 0;
		while (!Engine.quit) {
			var before = penises.ConvertAll(t => t.position.z);
			Engine.Frame();
			for (int i = 0; i < penises.Count; i++) {
				float z = penises[i].position.z, drifted = before[i] - 0.4f;
				// Each frame a copy moves 0.4 towards -z. A copy whose drift would take it below
				// -9.99 is instead expected at exactly 10.
				if (z == 10 && drifted < -9.99f) {
					wrapped++;
				} else {
					Assert.Equal(drifted, z, 0.001f);
				}
			}
		}
		// This counts at least 200 wraps in total across the 200 objects, not one for each object.
		Assert.True(wrapped >= 200);
		Assert.InRange(Music.time, 86, 86.3f);
	}

	[Fact]
	public void TheCreditsShowEachLineInItsTurn() {
		RunUntil("credits");
		var credits = GameObject.Find("credits").GetComponent<TextMesh>();
		RunTo(76);
		Assert.Null(credits.text);
		RunTo(76.2f);
		Assert.Equal("cOdE : aLpHa", credits.text);
		RunTo(79.2f);
		Assert.Equal("MuSiC : bRaVo", credits.text);
		RunTo(83.2f);
		Assert.Equal("3dobj. : cHaRlIe", credits.text);
	}
}
