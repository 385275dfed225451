using UnityEngine;
using Vuforia;
using Xunit;

public class ARTests : Juego {
	[Fact]
	public void V1_InTargetFollowsTheTargetsStatus() {
		Run("load VuforiaBook", "track found");
		Assert.True(DefaultTrackableEventHandler.InTarget);
		Run("track lost");
		Assert.False(DefaultTrackableEventHandler.InTarget);
		var objetivo = C<TrackableBehaviour>("Cilindro");
		objetivo.OnTrackerUpdate(TrackableBehaviour.Status.EXTENDED_TRACKED);
		Assert.True(DefaultTrackableEventHandler.InTarget);
		objetivo.OnTrackerUpdate(TrackableBehaviour.Status.UNKNOWN);
		Assert.False(DefaultTrackableEventHandler.InTarget);
	}

	[Fact]
	public void V2_TheOpenedBookShowsTheLevelWhileTracked() {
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
		Run("wait 1", "track found", "wait 1");
		Assert.NotNull(O("Cilindro/Nivel"));
		Assert.True(creep.position.x > x + 30);
	}

	[Fact]
	public void V3_TheFlashButtonTogglesTheTorch() {
		Run("load VuforiaBook");
		Assert.Contains("torch on", Run("press Main Camera Flash"));
		Assert.True(CameraDevice.Instance.torch);
		Run("press Main Camera Flash");
		Assert.False(CameraDevice.Instance.torch);
	}

	[Fact]
	public void V4_TheARCameraAndTargetCarryTheirBehaviours() {
		Run("load VuforiaBook");
		Assert.NotNull(C<BackgroundPlaneBehaviour>("Main Camera"));
		Assert.NotNull(C<CloudRecoBehaviour>("Main Camera"));
		Assert.NotNull(C<CylinderTargetBehaviour>("Cilindro"));
		Assert.NotNull(C<DefaultTrackableEventHandler>("Cilindro"));
	}
}
