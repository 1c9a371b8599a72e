using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's world is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {
	/// <summary>
	/// StartVar's fields are static and outlive a scene and a test, so each test sets them back
	/// before Program.Boot clears the world and builds startup again.
	/// </summary>
	static void boot () {
		StartVar.difficultylevel = 2;
		StartVar.songselect = 1;
		StartVar.pawchoice = 0;
		StartVar.nback = 2;
		StartVar.setup_complete = false;
		Program.Boot ();
	}

	/// <summary>
	/// GameObject.Find sees only active objects, so an object that is missing or hidden makes this
	/// throw a NullReferenceException rather than return null.
	/// </summary>
	static T get<T> (string name) {
		return GameObject.Find (name).GetComponent<T> ();
	}

	static string text (string name) {
		return get<TextMesh> (name).text;
	}

	/// <summary>
	/// Engine.Press already runs one frame with the key down, so push (key, 0) is a single frame
	/// and the default adds 60 more.
	/// </summary>
	static void push (KeyCode key, float seconds = 1) {
		Engine.Press (key);
		Engine.Run (seconds);
	}

	// From startup through the menus into LRTest with W.
	static BasicController game (int nback) {
		boot ();
		StartVar.nback = nback;
		push (KeyCode.W, 0);
		push (KeyCode.W, 0);
		push (KeyCode.W);
		return get<BasicController> ("tracker");
	}

	// K's paw runs through the start pad and the GameButton.
	static BasicController started (int nback) {
		BasicController bc = game (nback);
		push (KeyCode.K, 0.5f);
		return bc;
	}

	/// <summary>
	/// Runs single frames until BasicController.steps changes, so it loops without end once steps
	/// stop, as they do after the song ends.
	/// </summary>
	static void untilStep (BasicController bc) {
		for (int s = bc.steps; bc.steps == s;) {
			Engine.Step ();
		}
	}

	// The ball at the stop point.
	static GameObject waiting () {
		// Single throws unless exactly one clone lies within 0.01 of the origin, where the stop
		// point is.
		return Engine.world.Single (o => o.name.EndsWith ("(Clone)") && o.transform.position.magnitude < 0.01f);
	}

	[Fact]
	public void W_steps_through_the_scenes_and_hands_on_the_choices () {
		boot ();
		// Engine.Show writes to Console, so swapping Console.Out captures the first W frame: the
		// startup Text reads Loading..., setup opens at the frame's end, and its new Text shows
		// empty.
		TextWriter screen = Console.Out;
		StringWriter shown = new StringWriter ();
		Console.SetOut (shown);
		push (KeyCode.W, 0);
		Console.SetOut (screen);
		Assert.Matches ("Text: Loading...\n(.|\n)*scene setup\nText: \n", shown.ToString ());
		Assert.Equal ("Medium", text ("difficulty"));
		Assert.True (get<AudioSource> ("VarHold").isPlaying);
		push (KeyCode.C);
		Assert.Null (GameObject.Find ("pawL"));
		push (KeyCode.W);
		Assert.Equal ("setupb", Application.loadedLevelName);
		Assert.Null (GameObject.Find ("pawSetR"));
		push (KeyCode.W);
		Assert.False (get<AudioSource> ("VarHold").isPlaying);
		// C set songselect to 0, so the tracker gets the first song; pawchoice is still 0 from
		// boot, so the paw models get the dog mesh and fur.
		Assert.Equal ("easy song", get<BasicController> ("tracker").audioClip.name);
		Assert.Equal ("dog paw", get<MeshFilter> ("pawmodelR").mesh.name);
		Assert.Equal ("dog fur", get<MeshRenderer> ("pawmodelL").material.name);
		push (KeyCode.W);
		Assert.Equal ("setup", Application.loadedLevelName);
		Assert.True (get<AudioSource> ("VarHold").isPlaying);
	}

	[Fact]
	public void keyboard_hand_presses_the_menu_buttons () {
		boot ();
		push (KeyCode.W);
		push (KeyCode.C);
		Assert.Equal (new [] { 4, 0 }, new [] { StartVar.difficultylevel, StartVar.songselect });
		Assert.Equal ("Easy", text ("difficulty"));
		push (KeyCode.E);
		Assert.Equal (new [] { 2, 2 }, new [] { StartVar.difficultylevel, StartVar.songselect });
		Assert.Equal ("Hard", text ("difficulty"));
		// Three Q presses from 2 end at 4, and three A presses from 4 end at 2, so nback stays
		// within 2 to 4.
		foreach (KeyCode key in new [] { KeyCode.Q, KeyCode.Q, KeyCode.Q }) {
			push (key);
		}
		Assert.Equal ("4", text ("nback_display"));
		foreach (KeyCode key in new [] { KeyCode.A, KeyCode.A, KeyCode.A }) {
			push (key);
		}
		Assert.Equal (2, StartVar.nback);
		Assert.Equal ("2", text ("nback_display"));
		push (KeyCode.X, 0.7f);
		Assert.Equal (1, StartVar.pawchoice);
		Assert.Equal ("cat paw", get<MeshFilter> ("pawmodelL").mesh.name);
		Assert.Equal ("cat fur", get<MeshRenderer> ("pawmodelR").material.name);
		Assert.True (get<AudioSource> ("cat").isPlaying);
		setupManualControl hand = get<setupManualControl> ("pawSetR");
		Vector3 target = hand.manend;
		// In the frame T is held, pawSetR's end point is its raised upend, (0, -3); a second later
		// it is back at the target it had.
		Engine.Press (KeyCode.T);
		Assert.True (hand.manend == hand.upend);
		Engine.Run (1);
		Assert.True (hand.manend == target);
		push (KeyCode.F, 0);
		Assert.True (get<setupManualControl> ("pawSetL").triggered);
		Assert.False (hand.triggered);
		push (KeyCode.S);
		Assert.True (StartVar.setup_complete);
		Assert.Equal ("setupb", Application.loadedLevelName);
	}

	[Fact]
	public void story_slides_come_every_10_s_or_on_P_then_the_game () {
		boot ();
		StartVar.pawchoice = 1;
		push (KeyCode.W, 0);
		push (KeyCode.W, 0);
		// Objects built at a frame's end get Start only in the next Step, so one more frame is
		// needed before the first slide shows.
		Engine.Step ();
		Assert.Equal ("story 1", get<Image> ("story1").sprite.name);
		Engine.Run (10.1f);
		Assert.Equal ("story 2", get<Image> ("story1").sprite.name);
		// With pawchoice 1, two P presses go from story 2 to story 3 and then to the cat slide,
		// passing over dog story; a third loads LRTest.
		push (KeyCode.P, 0);
		push (KeyCode.P, 0);
		Assert.Equal ("cat story", get<Image> ("story1").sprite.name);
		push (KeyCode.P, 0);
		Assert.Equal ("LRTest", Application.loadedLevelName);
		Assert.False (get<AudioSource> ("VarHold").isPlaying);
	}

	[Fact]
	public void first_paw_contact_starts_the_game () {
		BasicController bc = game (2);
		Engine.Run (2);
		Assert.True (bc.end);
		push (KeyCode.K, 0.3f);
		Assert.False (bc.end);
		// At 11025 samples a second, 1 to 5512 samples means the song started within the last half
		// second.
		Assert.InRange (get<AudioSource> ("tracker").timeSamples, 1, 11025 / 2);
		// The four score texts share one position, so the leading line breaks put each on its own
		// line.
		Assert.Equal (new [] { "0", "\n0", "\n\n0" }, new [] { text ("success"), text ("misses"), text ("errors") });
		Assert.Null (GameObject.Find ("CALIMSG"));
	}

	[Fact]
	public void beats_make_steps_that_the_balls_rings_and_circles_follow () {
		BasicController bc = started (2);
		untilStep (bc);
		untilStep (bc);
		untilStep (bc);
		Engine.Run (0.5f);
		Assert.Equal (3, bc.steps);
		// The third step's kind is nbacktrack[2]; the hit zone under the waiting clone holds, as
		// notStart, the index its prefab was built with.
		Assert.Equal (bc.nbacktrack [2], waiting ().transform.GetChild (0).GetComponent<setGravity> ().notStart);
		Assert.Equal (1, Engine.world.Count (o => o.name.EndsWith ("(Clone)")));
		ChangeColor circles = get<ChangeColor> ("tracker");
		Assert.Equal (1, circles.count);
		Assert.Same (circles.colors [bc.nbacktrack [2]], get<MeshRenderer> ("circleS").material);
		Engine.Run (12);
		Assert.Null (GameObject.Find ("circleA"));
		game (3);
		Assert.Null (GameObject.Find ("circleS"));
	}

	[Fact]
	public void a_paw_hit_on_the_waiting_ball_launches_it_and_is_scored () {
		BasicController bc = started (2);
		while (bc.steps < 4) {
			untilStep (bc);
		}
		Engine.Run (0.45f);
		int b = bc.steps - 1, kind = bc.nbacktrack [b % 3], errors = bc.err;
		// A hit scores when the ball is a bomb (kind 3) or matches the kind two steps back;
		// nbacktrack is read cyclically with 3 entries, so b = 5 compares nbacktrack[2] with
		// nbacktrack[0].
		bool match = kind == 3 || kind == bc.nbacktrack [(b - 2) % 3];
		GameObject ball = waiting ();
		push (KeyCode.L, 0.4f);
		Assert.Equal (match ? 1 : 0, bc.suc);
		Assert.Equal (match ? errors : errors + 1, bc.err);
		Assert.True (ball.GetComponent<move> ().hit);
		Assert.True (ball.transform.position.z > 0.5f);
	}

	[Theory]
	[InlineData (2)]
	[InlineData (3)]
	[InlineData (4)]
	public void unhit_matches_reaching_the_end_are_misses_and_bombs_errors (int nback) {
		BasicController bc = started (nback);
		List<int> kinds = new List<int> ();
		while (kinds.Count < 20) {
			untilStep (bc);
			// The kind is read from the slot of the step just taken, (steps - 1) mod (nback + 1).
			kinds.Add (bc.nbacktrack [(bc.steps - 1) % (nback + 1)]);
		}
		Engine.Run (0.5f);
		// Misses count from index nback + 1, since the step at index nback falls in the first
		// window, which check also leaves unscored; only indices up to 18 count here. For nback 2
		// that is indices 3 to 18.
		Assert.Equal (Enumerable.Range (nback + 1, 18 - nback).Count (b => kinds [b] < 3 && kinds [b] == kinds [b - nback]), bc.mis);
		Assert.Equal (kinds.Take (19).Count (k => k == 3), bc.err);
	}

	[Fact]
	public void check_scores_bombs_and_matches_and_errs_on_the_rest_after_the_first_window () {
		BasicController bc = game (2);
		bc.nbacktrack = new [] { 0, 1, 2 };
		bc.steps = 3;
		// With steps at 3 nothing is scored; at 4, check(1) matches nbacktrack[1], the kind two
		// steps back, and check(3) is a bomb, giving 2 successes, while check(2) is an error.
		bc.check (2);
		Assert.Equal (0, bc.suc + bc.err);
		bc.steps = 4;
		bc.check (1);
		bc.check (3);
		Assert.Equal ("2", text ("success"));
		bc.check (2);
		Assert.Equal ("\n\n1", text ("errors"));
		Assert.Equal ("error sound", get<AudioSource> ("effects").clip.name);
	}

	[Fact]
	public void a_later_GameButton_press_pushes_the_pusher_unless_paused () {
		started (2);
		ManualControl pusher = get<ManualControl> ("pusher");
		Assert.False (pusher.triggered);
		push (KeyCode.K, 0.2f);
		Assert.True (pusher.triggered);
		Engine.Run (1);
		// While paused, a GameButton press leaves the pusher still, but O still drives the
		// pusher's own ManualControl.
		push (KeyCode.Space, 0);
		push (KeyCode.K);
		Assert.False (pusher.triggered);
		push (KeyCode.O, 0);
		Assert.True (pusher.triggered);
	}

	[Fact]
	public void space_pauses_and_resumes_the_song_with_no_step_while_paused () {
		BasicController bc = started (2);
		push (KeyCode.Space, 0);
		int steps = bc.steps;
		Engine.Run (3);
		Assert.Equal (steps, bc.steps);
		Assert.False (get<AudioSource> ("tracker").isPlaying);
		push (KeyCode.Space, 3);
		Assert.True (bc.steps > steps);
	}

	[Fact]
	public void M_shows_calibration_and_U_and_J_scale_the_reach () {
		game (2);
		push (KeyCode.M, 0);
		Assert.Equal ("Calibrated.\n Ready when you are!", text ("CALIMSG"));
		push (KeyCode.U, 0.1f);
		// With reachscaler's inc of 0.5, U scales the paws' x by 1.5, moving them from ±3 to ±4.5;
		// J brings pawR back to 3.
		Assert.Equal (new [] { -4.5f, 4.5f }, new [] { GameObject.Find ("pawL").transform.position.x, GameObject.Find ("pawR").transform.position.x });
		push (KeyCode.J, 0.1f);
		Assert.Equal (3, GameObject.Find ("pawR").transform.position.x);
	}

	[Fact]
	public void the_songs_end_ends_the_game () {
		BasicController bc = started (2);
		// Each song is a 30-second click track, so 30 s of play reaches the end.
		Engine.Run (30);
		Assert.True (bc.end);
		int steps = bc.steps;
		Engine.Run (2);
		Assert.Equal (steps, bc.steps);
	}

	[Fact]
	public void beat_counter_shows_the_clicks_played () {
		boot ();
		Engine.Run (5);
		// The beat counter's track runs at 120 bpm, so 5 s holds 10 clicks; the range allows one
		// either way.
		Assert.InRange (int.Parse (get<Text> ("beatcounter").text), 9, 11);
	}

	[Fact]
	public void metronome_counts_each_beat_and_stops_after_totalBeats () {
		boot ();
		Engine.Run (10.1f);
		beatChange metronome = get<beatChange> ("metronome");
		Assert.Equal (20, metronome.beats);
		Engine.Run (50);
		// Twenty beats in 10.1 s is two a second; 50 s more would add about 100, but the count
		// ends at 97.
		Assert.Equal (97, metronome.beats);
	}

	[Fact]
	public void title_picture_switches_every_3_s_and_wraps () {
		boot ();
		Engine.Step ();
		List<string> seen = new List<string> ();
		for (int i = 0; i < 4; i++) {
			seen.Add (get<Image> ("title").sprite.name);
			// Waiting 3.05 s puts each reading just after a switch, and four readings show the
			// three pictures wrap around.
			Engine.Run (3.05f);
		}
		Assert.Equal (new [] { "title 1", "title 2", "title 3", "title 1" }, seen);
	}

	[Fact]
	public void velocity_measures_a_paw_and_DisableOnStart_hides_its_object () {
		boot ();
		Assert.NotNull (GameObject.Find ("splash"));
		Engine.Step ();
		Assert.Null (GameObject.Find ("splash"));
		game (2);
		push (KeyCode.U, 0);
		Engine.Step ();
		// U moves pawR's x from 3 to 4.5 in one frame of 1/60 s, a speed of 1.5 × 60 = 90, checked
		// to one decimal place.
		Assert.Equal (90, get<velocity> ("pawR").vel.x, 1);
	}
}
