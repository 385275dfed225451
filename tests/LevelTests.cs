/*
 * Tests for the tower-defence levels, driven by host commands and checked through labels,
 * PlayerPrefs, object names and RayTower's static fields. Esperar polls a condition between 0.02 s
 * waits, up to 1000 times, which is about 20 s of game time. One basic tower leaves 250 gold in
 * both Forest and Water, and the later amounts are traced from that figure.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Juego {
	// Picks tower N, points at a tile and builds there.
	static string Construir(int torre, string casilla) {
		return Run("press Gestor Tower" + torre, "point " + casilla, "press Gestor ActivarMenu", "press Gestor Construir");
	}
	static GameObject Creep(int n) { return O("Wave1").transform.GetChild(n).gameObject; }
	// Loads "Forest" and takes a basic tower on 300 380 through both upgrades to final tower N.
	static void Final(int torre) {
		Run("load Forest");
		Construir(1, "300 380");
		Run("click 300 380", "press Gestor UpgradeTower", "click 300 380", "press Gestor MultiUpgrade" + torre);
	}
	static string Oro() { return C<UILabel>("Oro").text; }
	static IEnumerable<MovMesh> Vivos() {
		// A creep counts as live while it is active and not renamed "dead"; ToList fixes the set
		// before the caller's next wait.
		return Engine.objects.Select(o => o.GetComponent<MovMesh>()).Where(m => m && m.gameObject.activeInHierarchy && m.name != "dead").ToList();
	}
	static void Esperar(System.Func<bool> hasta) {
		for (int i = 0; i < 1000 && !hasta(); i++) Run("wait 0.02");
	}

	[Fact]
	public void WavesAreLabelledCountedDownAndStartedInTurn() {
		Run("load Forest", "wait 0.1");
		// At 0.1 s the wave label is not yet fully opaque and the countdown reads 2.
		Assert.Equal("Wave:1/2", C<UILabel>("Oleada").text);
		Assert.True(C<UILabel>("Oleada").color.a < 1);
		Assert.Equal("2", C<UILabel>("Tiempo").text);
		// By 3.1 s only Creep0 has spawned; by 11.1 s it is heading for Fin and Creep2 exists.
		Run("wait 3");
		Assert.NotNull(O("Creep0"));
		Assert.Null(O("Creep1"));
		Run("wait 8");
		Assert.Equal("Fin", O("Creep0").GetComponent<MovMesh>().Target.name);
		Assert.NotNull(O("Creep2"));
		Run("wait 7");
		Assert.Equal("Wave:2/2", C<UILabel>("Oleada").text);
		Assert.Null(O("Wave1"));
	}

	[Fact]
	public void CreepsAtTheEndCostLivesUntilTheLoseMenuAndRestart() {
		// Lives start at 30, as the label reads after Restart. By 66 s they reach 0 and the lose
		// menu shows; 30 s more load no scene.
		Run("load Castle", "wait 16");
		Assert.Null(O("Creep0"));
		Assert.True(RayTower.Vidas < 30);
		Assert.Null(O("MenuLose"));
		Run("wait 50");
		Assert.Equal("0", C<UILabel>("Vidas").text);
		Assert.NotNull(O("MenuLose"));
		Assert.DoesNotContain("Scene:", Run("wait 30"));
		Assert.Equal(0, O("Wave2").transform.childCount);
		Assert.Contains("Scene: Castle", Run("press Gestor Restart", "wait 0.1"));
		Assert.Equal("30", C<UILabel>("Vidas").text);
	}

	[Fact]
	public void AFirstWinSavesTheLevelAndTheMenuAdvancesTheGem() {
		// Two basic towers clear the level within 55 s. A first win stores the level as 1 and gema
		// as 1 before Menu loads.
		Run("load Forest");
		Construir(1, "300 380");
		Construir(1, "300 220");
		Assert.Contains("Scene: Menu", Run("wait 55"));
		Assert.Equal(1, PlayerPrefs.GetInt("Forest"));
		Assert.Equal(1, PlayerPrefs.GetInt("gema"));
	}

	[Fact]
	public void AReplayedWinLeavesTheMenuAsItWas() {
		// A level already won leaves gema at 0, resets JuegoGanado to a single space and shows the
		// main menu.
		PlayerPrefs.SetInt("Desert", 1);
		Run("load Desert");
		Construir(1, "300 380");
		Construir(1, "300 220");
		Assert.Contains("Scene: Menu", Run("wait 55"));
		Assert.Equal(" ", PlayerPrefs.GetString("JuegoGanado"));
		Assert.NotNull(O("MenuPrincipal"));
		Assert.Equal(0, PlayerPrefs.GetInt("gema"));
	}

	[Fact]
	public void APremiumWinShowsTheNextLevel() {
		// Premium wins without loading Menu, swapping Nivel1 for Nivel2 and saving no Premium key.
		Run("load Premium");
		Construir(1, "300 380");
		Construir(1, "300 220");
		Assert.DoesNotContain("Scene: Menu", Run("wait 55"));
		Assert.Null(O("Nivel1"));
		Assert.NotNull(O("Nivel2"));
		Assert.False(PlayerPrefs.HasKey("Premium"));
	}

	[Fact]
	public void TheGhostFollowsThePointerAndBuildsOnATile() {
		// The point command's second number is z. Off a tile the ghost follows the pointer and is
		// red; at 310 370 it snaps to the tile at 300 380 and turns green.
		Run("load Water", "press Gestor Tower1", "point 600 500");
		Assert.Equal(600, O("Fantasma1").transform.position.x);
		Assert.Equal(500, O("Fantasma1").transform.position.z);
		Assert.Equal(new Color(1, 0, 0), C<Renderer>("Fantasma1/Modelo").material.color);
		Run("point 310 370");
		Assert.Equal("(300, 0, 380)", O("Fantasma1").transform.position.ToString());
		Assert.Equal(new Color(0, 1, 0), C<Renderer>("Fantasma1/Modelo").material.color);
		Run("press Gestor ActivarMenu");
		Assert.Equal("Torre", C<SpriteRenderer>("MenuConstruir").sprite.name);
		Run("press Gestor Construir");
		Assert.Equal(new Vector3(300, 0, 380).ToString(), O("Torre(Clone)").transform.position.ToString());
		Assert.Null(O("Fantasma1"));
		Assert.Equal("250", Oro());
		// Cancelling removes the menu and the ghost and charges nothing.
		Run("press Gestor Tower2", "point 380 380", "press Gestor ActivarMenu", "press Gestor CancelMenu");
		Assert.Null(O("MenuConstruir"));
		Assert.Null(O("Fantasma2"));
		Assert.Equal("250", Oro());
	}

	[Fact]
	public void TooLittleGoldBuildsAndUpgradesNothing() {
		// After Final(1) and a second tower, 40 gold is too little to upgrade, to build a third
		// tower (still two roots on layer 9) or to multi-upgrade.
		Final(1);
		Construir(1, "300 220");
		Run("click 300 220", "press Gestor UpgradeTower");
		Assert.Equal("40", Oro());
		Construir(1, "380 380");
		Assert.Null(O("Fantasma1"));
		Assert.Equal(2, Engine.Roots.Count(o => o.layer == 9));
		Run("click 300 220", "press Gestor MultiUpgrade2");
		Assert.NotNull(O("TorreMejorada(Clone)"));
		Assert.Equal("40", Oro());
	}

	[Fact]
	public void ATowerShootsTheFirstCreepInRange() {
		Run("load Forest");
		Construir(1, "300 380");
		Run("wait 5.6");
		var torreta = O("Torre(Clone)/Torreta");
		Assert.True(torreta.GetComponent<AudioSource>().isPlaying);
		Assert.InRange(torreta.transform.eulerAngles.y, -160, -100);
		Assert.Equal(15, C<HpTransform>("Creep0").HpActual);
		Assert.Equal(30, C<HpTransform>("Creep2").HpActual);
	}

	[Fact]
	public void AMissileFliesToItsAimFirst() {
		Final(1);
		Esperar(() => O("TorreMisil(Clone)/Torreta/Bala"));
		var bala = C<Bullet>("TorreMisil(Clone)/Torreta/Bala");
		Assert.Equal("Blanco", bala.Target.name);
		Esperar(() => bala.Target.name != "Blanco");
		Assert.Equal("Creep0", bala.Target.name);
		Esperar(() => C<HpTransform>("Creep0").HpActual < 30);
		Assert.Equal(15, C<HpTransform>("Creep0").HpActual);
	}

	[Fact]
	public void ADamagedCreepShrinksItsBarAndPaysOnDeath() {
		// HpActual % 30 > 0 holds once a 30-hp creep is hit but not yet at 0; a 15-point hit
		// leaves the scrollbar at 15 / 30 = 0.5.
		Run("load Forest");
		Construir(1, "300 380");
		Esperar(() => Creep(0).GetComponent<HpTransform>().HpActual % 30 > 0);
		Assert.Equal(10, O("Creep0/Hp/PosB").transform.localPosition.x, 3);
		Esperar(() => Creep(1).GetComponent<HpTransform>().HpActual % 30 > 0);
		Assert.Equal(0.5f, C<Scrollbar>("Creep1/CanvasHp").size);
		Assert.Equal(Camera.main, C<Canvas>("Creep1/CanvasHp").worldCamera);
		var creep = O("Creep1");
		// Each dead creep in Wave1 has added 10 to the 250. After 3.1 s more the object is
		// destroyed, so the overloaded == makes it equal null.
		Esperar(() => creep.name == "dead");
		Assert.False(creep.GetComponent<NavMeshAgent>().enabled);
		Assert.True(creep.GetComponent<Animator>().GetBool("Death"));
		Assert.Equal(250 + 10 * O("Wave1").transform.children.Count(c => c.name == "dead"), RayTower.TotalGold);
		Run("wait 3.1");
		Assert.True(creep == null);
	}

	[Fact]
	public void TowerMenusShowTheSpriteAndWriteTheSlidersBack() {
		Run("load Forest");
		Construir(1, "300 380");
		Construir(2, "380 380");
		Run("click 300 380");
		Assert.Equal("Mejora", C<SpriteRenderer>("MenuUpgrade").sprite.name);
		Assert.Equal(0.5f, C<UISlider>("Velocidad").value);
		Run("click 380 380");
		Assert.Null(O("MenuFinal"));
		Run("slide Velocidad 0.75", "slide Volumen 0.4", "press Gestor DesactivarMenuUpgrade");
		var audio = C<AudioSource>("Torre(Clone)/Torreta");
		Assert.Equal(1.5f, audio.pitch);
		Assert.Equal(0.4f, audio.volume);
		Run("click 380 380");
		Assert.Equal("TorreRapida", C<SpriteRenderer>("MenuFinal").sprite.name);
		Run("press Gestor DesactiveMenuFinal");
		Assert.Null(O("MenuFinal"));
		Assert.False(RayTower.RayPause);
	}

	[Fact]
	public void UpgradesReplaceTheTower() {
		Run("load Forest");
		Construir(1, "300 380");
		Run("click 300 380", "press Gestor UpgradeTower");
		Assert.Null(O("Torre(Clone)"));
		Assert.Equal("200", Oro());
		Run("click 300 380");
		Assert.NotNull(O("MenuMultiUpgrade"));
		Run("press Gestor MultiUpgrade4");
		Assert.Null(O("TorreMejorada(Clone)"));
		Assert.Equal(new Vector3(300, 0, 380).ToString(), O("TorreArea(Clone)").transform.position.ToString());
		Assert.Equal("140", Oro());
	}

	[Fact]
	public void SellingRefundsAndRemovesTheTower() {
		Run("load Forest");
		Construir(1, "300 380");
		Run("click 300 380", "press Gestor SellTower");
		Assert.Null(O("Torre(Clone)"));
		Assert.Equal("275", Oro());
	}

	[Fact]
	public void SupportTowersBoostTheirNeighboursUntilSold() {
		Run("load Forest");
		Construir(1, "380 380");
		Construir(2, "300 380");
		Construir(3, "460 380");
		var control = C<ControlTower>("Torre(Clone)/Torreta");
		Assert.Equal(0.25f, control.DelayBullet);
		Assert.Equal(19.5f, control.Bullet.GetComponent<Bullet>().Daño, 3);
		Run("click 300 380", "press Gestor SellTower", "click 460 380", "press Gestor SellTower");
		Assert.Null(O("TorreRapida(Clone)"));
		Assert.Null(O("TorreFuego(Clone)"));
		Assert.Equal(0.5f, control.DelayBullet);
		Assert.Equal(15, control.Bullet.GetComponent<Bullet>().Daño, 3);
		Assert.Equal("210", Oro());
	}

	[Fact]
	public void FreezeSlowsAndTintsCreepsForFourSeconds() {
		// A frozen creep drops from 60 to 30 on both MovMesh and its agent and is tinted (0, 0.5,
		// 1); between 3.8 and 4.2 s it returns to 60 and red.
		Final(2);
		var creep = Creep(0).GetComponent<MovMesh>();
		Esperar(() => creep.speed < 60);
		Assert.Equal(30, creep.GetComponent<NavMeshAgent>().speed);
		Assert.Equal(new Color(0, 0.5f, 1), creep.Cuerpo.renderer.material.color);
		Run("wait 3.8");
		Assert.Equal(30, creep.speed);
		Run("wait 0.4");
		Assert.Equal(60, creep.speed);
		Assert.Equal(new Color(1, 0, 0), creep.Cuerpo.renderer.material.color);
		// Each creep gets its own halved speed for 4 s at most, and creeps that come later are
		// frozen too.
		var congelados = new HashSet<string>();
		// An entry is cleared when its creep's speed comes back, so the 4.05 s bound applies to
		// each spell, with slack for the 0.02 s step, over a 20 s loop.
		var frio = new Dictionary<MovMesh, float>();
		for (int i = 0; i < 1000; i++) {
			Run("wait 0.02");
			foreach (var mov in Vivos()) {
				Assert.Contains(mov.speed, new[] { mov.TrueSpeed, mov.TrueSpeed / 2 });
				if (mov.speed == mov.TrueSpeed) {
					frio.Remove(mov);
					continue;
				}
				congelados.Add(mov.transform.parent.name + "/" + mov.name);
				frio[mov] = frio.GetValueOrDefault(mov) + 0.02f;
				Assert.True(frio[mov] < 4.05f);
			}
		}
		Assert.Contains("Wave2/Creep4", congelados);
	}

	[Fact]
	public void StunStopsTheCreepForStunedTime() {
		// Once stunned, the creep keeps its x for 0.9 s with the Animator off, and by 1.4 s it
		// moves again.
		Final(3);
		var creep = Creep(0);
		Esperar(() => !creep.GetComponent<NavMeshAgent>().enabled);
		float x = creep.transform.position.x;
		Run("wait 0.9");
		Assert.Equal(x, creep.transform.position.x);
		Assert.False(creep.GetComponent<Animator>().enabled);
		Run("wait 0.5");
		Assert.True(creep.transform.position.x > x);
		// Every later stun lasts StunedTime too.
		var parados = new Dictionary<MovMesh, float>();
		for (int i = 0; i < 400; i++) {
			Run("wait 0.02");
			foreach (var mov in Vivos()) {
				if (!mov.GetComponent<NavMeshAgent>().enabled) parados[mov] = parados.GetValueOrDefault(mov) + 0.02f;
				else if (parados.Remove(mov, out float t)) Assert.InRange(t, 0.95f, 1.05f);
			}
		}
	}

	[Fact]
	public void OptionsPauseAndSetTheMusic() {
		// Options set timeScale to 0 and hide Nivel/Mapa, so the 1 s wait passes paused; after
		// Confirm the creep moves again.
		Run("load Forest", "wait 5", "press Gestor MostrarOptions");
		Assert.Equal(0, Time.timeScale);
		Assert.Null(O("Nivel/Mapa"));
		Assert.Equal(0.5f, C<UISlider>("VelocidadMusica").value);
		Run("slide VelocidadMusica 0.75", "slide VolumenMusica 0.3", "wait 1", "press Gestor ConfirmOptions");
		Assert.Equal(1.5f, C<AudioSource>("Main Camera").pitch);
		Assert.Equal(0.3f, C<AudioSource>("Main Camera").volume);
		float x = O("Creep0").transform.position.x;
		Run("wait 0.5");
		Assert.True(O("Creep0").transform.position.x > x);
		Run("press Gestor MostrarOptions");
		Assert.Contains("Scene: Menu", Run("press Gestor BackMenuJuego"));
		// Back in a level, taps work again.
		Run("load Forest");
		Construir(1, "300 380");
		Run("click 300 380");
		Assert.NotNull(O("MenuUpgrade"));
	}

	[Fact]
	public void CreateWavesSpawnsItsRowsOnDemand() {
		Run("load Forest", "wait 6.1");
		Assert.Single(O("Generador").transform.children);
		Run("wait 5");
		Assert.Equal(2, O("Generador").transform.childCount);
		Run("press Generador NextWave", "wait 6.1");
		Assert.Equal(2, O("Generador").transform.children.Count(c => c.name == "CreepBarra(Clone)"));
	}
}
