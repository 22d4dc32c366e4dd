/*
 * Tests for the six-entry menu. Menu gives ControlMenu six entry objects and a sound, and Mostrada
 * finds which one is shown. Keys pressed with Tecla move the cursor, wrapping at both ends, and
 * confirm the current entry.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : Escena
{
    // The game master and the menu, joined as the example joins them.
    ControlMenu Menu()
    {
        return Objeto<ControlMenu>("menu", c =>
        {
            c.arrimgs = new GameObject[6];
            for (int i = 0; i < 6; i++)
            {
                c.arrimgs[i] = new GameObject("entry " + i);
            }
            c.sonido = c.gameObject.AddComponent<AudioSource>();
        });
    }

    static int Mostrada(ControlMenu c)
    {
        // Exactly one entry may be active, and its index is the cursor position.
        Assert.Single(c.arrimgs, e => e.activeSelf);
        return Array.FindIndex(c.arrimgs, e => e.activeSelf);
    }

    [Fact]
    public void CursorWrapsWithSoundAndNewGameStartsFreshInScene2()
    {
        asdmaster m = Master();
        ControlMenu c = Menu();
        Assert.Equal(0, Mostrada(c));
        // Up from entry 0 wraps to 5 and plays the sound. Joystick1Button10 then takes the cursor
        // from 5 back to 0.
        Tecla(KeyCode.UpArrow);
        Assert.Equal(5, Mostrada(c));
        Assert.True(c.sonido.isPlaying);
        Tecla(KeyCode.Joystick1Button10);
        Assert.Equal(0, Mostrada(c));
        m.playerinfo.nivel = 4;
        Tecla(KeyCode.Return);
        Assert.Equal(0, m.playerinfo.nivel);
        Assert.Equal(2, EscenaActiva());
    }

    [Fact]
    public void ContinueLoadsTheSavedData()
    {
        asdmaster m = Master();
        ControlMenu c = Menu();
        m.playerinfo.nivel = 6;
        m.Save();
        m.playerinfo.nivel = 0;
        Tecla(KeyCode.DownArrow);
        // Joystick1Button1 confirms the entry just as Return does.
        Tecla(KeyCode.Joystick1Button1);
        Assert.Equal(6, m.playerinfo.nivel);
        Assert.Equal(2, EscenaActiva());
    }

    [Theory]
    [InlineData(2, 7)]
    [InlineData(3, 10)]
    [InlineData(4, 8)]
    [InlineData(5, 9)]
    public void EachOtherEntryLoadsItsScene(int entrada, int escena)
    {
        Master();
        Menu();
        for (int i = 0; i < entrada; i++)
        {
            Tecla(KeyCode.DownArrow);
        }
        Tecla(KeyCode.Return);
        Assert.Equal(escena, EscenaActiva());
    }
}
