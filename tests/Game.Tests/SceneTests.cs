/*
 * Covers scene-level behaviour: pause, choosing the screen size, the online check, background
 * music across loads, banners and the loaders. Facts reset the World to a scene and drive it with
 * pads and World.Run. The connection fact also runs real network I/O beside the game, so it steps
 * frames with RunUntil and sleeps between them. It replaces WebRequest.DefaultWebProxy for the
 * whole process and restores it in finally, so any web request made elsewhere while it runs goes
 * through the local proxy.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class SceneTests
{
    [Fact]
    public void PauseStopsTimeUntilContinuarAndAbandonarGoesToTheMenu()
    {
        World.Reset("A");
        World.Pad("Volver", 0);
        Pausa pausa = World.Add<Pausa>("Pausa");
        pausa.Fondo = World.Hidden("Fondo");
        pausa.Continuar = World.Pad("ContinuarCarrera", 100).gameObject;
        pausa.Abandonar = World.Pad("Abandonar", 200).gameObject;
        ANIMA.Coin = 7;
        World.Run(0.1f);
        // Before any pause, the Continuar pad is hidden.
        Assert.False(pausa.Continuar.activeSelf);

        // Volver pauses: timeScale becomes 0, Pausar is set, and the background is shown with both
        // choices.
        World.Tap("Volver");
        Assert.Equal(0, Time.timeScale);
        Assert.True(ANIMA.Pausar);
        Assert.True(pausa.Fondo.activeSelf && pausa.Continuar.activeSelf && pausa.Abandonar.activeSelf);

        // Continuar restores timeScale 1 and hides the background.
        World.Tap("ContinuarCarrera", 0.2f);
        Assert.Equal(1, Time.timeScale);
        Assert.False(ANIMA.Pausar || pausa.Fondo.activeSelf);

        World.Tap("Volver");
        // Abandonar must clear the coins and leave timeScale at 1, so the menu does not load with
        // time stopped.
        World.Tap("Abandonar");
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Equal(0, ANIMA.Coin);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void ScreenSizeButtonsSetTheResolutionAndLoadTheMenu()
    {
        int[][] sizes = { new[] { 800, 480 }, new[] { 400, 240 }, new[] { 266, 160 } };
        for (int i = 0; i < 3; i++)
        {
            World.Reset("Resolucion");
            GameObject cam = new GameObject("Camara");
            screen buttons = World.Add<screen>("screen");
            buttons.btn1 = World.Hidden("btn1");
            buttons.btn2 = World.Hidden("btn2");
            buttons.btn3 = World.Hidden("btn3");
            for (int n = 1; n <= 3; n++) World.Pad("PN (" + n + ")", 100 * n).Cam = cam;
            // screen.btn is static, so it is reset before each pass to keep the previous pass's
            // choice out.
            screen.btn = -1;

            // Button i+1 shows only its own marker, hides the camera object and sets sizes[i]; for
            // i = 1, PN (2) gives 400x240 with only btn2 active, and 0.2 s later the menu is
            // loaded.
            World.Tap("PN (" + (i + 1) + ")", 0.2f);
            Assert.Equal(new[] { i == 0, i == 1, i == 2 }, new[] { buttons.btn1.activeSelf, buttons.btn2.activeSelf, buttons.btn3.activeSelf });
            Assert.False(cam.activeSelf);
            Assert.Equal(sizes[i], new[] { Screen.width, Screen.height });
            World.Run(0.2f);
            Assert.Equal("Menu", Application.loadedLevelName);
        }
    }

    [Fact]
    public void OfflineConnectionCheckShowsTheBotAndConnectingAndRunsAgainOnConect()
    {
        // A local proxy stands for a slow network: it holds the check's request up to 5 s, until
        // the test lets it answer; once stopped, it refuses, as an offline network does.
        TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
        proxy.Start();
        IWebProxy network = WebRequest.DefaultWebProxy;
        // Port 0 lets the system choose a free port, and the proxy URL is built from the port it
        // got.
        WebRequest.DefaultWebProxy = new WebProxy("http://localhost:" + ((IPEndPoint)proxy.LocalEndpoint).Port);
        ManualResetEventSlim answer = new ManualResetEventSlim();
        // Accepts one connection and holds it until answer is set or 5 s pass, then sends an empty
        // 200 reply and closes it.
        Task.Run(() =>
        {
            using (Socket held = proxy.AcceptSocket())
            {
                answer.Wait(5000);
                held.Send(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n"));
            }
        });
        try
        {
            World.Reset("Menu");
            Conexion conexion = World.Add<Conexion>("Conexion");
            conexion.guiStyle = new GUIStyle();
            conexion.bot = World.Hidden("bot");
            World.Pad("CONECT");
            Stopwatch wait = Stopwatch.StartNew();
            World.Run(0.5f);
            // Half a second of game frames must take under 2 s of real time, so the pending check
            // must not block the frames.
            Assert.True(wait.ElapsedMilliseconds < 2000, "the game froze for " + wait.ElapsedMilliseconds + " ms");
            Assert.False(Conexion.NETs);
            Assert.True(conexion.bot.activeSelf);
            // While the check is pending, GUI.drawn must hold exactly two CONNECTING... labels,
            // and the style's font size must be 60.
            Assert.Equal(new[] { "CONNECTING...", "CONNECTING..." }, GUI.drawn.ConvertAll(d => d.Value));
            Assert.Equal(60, conexion.guiStyle.fontSize);

            // Letting the proxy answer completes the check: NETs turns true, the bot is hidden and
            // nothing is drawn.
            answer.Set();
            RunUntil(() => Conexion.NETs);
            Assert.False(conexion.bot.activeSelf);
            Assert.Empty(GUI.drawn);

            // Once the listener is stopped, connections are refused; tapping CONECT runs the check
            // again with Reini clear, and the failed check turns NETs false and shows the bot
            // again.
            proxy.Stop();
            World.Tap("CONECT", World.Frame);
            Assert.False(Conexion.Reini);
            RunUntil(() => !Conexion.NETs);
            Assert.True(conexion.bot.activeSelf);
        }
        finally
        {
            proxy.Stop();
            // Restores the process-wide proxy, so later web requests do not go to the closed port.
            WebRequest.DefaultWebProxy = network;
        }
    }

    // Frames, up to 5 s of them, while a check runs beside the game; then one more to show its end.
    private static void RunUntil(Func<bool> done)
    {
        // The 10 ms sleep per frame gives the background check real time to finish, and the last
        // frame lets the game react to the result that done saw.
        for (int i = 0; i < 300 && !done(); i++)
        {
            Engine.Frame(World.Frame);
            Thread.Sleep(10);
        }
        Engine.Frame(World.Frame);
    }

    [Fact]
    public void MusicPlaysOnceAndSurvivesLoads()
    {
        World.Reset("Menu");
        AudioSource music = World.Add<AudioSource>("Musica"), kept = World.Add<AudioSource>("Nodestruir");
        AudioSource wait = World.Add<AudioSource>("EsperaMusica");
        music.gameObject.AddComponent<musica>();
        kept.gameObject.AddComponent<Nodestruir>();
        wait.gameObject.AddComponent<EsperaMusica>();
        World.Run(2.1f);
        // Within 2.1 s all three sources are playing.
        Assert.True(music.isPlaying && kept.isPlaying && wait.isPlaying);

        // After loading A, the Musica and Nodestruir objects remain and the EsperaMusica object is
        // destroyed.
        Application.LoadLevel("A");
        World.Run(World.Frame);
        Assert.True(music && kept);
        Assert.False(wait);
        // New Musica and EsperaMusica copies in A stay silent.
        AudioSource again = World.Add<AudioSource>("Musica"), waitAgain = World.Add<AudioSource>("EsperaMusica");
        again.gameObject.AddComponent<musica>();
        waitAgain.gameObject.AddComponent<EsperaMusica>();
        World.Run(2.1f);
        Assert.False(again.isPlaying || waitAgain.isPlaying);

        // Turning ANIMA.MUSICA off lets the new EsperaMusica copy start within 0.5 s.
        ANIMA.MUSICA = false;
        World.Run(0.5f);
        Assert.True(waitAgain.isPlaying);
    }

    [Fact]
    public void BannersAlternateAndOpenTheWebOnlyInTheDemo()
    {
        World.Reset("Menu");
        ActivaBanner banner = World.Add<ActivaBanner>("Banner");
        banner.A = World.Hidden("A");
        banner.B = World.Hidden("B");
        // With both times at 1 the banners swap every second: A at 1.1 s, B at 2.1 s, A again at
        // 4.1 s; the interstitial due at 1.5 s is off at 1.1 s and on at 2.1 s.
        banner.Tiempo = banner.Tiempo2 = 1;
        ActivaIntersicial interstitial = World.Add<ActivaIntersicial>("Intersicial");
        interstitial.A = World.Hidden("Anuncio");
        interstitial.Tiempo = 1.5f;
        World.Run(1.1f);
        Assert.True(banner.A.activeSelf && !banner.B.activeSelf);
        Assert.False(interstitial.A.activeSelf);
        World.Run(1);
        Assert.True(banner.B.activeSelf && !banner.A.activeSelf);
        Assert.True(interstitial.A.activeSelf);
        World.Run(2);
        Assert.True(banner.A.activeSelf && !banner.B.activeSelf);

        ANIMA.Demo = true;
        bannerS web = World.Add<bannerS>("bannerS");
        web.WEB = "https://example.org/";
        web.gameObject.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 100, 50);
        // A stationary touch at 50,25 lies inside the 100x50 inset, and while Demo is on it opens
        // the WEB address.
        World.Hold(World.At(50, 25, TouchPhase.Stationary));
        Assert.Equal("https://example.org/", Application.openedURL);
        ANIMA.Demo = false;
        // Outside the demo, the bannerS object is destroyed within one frame.
        World.Run(World.Frame);
        Assert.False(web);
    }

    [Fact]
    public void LoaderTurnsTheAnimatorOnAndLoadsItsScene()
    {
        World.Reset("Load");
        Load loader = World.Add<Load>("Load");
        Animator animator = loader.gameObject.AddComponent<Animator>();
        animator.enabled = false;
        loader.Carg = World.Hidden("Carg");
        // Within 1.3 s the animator is turned on and sleepTimeout is -1, Unity's
        // SleepTimeout.NeverSleep.
        World.Run(1.3f);
        Assert.True(animator.enabled);
        Assert.Equal(-1, Screen.sleepTimeout);

        // Setting Escene and LOAD shows Carg and loads that scene within 1.15 s.
        loader.Escene = "Menu";
        loader.LOAD = true;
        World.Run(1.15f);
        Assert.True(loader.Carg.activeSelf);
        Assert.Equal("Menu", Application.loadedLevelName);

        World.Reset("Load");
        // autom on its own loads SD within 0.65 s and clears CoinTempo.
        World.Add<autom>("autom");
        ANIMA.CoinTempo = 4;
        World.Run(0.65f);
        Assert.Equal("SD", Application.loadedLevelName);
        Assert.Equal(0, ANIMA.CoinTempo);
    }
}
