/*
 * Tests for the AR book scene, each loading VuforiaBook into the freshly started host. They check
 * that the static InTarget flag follows the cylinder target's status, whether that status changes
 * through the host's track commands or through OnTrackerUpdate. They also check that the opened
 * book shows the level only while tracked, that the flash button toggles the torch, and which
 * Vuforia behaviours the camera and the target carry.
 */
using UnityEngine;
using Vuforia;
using Xunit;

public class ARTests : Juego {
	[Fact]
	public void InTargetFollowsTheTargetsStatus() {
		Run("load VuforiaBook", "track found");
		Assert.True(DefaultTrackableEventHandler.InTarget);
		Run("track lost");
		Assert.False(DefaultTrackableEventHandler.InTarget);
		var objetivo = C<TrackableBehaviour>("Cilindro");
		// EXTENDED_TRACKED counts as being on the target and UNKNOWN as off it.
		objetivo.OnTrackerUpdate(TrackableBehaviour.Status.EXTENDED_TRACKED);
		Assert.True(DefaultTrackableEventHandler.InTarget);
		objetivo.OnTrackerUpdate(TrackableBehaviour.Status.UNKNOWN);
		Assert.False(DefaultTrackableEventHandler.InTarget);
	}

	[Fact]
	public void TheOpenedBookShowsTheLevelWhileTracked() {
		Run("load VuforiaBook", "track found", "click 400 300", "wait 1.5");
		Assert.Equal("Abrir", C<Animation>("book").playing);
		Assert.False(O("book").collider.enabled);
		Assert.Null(O("Cilindro/Nivel"));
		Run("wait 5");
		var creep = O("Creep0").transform;
		Assert.True(creep.position.x > 50);
		Run("track lost");
		Assert.Null(O("Cilindro/Nivel"));
		float x = creep.position.x;
		// Between the two readings 2 s pass, 1 of them untracked, and the creep must gain over 30
		// units in that time.
		Run("wait 1", "track found", "wait 1");
		Assert.NotNull(O("Cilindro/Nivel"));
		Assert.True(creep.position.x > x + 30);
	}

	[Fact]
	public void TheFlashButtonTogglesTheTorch() {
		Run("load VuforiaBook");
		Assert.Contains("torch on", Run("press Main Camera Flash"));
		Assert.True(CameraDevice.Instance.torch);
		Run("press Main Camera Flash");
		Assert.False(CameraDevice.Instance.torch);
	}

	[Fact]
	public void TheARCameraAndTargetCarryTheirBehaviours() {
		Run("load VuforiaBook");
		Assert.NotNull(C<BackgroundPlaneBehaviour>("Main Camera"));
		Assert.NotNull(C<CloudRecoBehaviour>("Main Camera"));
		Assert.NotNull(C<CylinderTargetBehaviour>("Cilindro"));
		Assert.NotNull(C<DefaultTrackableEventHandler>("Cilindro"));
	}
}
