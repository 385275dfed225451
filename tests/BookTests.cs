/*
 * Tests for the Monstruos book. A centre tap opens it and brings the sheets in order, side taps
 * swap the monster, and another centre tap closes it. NextPag and BackPag move one page and stop
 * at both ends.
 */
using UnityEngine;
using Xunit;

public class BookTests : Juego {
	[Fact]
	public void TheMonsterBookOpensTurnsAndCloses() {
		Run("load Monstruos", "click 400 300", "wait 0.6");
		Assert.Equal("Abrir", C<Animation>("book").playing);
		Assert.NotNull(O("Hoja2"));
		Assert.Null(O("Hoja3"));
		Run("wait 1");
		Assert.NotNull(O("Hoja4"));
		Run("wait 1.5");
		Assert.NotNull(O("Monstruo0"));
		Run("click 650 300", "wait 3.8");
		// At 3.8 s after the side tap neither monster shows; Monstruo1 appears within 0.2 s more.
		Assert.Null(O("Monstruo0"));
		Assert.Null(O("Monstruo1"));
		Run("wait 0.2");
		Assert.NotNull(O("Monstruo1"));
		Run("click 150 300", "wait 4");
		Assert.NotNull(O("Monstruo0"));
		Assert.Null(O("Monstruo1"));
		Run("click 400 300", "wait 0.1");
		Assert.Equal("Cerrar", C<Animation>("book").playing);
		Assert.Null(O("Hoja1"));
		Assert.Null(O("Monsters"));
	}

	[Fact]
	public void PagesTurnOneAtATimeAndStopAtBothEnds() {
		// BackPag on the first page keeps Pagina0.
		Run("load Monstruos", "press Paginas BackPag");
		Assert.NotNull(O("Pagina0"));
		Run("press Paginas NextPag");
		Assert.Null(O("Pagina0"));
		Assert.NotNull(O("Pagina1"));
		Run("press Paginas NextPag", "press Paginas NextPag");
		Assert.NotNull(O("Pagina2"));
		Assert.Null(O("Pagina1"));
		Run("press Paginas BackPag", "press Paginas BackPag", "press Paginas BackPag");
		Assert.NotNull(O("Pagina0"));
		Assert.Null(O("Pagina1"));
	}
}
