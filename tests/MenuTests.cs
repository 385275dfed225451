/*
 * Tests for the main menu, most of them in the scene the freshly started host shows. They check
 * that Play hides the menu and moves the pieces off layer 2 so that taps walk the Mago, and that
 * tapping a piece walks there and loads its level. They also cover how a saved JuegoGanado is
 * handled on load, the buttons that load scenes, open the store or quit, the JumpDown trigger and
 * the moving scenery.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Juego {
	[Fact]
	public void PlayHidesTheMenuAndMakesThePiecesTappable() {
		// Before Play, a tap leaves the Mago at x 400.
		Run("click 100 550", "wait 0.5");
		Assert.Equal(400, O("Mago").transform.position.x);
		Assert.Equal(2, O("Forest").layer);
		Run("press Juego Play");
		Assert.Null(O("MenuPrincipal"));
		Assert.Equal(0, O("Water").layer);
		Run("click 100 550", "wait 0.5");
		Assert.True(O("Mago").transform.position.x < 400);
	}

	[Fact]
	public void TappingAPieceWalksToItsDestinationAndLoadsTheLevel() {
		string s = Run("press Juego Play", "click 700 50", "wait 6");
		Assert.Contains("Scene: Water", s);
		Assert.Equal("Water", Application.loadedLevelName);
	}

	[Fact]
	public void AFirstWinWalksTheCharacterToTheBookAndAdvancesTheGem() {
		// After a first Forest win, the Mago starts at 100 0 550 with Destino1's collider off;
		// reaching 700 50 swaps Libro0 for Gema0 and Libro1, then turns the collider back on.
		PlayerPrefs.SetString("JuegoGanado", "Forest");
		Run("load Menu");
		Assert.Equal(new Vector3(100, 0, 550).ToString(), O("Mago").transform.position.ToString());
		Assert.False(O("Destino1").collider.enabled);
		Assert.Null(O("MenuPrincipal"));
		Run("click 700 50", "wait 5");
		Assert.Equal(1, PlayerPrefs.GetInt("gema"));
		Assert.Null(O("Libro0"));
		Assert.NotNull(O("Gema0"));
		Assert.NotNull(O("Libro1"));
		Assert.Equal(" ", PlayerPrefs.GetString("JuegoGanado"));
		Assert.Equal(0, O("Castle").layer);
		Assert.True(O("Destino1").collider.enabled);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void APremiumOrReplayedWinShowsTheMenu() {
		// Premium counts as no first win: the key is reset and the menu shown at once.
		PlayerPrefs.SetString("JuegoGanado", "Premium");
		Run("load Menu", "wait 1");
		Assert.Equal(" ", PlayerPrefs.GetString("JuegoGanado"));
		Assert.NotNull(O("MenuPrincipal"));
		Assert.Equal(400, O("Mago").transform.position.x);
		Assert.NotNull(O("Libro0"));
		// Walking across the book with no win gives no gem.
		Run("press Juego Play", "click 100 550", "wait 2.4", "click 700 50", "wait 3.5");
		Assert.Equal(0, PlayerPrefs.GetInt("gema"));
		Assert.NotNull(O("Libro0"));
	}

	[Fact]
	public void TappingTheBookLoadsTheARScene() {
		Assert.Contains("Scene: VuforiaBook", Run("press Juego Play", "click 400 420"));
	}

	[Fact]
	public void PremiumOpensTheStorePage() {
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", Run("press Juego GoToPremium"));
	}

	[Fact]
	public void GoSceneButtonsLoadTheirSceneOrQuit() {
		PlayerPrefs.SetString("JuegoGanado", "Water");
		Assert.Contains("Scene: Monstruos", Run("press MenuPrincipal/Monstruos OnClick"));
		Assert.Equal(" ", PlayerPrefs.GetString("JuegoGanado"));
		Assert.Contains("Scene: Menu", Run("press Volver OnClick"));
		// Quit prints salir and sets Application.quitting.
		Assert.Contains("salir", Run("press Quit OnClick"));
		Assert.True(Application.quitting);
	}

	[Fact]
	public void JumpDownIsTrueOnlyInsideTheJumpTrigger() {
		// JumpDown is set 1.5 s into the walk and cleared 1 s later.
		Run("press Juego Play", "click 100 550", "wait 1.5");
		Assert.True(C<Animator>("Mago").GetBool("JumpDown"));
		Run("wait 1");
		Assert.False(C<Animator>("Mago").GetBool("JumpDown"));
	}

	[Fact]
	public void SceneryMoves() {
		Run("wait 1");
		Assert.Equal(90, O("Molino").transform.eulerAngles.y, 0);
		// The water's bump map scrolls by 0.1 per second of Time.time.
		Assert.Equal(0.1f * Time.time, C<Renderer>("Agua").material.GetTextureOffset("_BumpMap").x, 3);
		Assert.Equal(2, O("Pajaro").animation["Volar"].speed);
		var camara = C<Camera>("CamaraMapa");
		Assert.Equal(new Rect(0.125f, 0.25f, 0.5f, 0.5f), camara.rect);
		Assert.Equal(0.5f, camara.orthographicSize);
	}
}
