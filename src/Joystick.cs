/*
 * Drives an on-screen GUITexture control that works either as a draggable stick or as a touch pad,
 * and also acts as a menu or in-game button whose action depends on its GameObject name. Start
 * rescales the texture from an 800x480 layout to the current screen and fixes its rest rectangle.
 * Each frame, Update latches one finger per control and turns that finger's movement into
 * position, from -1 to 1, with a dead zone applied. On each new latch, Update runs the button
 * action for this object's name. Actions mostly write static flags and counters on ANIMA, FADE,
 * screen and Conexion, and start short coroutines that wait, fade and load scenes. All instances
 * share a static list of Joystick objects, so a finger latched by one is released by any other
 * that held it.
 */
using System;
using UnityEngine;


[RequireComponent(typeof(GUITexture))]
[Serializable]
public class Joystick : MonoBehaviour
{
    /// <summary>
    /// Shared by every instance and filled on the first Update pass after enumeratedJoysticks is
    /// false; used to tell the other controls that a finger has been taken.
    /// </summary>
    [NonSerialized]
    private static Joystick[] joysticks;
    /// <summary>
    /// Cleared by Disable so that the next Update on any instance rebuilds the shared list from the
    /// active scene objects.
    /// </summary>
    [NonSerialized]
    private static bool enumeratedJoysticks = false;
    /// <summary>
    /// Length in seconds of the window in which repeated presses add to tapCount; after 0.3 s
    /// without a new press, tapCount drops to 0.
    /// </summary>
    [NonSerialized]
    private static float tapTimeDelta = 0.3f;
    public bool touchPad;
    /// <summary>
    /// Screen-pixel rectangle that latches fingers in touch-pad mode; Start replaces it with the
    /// rest rectangle when the texture is set.
    /// </summary>
    public Rect touchZone;
    /// <summary>
    /// Per-axis threshold on the absolute position; smaller values become 0 at the end of Update.
    /// </summary>
    public Vector2 deadZone;
    /// <summary>
    /// When set, values past the dead zone are rescaled so that the usable range still starts at 0
    /// and ends at 1.
    /// </summary>
    public bool normalize;
    /// <summary>
    /// Output read by other code: the stick or pad offset per axis, from -1 to 1 after clamping and
    /// dead-zone handling.
    /// </summary>
    public Vector2 position;
    public int tapCount;
    /// <summary>
    /// Id of the finger that drives this control, or -1 when none is latched; IsFingerDown and
    /// LatchedFinger compare against it.
    /// </summary>
    private int lastFingerId;
    private float tapTimeWindow;
    /// <summary>
    /// Where the latched finger first touched; touch-pad position is measured from this point.
    /// </summary>
    private Vector2 fingerDownPos;
    private float fingerDownTime;
    private float firstDeltaTime;
    private GUITexture gui;
    /// <summary>
    /// Rest rectangle of the texture in absolute screen pixels; ResetJoystick and several
    /// coroutines restore the inset to it.
    /// </summary>
    private Rect defaultRect;
    /// <summary>
    /// Limits for the stick inset's x and y, one half-size either side of the rest position.
    /// </summary>
    private Boundary guiBoundary;
    /// <summary>
    /// Half the texture size; subtracted from a touch so the texture centres on the finger, and
    /// used as the divisor that maps the inset offset to -1..1.
    /// </summary>
    private Vector2 guiTouchOffset;
    /// <summary>
    /// Centre of the rest rectangle; position is measured from it.
    /// </summary>
    private Vector2 guiCenter;
    /// <summary>
    /// Cooldown flag for RightJoystick; set on press and cleared by Ps 0.4 s later.
    /// </summary>
    private bool Pausado;
    private bool pus;
    /// <summary>
    /// Guards Update so that only one Res coroutine runs per death.
    /// </summary>
    private bool Muere;
    /// <summary>
    /// Deactivated by sal before the resolution change.
    /// </summary>
    public GameObject Cam;

    /// <summary>
    /// Its isGrounded state decides whether RightJoystickROll starts a roll.
    /// </summary>
    public CharacterController Rig;

    /// <summary>
    /// Looked up by name in Start and played when a purchase in Compra is refused.
    /// </summary>
    GameObject Sonido1;

    /// <summary>
    /// Holds the current level name, so the Reintentar branch of Save reloads the same scene.
    /// </summary>
    private string Nivel;

    public Joystick()
    {
        this.deadZone = Vector2.zero;
        // -1 marks that no finger is latched.
        this.lastFingerId = -1;
        this.firstDeltaTime = 0.5f;
        this.guiBoundary = new Boundary();
    }

    public virtual void Start()
    {
        // Each of the four steps below scales one inset value from the 800x480 layout to the
        // actual screen. For example, a width of 100 on a 1600-pixel-wide screen becomes
        // 1600*100/800 = 200.
        Rect scaledInset = this.GetComponent<GUITexture>().pixelInset;
        scaledInset.width = Screen.width * scaledInset.width / 800;
        this.GetComponent<GUITexture>().pixelInset = scaledInset;
        scaledInset = this.GetComponent<GUITexture>().pixelInset;
        scaledInset.height = Screen.height * scaledInset.height / 480;
        this.GetComponent<GUITexture>().pixelInset = scaledInset;
        scaledInset = this.GetComponent<GUITexture>().pixelInset;
        scaledInset.x = scaledInset.x * Screen.width / 800;
        this.GetComponent<GUITexture>().pixelInset = scaledInset;
        scaledInset = this.GetComponent<GUITexture>().pixelInset;
        scaledInset.y = scaledInset.y * Screen.height / 480;
        this.GetComponent<GUITexture>().pixelInset = scaledInset;
        this.Sonido1 = GameObject.Find("Sonido1");
        this.gui = this.GetComponent<GUITexture>();
        // GUITexture placement is the transform position in viewport units (0..1) plus the pixel
        // inset. Adding position*screen size folds both into one absolute pixel rectangle.
        this.defaultRect = this.gui.pixelInset;
        this.defaultRect.x += this.transform.position.x * Screen.width;
        this.defaultRect.y += this.transform.position.y * Screen.height;
        // The transform x and y are zeroed after being folded into defaultRect, so the inset alone
        // now places the texture. Without this, the offset would count twice.
        Vector3 zeroedPosition = this.transform.position;
        zeroedPosition.x = 0;
        this.transform.position = zeroedPosition;
        zeroedPosition = this.transform.position;
        zeroedPosition.y = 0;
        this.transform.position = zeroedPosition;

        if (this.touchPad)
        {
            // With no texture assigned, the touchZone set in the inspector is kept.
            if (this.gui.texture) this.touchZone = this.defaultRect;
        }
        else
        {
            // For a 100x100 rest rectangle at x=20, the offset is 50 and the centre x is 70, so
            // the inset x can move from -30 to 70.
            this.guiTouchOffset.x = this.defaultRect.width * 0.5f;
            this.guiTouchOffset.y = this.defaultRect.height * 0.5f;
            this.guiCenter.x = this.defaultRect.x + this.guiTouchOffset.x;
            this.guiCenter.y = this.defaultRect.y + this.guiTouchOffset.y;
            this.guiBoundary.min.x = this.defaultRect.x - this.guiTouchOffset.x;
            this.guiBoundary.max.x = this.defaultRect.x + this.guiTouchOffset.x;
            this.guiBoundary.min.y = this.defaultRect.y - this.guiTouchOffset.y;
            this.guiBoundary.max.y = this.defaultRect.y + this.guiTouchOffset.y;
        }
    }

    public virtual void Disable()
    {
        // Clearing enumeratedJoysticks makes every instance rebuild the shared list, so the
        // deactivated control can drop out of it.
        this.gameObject.SetActive(false);
        enumeratedJoysticks = false;
    }

    /// <summary>
    /// Releases the finger, puts the texture back at its rest rectangle and zeroes the output.
    /// Touch pads go back to half alpha from the 0.25 used while pressed.
    /// </summary>
    public virtual void ResetJoystick()
    {
        if (this.gui != null)
        {
            this.gui.pixelInset = this.defaultRect;
            this.lastFingerId = -1;
            this.position = Vector2.zero;
            this.fingerDownPos = Vector2.zero;
            ANIMA.Atras = false;

            if (this.touchPad)
            {
                Color guiColor = this.gui.color;
                guiColor.a = 0.5f;
                this.gui.color = guiColor;
            }
        }
    }

    public virtual bool IsFingerDown()
    {
        return this.lastFingerId != -1;
    }

    /// <summary>
    /// Called by another control that has just latched fingerId. A finger drives only one control
    /// at a time, so this one lets go if it held the same finger.
    /// </summary>
    public virtual void LatchedFinger(int fingerId)
    {
        if (lastFingerId == fingerId) ResetJoystick();
    }

    public virtual void Update()
    {
        // Cleared on every frame that the Menu scene is loaded.
        if (Application.loadedLevelName == "Menu") ANIMA.Action = false;

        // Res is started once per death, though ANIMA.Muerte stays true until Resetear inside Res
        // clears it after the 0.4 s fade.
        if (ANIMA.Muerte == true && !this.Muere) { this.Muere = true; StartCoroutine(Res()); }

        // Counters are held at 99 or below every frame. This also clamps a purchase in Compra that
        // pushes a counter past 99.
        if (ANIMA.CRun >= 99) ANIMA.CRun = 99;
        if (ANIMA.CEnergia >= 99) ANIMA.CEnergia = 99;
        if (ANIMA.CSalto >= 99) ANIMA.CSalto = 99;

        // Builds the shared list lazily on the first Update after start or after Disable.
        if (!enumeratedJoysticks)
        {
            joysticks = (Joystick[])FindObjectsOfType(typeof(Joystick));
            enumeratedJoysticks = true;
        }

        int touchCount = Input.touchCount;
        // The window counts down each frame; once it runs out, tapCount falls back to 0.
        if (this.tapTimeWindow > 0) this.tapTimeWindow -= Time.deltaTime; else this.tapCount = 0;

        // With no touches at all, every control resets itself, so lifting all fingers always
        // releases them.
        if (touchCount == 0) this.ResetJoystick();
        else
        {
            int touchIndex = 0;
            for (; touchIndex < touchCount; touchIndex++)
            {
                Touch touch = Input.GetTouch(touchIndex);
                // Touch point shifted by half the texture size, so that using it as the inset
                // places the texture centred under the finger.
                Vector2 guiTouchPos = touch.position - this.guiTouchOffset;
                bool shouldLatchFinger = false;

                if (this.touchPad)
                {
                    // Touch pads latch anywhere inside touchZone; sticks latch only on their own
                    // texture through HitTest.
                    if (this.touchZone.Contains(touch.position)) shouldLatchFinger = true;
                }
                else if (this.gui.HitTest(touch.position)) shouldLatchFinger = true;


                // True when no finger is latched or when a different finger is latched. Everything
                // in this block runs once per new latch, not on every frame the finger stays down,
                // so button actions fire once per press.
                if (shouldLatchFinger) if (lastFingerId == -1 || lastFingerId != touch.fingerId)
                        {

                            if (this.touchPad)
                            {
                                Color pressedColor = this.gui.color;
                                pressedColor.a = 0.25f;
                                this.gui.color = pressedColor;

                                // Shrinks the pad by 10 pixels and moves it 5 pixels in each
                                // direction, so it shrinks around its centre. A 100x100 inset at
                                // (0,0) becomes 90x90 at (5,5). ResetJoystick undoes this by
                                // restoring defaultRect.
                                Rect pressedInset = this.gui.pixelInset;
                                pressedInset.width = this.gui.pixelInset.width - 10;
                                this.gui.pixelInset = pressedInset;
                                pressedInset = this.gui.pixelInset;
                                pressedInset.height = this.gui.pixelInset.height - 10;
                                this.gui.pixelInset = pressedInset;
                                pressedInset = this.gui.pixelInset;
                                pressedInset.x = this.gui.pixelInset.x + 5;
                                this.gui.pixelInset = pressedInset;
                                pressedInset = this.gui.pixelInset;
                                pressedInset.y = this.gui.pixelInset.y + 5;
                                this.gui.pixelInset = pressedInset;



                                // The PN buttons store 0, 1 or 2 in screen.btn, which sal uses to
                                // pick the resolution divisor.
                                if (this.gameObject.name == "PN (1)")
                                {
                                    this.GetComponent<AudioSource>().Play();
                                    screen.btn = 0;
                                    pus = true;
                                    StartCoroutine(sal());
                                }
                                if (this.gameObject.name == "PN (2)")
                                {
                                    this.GetComponent<AudioSource>().Play();
                                    screen.btn = 1;
                                    StartCoroutine(sal());
                                }
                                if (this.gameObject.name == "PN (3)")
                                {
                                    this.GetComponent<AudioSource>().Play();
                                    screen.btn = 2;
                                    StartCoroutine(sal());
                                }
                                // The buttons inside this block react only while FADE.Alfa is
                                // exactly 0.
                                if (FADE.Alfa == 0)
                                {
                                    // Shop buttons; Compra decides by name what to charge and what
                                    // to grant.
                                    if (this.gameObject.name == "1PV" || this.gameObject.name == "2PV" || this.gameObject.name == "3PV" || this.gameObject.name == "1PR" || this.gameObject.name == "2PR" || this.gameObject.name == "3PR" || this.gameObject.name == "1PS" || this.gameObject.name == "2PS" || this.gameObject.name == "3PS" || this.gameObject.name == "5R" || this.gameObject.name == "5S" || this.gameObject.name == "5E")
                                    {
                                        this.GetComponent<AudioSource>().Play();
                                        this.Compra();

                                    }


                                    if (this.gameObject.name == "CONECT")
                                    {
                                        this.GetComponent<AudioSource>().Play();
                                        Conexion.Reini = true;
                                    }

                                    if (this.gameObject.name == "AtrasDiario")
                                    {
                                        this.GetComponent<AudioSource>().Play();
                                        this.StartCoroutine(this.Conti());
                                    }


                                    // Every save button refills Energia to 288 before Save runs.
                                    // Save8, Save9, Save11 and Save12 have no index in Save, so
                                    // those buttons leave ANIMA.Salvado as it was.
                                    if (this.gameObject.name == "Save1.1" || this.gameObject.name == "Save1.2" || this.gameObject.name == "SaveA" || this.gameObject.name == "SaveB" || this.gameObject.name == "Save2" || this.gameObject.name == "SaveC" || this.gameObject.name == "Save3" || this.gameObject.name == "Save4" || this.gameObject.name == "Save5" || this.gameObject.name == "Save6" || this.gameObject.name == "Save12Francia" || this.gameObject.name == "SaveD" || this.gameObject.name == "Save7" || this.gameObject.name == "Save8" || this.gameObject.name == "Save9" || this.gameObject.name == "Save14Sevilla" || this.gameObject.name == "SaveBif" || this.gameObject.name == "SaveMarte1" || this.gameObject.name == "SaveMarte2" || this.gameObject.name == "Save11" || this.gameObject.name == "SaveAANewYork" || this.gameObject.name == "Save13Aztecas" || this.gameObject.name == "SaveBBEspacio1" || this.gameObject.name == "SavePlaneta1" || this.gameObject.name == "SavePlaneta2" || this.gameObject.name == "SaveMazmorra" || this.gameObject.name == "SaveHielo" || this.gameObject.name == "Save12" || this.gameObject.name == "SaveCCEspacio2" || this.gameObject.name == "SaveBosque" || this.gameObject.name == "SaveX")
                                    {
                                        ANIMA.Energia = 288;
                                        this.GetComponent<AudioSource>().Play();
                                        this.StartCoroutine(this.Save());
                                    }
                                }


                                // Pause4 puts Time.timeScale back to 1 before waiting, so these
                                // buttons also work from a paused game.
                                if (this.gameObject.name == "Abandonar" || this.gameObject.name == "Atras")
                                {
                                    this.GetComponent<AudioSource>().Play();
                                    this.StartCoroutine(this.Pause4());
                                }

                                // Reintentar goes through Save, whose Reintentar branch reloads
                                // the current scene.
                                if (this.gameObject.name == "Reintentar")
                                {
                                    ANIMA.Energia = 288;
                                    this.GetComponent<AudioSource>().Play();

                                    this.StartCoroutine(this.Save());
                                }

                                // Aceptar, Cancelar and every button below react only while
                                // ANIMA.Reint is false.
                                if (ANIMA.Reint == false)
                                {
                                    if (this.gameObject.name == "Aceptar")
                                    {
                                        this.GetComponent<AudioSource>().Play();
                                        this.StartCoroutine(this.Pause());
                                    }

                                    // No sound is played here because Esperate plays it itself.
                                    if (this.gameObject.name == "Cancelar") this.StartCoroutine(this.Esperate());

                                    if (FADE.Alfa == 0)
                                    {


                                        if (this.gameObject.name == "BPocionEnergia" || this.gameObject.name == "BPocionRun" || this.gameObject.name == "BPocionSalto") this.POCIONES();


                                        if (this.gameObject.name == "ContinuarCarrera") StartCoroutine(this.Esperate2());

                                        if (this.gameObject.name == "RightJoystickROll")
                                        {
                                            // A roll starts only while the CharacterController
                                            // reports it is on the ground.
                                            if (Rig.isGrounded == true)
                                            {
                                                ANIMA.Rolls = true;
                                                ANIMA.MOV = 9;
                                            }
                                        }

                                        // The Comenzar, Diario, TiendaRunner and Salir buttons are
                                        // ignored once ANIMA.Comenzar is true.
                                        if (this.gameObject.name == "Comenzar" && ANIMA.Comenzar == false)
                                        {
                                            this.GetComponent<AudioSource>().Play();
                                            this.StartCoroutine(Comienzo());

                                        }
                                        if (this.gameObject.name == "Diario" && ANIMA.Comenzar == false)
                                        {
                                            this.GetComponent<AudioSource>().Play();
                                            StartCoroutine(Conti());
                                        }

                                        if (this.gameObject.name == "TiendaRunner" && ANIMA.Comenzar == false)
                                        {
                                            this.GetComponent<AudioSource>().Play();
                                            StartCoroutine(Tienda());
                                        }

                                        if (this.gameObject.name == "Salir" && ANIMA.Comenzar == false)
                                        {
                                            this.GetComponent<AudioSource>().Play();
                                            this.StartCoroutine(this.Pause2());
                                        }
                                        // Volver pauses the game only while the player is not
                                        // dead.
                                        if (this.gameObject.name == "Volver" && ANIMA.Muerte == false)
                                        {

                                            this.GetComponent<AudioSource>().Play();
                                            this.Pause3();

                                        }

                                        if (this.gameObject.name == "ContinuarCarrera") this.StartCoroutine(this.Esperate2());


                                        if (this.gameObject.name == "RightJoystick" && ANIMA.Rolls == false)
                                        {
                                            // This returns from Update entirely. The remaining
                                            // touches, the tracking below and the dead-zone step
                                            // are skipped for this frame while the 0.4 s cooldown
                                            // runs.
                                            if (Pausado == true) return;

                                            if (Pausado == false)
                                            {
                                                this.Pausado = true;
                                                StartCoroutine(Ps());
                                            }
                                        }

                                        if (this.gameObject.name == "LeftJoystick") ANIMA.Atras = false;
                                    }
                                }

                                // Records the new latch; fingerDownPos becomes the origin for
                                // touch-pad movement.
                                lastFingerId = touch.fingerId;
                                fingerDownPos = touch.position;
                                fingerDownTime = Time.time;

                            }

                            lastFingerId = touch.fingerId;

                            // The first press after the window has closed starts a new count of 1
                            // and reopens the window. Presses inside the 0.3 s window add to the
                            // count.
                            if (this.tapTimeWindow <= 0)
                            {
                                this.tapCount = 1;
                                this.tapTimeWindow = tapTimeDelta;
                            }

                            else this.tapCount++;

                            int joystickIndex = 0;
                            Joystick[] allJoysticks = Joystick.joysticks;
                            int joystickCount = allJoysticks.Length;
                            // Tells every other control about this finger, so any of them that
                            // held it resets.
                            for (; joystickIndex < joystickCount; joystickIndex++) if ((allJoysticks[joystickIndex] != this)) allJoysticks[joystickIndex].LatchedFinger(touch.fingerId);
                        }
                // Runs on every frame the latched finger is present, including the frame it
                // latched.
                if (lastFingerId == touch.fingerId)
                {
                    // Adopts the platform's tap count when it is higher than the count kept here.
                    if (touch.tapCount > this.tapCount) this.tapCount = touch.tapCount;

                    if (this.touchPad)
                    {
                        // Offset from the press point in half-zone units, clamped to -1..1. In a
                        // 200-pixel-wide zone, a drag of 50 pixels to the right gives 50/100 =
                        // 0.5.
                        this.position.x = Mathf.Clamp((touch.position.x - this.fingerDownPos.x) / (this.touchZone.width / 2), -1, 1);
                        this.position.y = Mathf.Clamp((touch.position.y - this.fingerDownPos.y) / (this.touchZone.height / 2), -1, 1);
                    }
                    else
                    {
                        // Moves the stick texture under the finger but keeps it within one
                        // half-size of its rest position.
                        float clampedX = Mathf.Clamp(guiTouchPos.x, this.guiBoundary.min.x, this.guiBoundary.max.x);
                        Rect clampedInset = this.gui.pixelInset;
                        clampedInset.x = clampedX;
                        this.gui.pixelInset = clampedInset;
                        float clampedY = Mathf.Clamp(guiTouchPos.y, this.guiBoundary.min.y, this.guiBoundary.max.y);
                        clampedInset = this.gui.pixelInset;
                        clampedInset.y = clampedY;
                        this.gui.pixelInset = clampedInset;
                    }

                    // Lifting or cancelling the finger releases the control, which returns the
                    // stick to rest.
                    if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) this.ResetJoystick();
                }
            }
        }

        if (!this.touchPad)
        {
            // This works out to (inset.x - rest x) / half width. With a rest x of 20, a half width
            // of 50 and the inset at 45, the result is 25/50 = 0.5. After a reset, the inset
            // equals the rest rectangle and the result is 0.
            this.position.x = (this.gui.pixelInset.x + this.guiTouchOffset.x - this.guiCenter.x) / this.guiTouchOffset.x;
            this.position.y = (this.gui.pixelInset.y + this.guiTouchOffset.y - this.guiCenter.y) / this.guiTouchOffset.y;
        }

        float absoluteX = Mathf.Abs(this.position.x);
        float absoluteY = Mathf.Abs(this.position.y);

        // With a dead zone of 0.2 and an input of 0.6, normalize gives (0.6-0.2)/0.8 = 0.5, and
        // the sign is kept. Without normalize, values past the dead zone pass through unchanged.
        if (!(absoluteX >= this.deadZone.x)) this.position.x = 0; else if (this.normalize) this.position.x = Mathf.Sign(this.position.x) * (absoluteX - this.deadZone.x) / (1 - this.deadZone.x);

        if (!(absoluteY >= this.deadZone.y)) this.position.y = 0; else if (this.normalize) this.position.y = Mathf.Sign(this.position.y) * (absoluteY - this.deadZone.y) / (1 - this.deadZone.y);
    }

    /// <summary>
    /// Aceptar: after a 0.2 s delay for the click sound, raises Reset, stops movement and starts
    /// the fade. About 0.4 s later it clears Back and Comenzar and sets Carga.
    /// </summary>
    public virtual System.Collections.IEnumerator Pause()
    {
        yield return new WaitForSeconds(.2f);

        ANIMA.Reset = true;
        ANIMA.MOV = 0;
        FADE.FadeIO = 0;
        yield return new WaitForSeconds(.4f);

        ANIMA.Back = false;

        ANIMA.Comenzar = false;
        ANIMA.Carga = true;
    }

    public virtual System.Collections.IEnumerator Pause2()
    {
        // Exits after a 0.2 s pause, with the fade value set to 0 first.
        yield return new WaitForSeconds(.2f);

        FADE.FadeIO = 0;
        Application.Quit();


    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so coroutines waiting on it stall while timeScale stays
    /// 0. Pause4, Res and Esperate2 restore timeScale before waiting for this reason.
    /// </summary>
    public virtual void Pause3()
    {
        ANIMA.Back = true;
        Time.timeScale = 0;
        ANIMA.Pausar = true;
    }

    /// <summary>
    /// Abandons the run: restores normal time, fades, clears the run's coin, energy, music and
    /// pause state, then loads Menu. It also repeats ResetJoystick's restore steps and, after 1.5
    /// s, clears Muerte and Back.
    /// </summary>
    public virtual System.Collections.IEnumerator Pause4()
    {
        Time.timeScale = 1;
        yield return new WaitForSeconds(.2f);

        // The save index is cleared before the fade, so the abandoned run leaves no checkpoint
        // set.
        ANIMA.Salvado = 0;
        ANIMA.Back = true;
        ANIMA.Carga = false;
        FADE.FadeIO = 0;
        yield return new WaitForSeconds(.4f);

        ANIMA.Coin = 0;
        ANIMA.Energia = 288;
        ANIMA.MUSICA = false;
        ANIMA.Reint = false;
        ANIMA.Pausar = false;

        Application.LoadLevel("Menu");
        FADE.FadeIO = 1;


        if (this.gui != null)
        {
            this.gui.pixelInset = this.defaultRect;
            this.lastFingerId = -1;
            this.position = Vector2.zero;
            this.fingerDownPos = Vector2.zero;

            ANIMA.Atras = false;

            if (this.touchPad)
            {
                Color guiColor = this.gui.color;
                guiColor.a = 0.5f;
                this.gui.color = guiColor;
            }
        }

        yield return new WaitForSeconds(1.5f);
        FADE.FadeIO = 1;
        ANIMA.Muerte = false;
        ANIMA.Back = false;
    }


    /// <summary>
    /// Ends the RightJoystick cooldown after 0.4 s of scaled time.
    /// </summary>
    public virtual System.Collections.IEnumerator Ps()
    {
        yield return new WaitForSeconds(.4f);
        Pausado = false;
    }

    /// <summary>
    /// Brings the run's shared values back to their start state after a death; called by Res once
    /// the fade has had time to run.
    /// </summary>
    public virtual void Resetear()
    {
        ANIMA.Coin = 0;
        ANIMA.Energia = 288;
        ANIMA.RunPocion = 0;
        ANIMA.MOV = 0;
        ANIMA.Parar = true;
        ANIMA.Muerte = false;
        ANIMA.Pausar = false;
        ANIMA.Atras = false;
    }

    /// <summary>
    /// Started by Update when ANIMA.Muerte turns true. It clears the checkpoint, fades, restores
    /// normal time and, after 0.4 s, resets the run and loads Menu.
    /// </summary>
    public virtual System.Collections.IEnumerator Res()
    {


        ANIMA.Salvado = 0;
        FADE.FadeIO = 0;
        Time.timeScale = 1;
        // timeScale is set back to 1 just before this wait, so a death while paused cannot stall
        // here.
        yield return new WaitForSeconds(.4f);
        Resetear();
        // Muere is cleared only after Resetear has set Muerte to false, so Update does not start
        // Res again straight away.
        this.Muere = false;
        Application.LoadLevel("Menu");

        //////////Reincializar///////
        if (this.gui != null)
        {
            this.gui.pixelInset = this.defaultRect;
            this.lastFingerId = -1;
            this.position = Vector2.zero;
            this.fingerDownPos = Vector2.zero;
            ANIMA.Atras = false;
            if (this.touchPad)
            {
                Color guiColor = this.gui.color;
                guiColor.a = 0.5f;
                this.gui.color = guiColor;
            }
        }

        FADE.FadeIO = 1;
    }


    /// <summary>
    /// Stores this button's save index in ANIMA.Salvado, from 0 for SaveA up to 26 for SaveX, then
    /// stops movement and fades. Names with no entry, such as Reintentar or Save8, leave the index
    /// unchanged.
    /// </summary>
    public virtual System.Collections.IEnumerator Save()
    {

        if (this.gameObject.name == "SaveA") ANIMA.Salvado = 0;
        if (this.gameObject.name == "SaveB") ANIMA.Salvado = 1;
        if (this.gameObject.name == "Save1.1") ANIMA.Salvado = 2;
        if (this.gameObject.name == "Save1.2") ANIMA.Salvado = 3;
        if (this.gameObject.name == "Save2") ANIMA.Salvado = 4;
        if (this.gameObject.name == "Save3") ANIMA.Salvado = 5;
        if (this.gameObject.name == "Save4") ANIMA.Salvado = 6;
        if (this.gameObject.name == "Save5") ANIMA.Salvado = 7;
        if (this.gameObject.name == "Save6") ANIMA.Salvado = 8;
        if (this.gameObject.name == "Save7") ANIMA.Salvado = 9;
        if (this.gameObject.name == "SaveC") ANIMA.Salvado = 10;
        if (this.gameObject.name == "SaveD") ANIMA.Salvado = 11;
        if (this.gameObject.name == "Save12Francia") ANIMA.Salvado = 12;
        if (this.gameObject.name == "SaveBif") ANIMA.Salvado = 13;
        if (this.gameObject.name == "Save13Aztecas") ANIMA.Salvado = 14;
        if (this.gameObject.name == "SaveAANewYork") ANIMA.Salvado = 15;
        if (this.gameObject.name == "Save14Sevilla") ANIMA.Salvado = 16;
        if (this.gameObject.name == "SaveBBEspacio1") ANIMA.Salvado = 17;
        if (this.gameObject.name == "SaveCCEspacio2") ANIMA.Salvado = 18;
        if (this.gameObject.name == "SaveMarte1") ANIMA.Salvado = 19;
        if (this.gameObject.name == "SaveMarte2") ANIMA.Salvado = 20;
        if (this.gameObject.name == "SavePlaneta1") ANIMA.Salvado = 21;
        if (this.gameObject.name == "SavePlaneta2") ANIMA.Salvado = 22;
        if (this.gameObject.name == "SaveMazmorra") ANIMA.Salvado = 23;
        if (this.gameObject.name == "SaveHielo") ANIMA.Salvado = 24;
        if (this.gameObject.name == "SaveBosque") ANIMA.Salvado = 25;
        if (this.gameObject.name == "SaveX") ANIMA.Salvado = 26;

        // MOV is zeroed before the 0.4 s fade so the player does not move during it.
        ANIMA.MOV = 0;
        FADE.FadeIO = 0;
        yield return new WaitForSeconds(.4f);

        // Retrying clears the run's temporary energy, coin and diamond tallies and reloads the
        // scene that is loaded now.
        if (this.gameObject.name == "Reintentar")
        {
            ANIMA.EnegiaTempo = 0;
            ANIMA.CoinTempo = 0;
            ANIMA.DiamanteTempo = 0;

            this.Nivel = Application.loadedLevelName;
            ANIMA.Cargar = true;
            Application.LoadLevel(this.Nivel);
            ANIMA.Action = false;
            ANIMA.Energia = 288;
            FADE.FadeIO = 1;
        }
        // Every button that reaches Save clears Reint and sets Carga here once the wait is over.
        ANIMA.Reint = false;
        ANIMA.Carga = true;
    }


    /// <summary>
    /// After a 0.4 s delay, clears the temporary coin and diamond tallies, sets Cargar, fades and
    /// loads the SD scene. It then restores the control's rest state and lifts the fade.
    /// </summary>
    public virtual System.Collections.IEnumerator Conti()
    {
        yield return new WaitForSeconds(.4f);

        ANIMA.DiamanteTempo = 0;
        ANIMA.CoinTempo = 0;
        ANIMA.Cargar = true;
        FADE.FadeIO = 0;
        yield return new WaitForSeconds(.2f);
        Application.LoadLevel("SD");
        FADE.FadeIO = 1;

        if (this.gui != null)
        {
            this.gui.pixelInset = this.defaultRect;
            this.lastFingerId = -1;
            this.position = Vector2.zero;
            this.fingerDownPos = Vector2.zero;

            ANIMA.Atras = false;

            if (this.touchPad)
            {
                Color guiColor = this.gui.color;
                guiColor.a = 0.5f;
                this.gui.color = guiColor;
            }
        }
        FADE.FadeIO = 1;
    }

    /// <summary>
    /// Fades for 0.4 s after the 0.2 s click delay, loads the TND scene, sets Cargar and then
    /// restores the control's rest state as ResetJoystick does.
    /// </summary>
    public virtual System.Collections.IEnumerator Tienda()
    {

        yield return new WaitForSeconds(.2f);

        FADE.FadeIO = 0;
        yield return new WaitForSeconds(.4f);

        Application.LoadLevel("TND");
        FADE.FadeIO = 1;

        ANIMA.Cargar = true;

        if (this.gui != null)
        {
            this.gui.pixelInset = this.defaultRect;
            this.lastFingerId = -1;
            this.position = Vector2.zero;
            this.fingerDownPos = Vector2.zero;

            ANIMA.Atras = false;

            if (this.touchPad)
            {
                Color guiColor = this.gui.color;
                guiColor.a = 0.5f;
                this.gui.color = guiColor;
            }
        }
        FADE.FadeIO = 1;

    }

    /// <summary>
    /// Shop purchase chosen by button name. Capped items refuse at 99 without charging anything. A
    /// shortfall plays Sonido1 and returns. Success deducts the price and reaches the purchase
    /// sound at the end.
    /// </summary>
    public virtual void Compra()
    {
        // Set on every call, including calls whose purchase is refused.
        ANIMA.Salvar = true;

        if (this.gameObject.name == "1PV")
        {
            if (ANIMA.CEnergia >= 99)
            {
                ANIMA.CEnergia = 99;
                return;
            }

            // Costs per energy pack are 50, 130 and 350 coins for 1, 3 and 10 units. Run packs
            // (PR) cost 100, 250 and 650 coins, and jump packs (PS) cost 5, 12 and 32 diamonds,
            // for the same amounts.
            if (ANIMA.Coin >= 50)
            {
                ANIMA.Coin -= 50;
                ANIMA.CEnergia++;
            }

            else
            {
                Sonido1.GetComponent<AudioSource>().Play();
                return;
            }

        }



        if (this.gameObject.name == "2PV")
        {
            if (ANIMA.CEnergia >= 99)
            {
                ANIMA.CEnergia = 99;
                return;
            }

            if (ANIMA.Coin >= 130)
            {
                ANIMA.Coin -= 130;
                ANIMA.CEnergia += 3;
            }
            else
            {
                Sonido1.GetComponent<AudioSource>().Play();
                return;
            }

        }



        if (this.gameObject.name == "3PV")
        {
            if (ANIMA.CEnergia >= 99)
            {
                ANIMA.CEnergia = 99;
                return;
            }

            if (ANIMA.Coin >= 350)
            {
                ANIMA.Coin -= 350;
                // Starting from 95, this reaches 105; the clamp in Update brings it back to 99 on
                // its next pass.
                ANIMA.CEnergia += 10;
            }
            else
            {
                Sonido1.GetComponent<AudioSource>().Play();
                return;
            }

        }



        if (this.gameObject.name == "1PR")
        {
            if (ANIMA.CRun >= 99)
            {
                ANIMA.CRun = 99;
                return;
            }

            if (ANIMA.Coin >= 100)
            {
                ANIMA.Coin -= 100;
                ANIMA.CRun++;
            }

            else
            {
                Sonido1.GetComponent<AudioSource>().Play();
                return;
            }

        }


        if (this.gameObject.name == "2PR")
        {
            if (ANIMA.CRun >= 99)
            {
                ANIMA.CRun = 99;
                return;
            }

            if (ANIMA.Coin >= 250)
            {
                ANIMA.Coin -= 250;
                ANIMA.CRun += 3;
            }
            else
            {
                Sonido1.GetComponent<AudioSource>().Play();
                return;
            }

        }


        if (this.gameObject.name == "3PR")
        {
            if (ANIMA.CRun >= 99)
            {
                ANIMA.CRun = 99;
                return;
            }

            if (ANIMA.Coin >= 650)
            {
                ANIMA.Coin -= 650;
                ANIMA.CRun += 10;
            }
            else
            {
                Sonido1.GetComponent<AudioSource>().Play();
                return;
            }

        }



        if (this.gameObject.name == "1PS")
        {
            if (ANIMA.CSalto >= 99)
            {
                ANIMA.CSalto = 99;
                return;
            }

            if (ANIMA.Diamante >= 5)
            {
                ANIMA.Diamante -= 5;
                ANIMA.CSalto++;
            }

            else
            {
                Sonido1.GetComponent<AudioSource>().Play();
                return;
            }
        }



        if (this.gameObject.name == "2PS")
        {
            if (ANIMA.CSalto >= 99)
            {
                ANIMA.CSalto = 99;
                return;
            }

            if (ANIMA.Diamante >= 12)
            {
                ANIMA.Diamante -= 12;
                ANIMA.CSalto += 3;
            }
            else
            {
                Sonido1.GetComponent<AudioSource>().Play();
                return;
            }

        }



        if (this.gameObject.name == "3PS")
        {
            if (ANIMA.CSalto >= 99)
            {
                ANIMA.CSalto = 99;
                return;
            }

            if (ANIMA.Diamante >= 32)
            {
                ANIMA.Diamante -= 32;
                ANIMA.CSalto += 10;
            }
            else
            {
                Sonido1.GetComponent<AudioSource>().Play();
                return;
            }

        }

        // The 5R, 5S and 5E items need both coins and diamonds and have no 99 cap here. 5R costs
        // 1200 coins and 50 diamonds, 5S costs 900 and 70, and 5E costs 300 and 25; each adds 5.
        if (this.gameObject.name == "5R")
        {
            if (ANIMA.Diamante >= 50 && ANIMA.Coin >= 1200)
            {
                ANIMA.Coin -= 1200;
                ANIMA.Diamante -= 50;
                ANIMA.PRun += 5;
            }
            else
            {
                Sonido1.GetComponent<AudioSource>().Play();
                return;
            }
        }

        if (this.gameObject.name == "5S")
        {
            if (ANIMA.Diamante >= 70 && ANIMA.Coin >= 900)
            {
                ANIMA.Coin -= 900;
                ANIMA.Diamante -= 70;
                ANIMA.PSalto += 5;
            }
            else
            {
                Sonido1.GetComponent<AudioSource>().Play();
                return;
            }
        }


        if (this.gameObject.name == "5E")
        {
            if (ANIMA.Diamante >= 25 && ANIMA.Coin >= 300)
            {
                ANIMA.Coin -= 300;
                ANIMA.Diamante -= 25;
                ANIMA.PEscudo += 5;
            }
            else
            {
                
                Sonido1.GetComponent<AudioSource>().Play();
                return;
            }
        }


        // Only a successful purchase gets here, because every refusal returns earlier.
        this.GetComponent<AudioSource>().Play();

    }



    /// <summary>
    /// Sets Comenzar after 0.2 s; from then on, the Comenzar-gated menu buttons stop reacting.
    /// </summary>
    public virtual System.Collections.IEnumerator Comienzo()
    {
        yield return new WaitForSeconds(.2f);
        ANIMA.Comenzar = true;
    }


    /// <summary>
    /// Uses one stored potion and raises its matching flag. Nothing happens while NoPoteri is set,
    /// or when the count is 0.
    /// </summary>
    public virtual void POCIONES()
    {
        if (ANIMA.NoPoteri == true) return;


        // The energy potion also requires VitalPocion to be 0, so it cannot be used again while
        // that flag is still set. The run and jump potions have no such check.
        if (this.gameObject.name == "BPocionEnergia" && ANIMA.CEnergia >= 1 && ANIMA.VitalPocion == 0)
        {
            ANIMA.CEnergia--;
            ANIMA.VitalPocion = 1;
        }

        if (this.gameObject.name == "BPocionRun" && ANIMA.CRun >= 1)
        {
            ANIMA.CRun--;
            ANIMA.RunPocion = 1;
        }

        if (this.gameObject.name == "BPocionSalto" && ANIMA.CSalto >= 1)
        {
            ANIMA.CSalto--;
            ANIMA.SaltoPocion = 1;
        }
    }

    public virtual System.Collections.IEnumerator Esperate()
    {

        this.GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(.1f);
        ANIMA.Comenzar = false;
    }

    /// <summary>
    /// Resumes play: timeScale goes back to 1 before the 0.1 s wait, which would otherwise never
    /// end while paused; Pausar is cleared after the wait.
    /// </summary>
    public virtual System.Collections.IEnumerator Esperate2()
    {
        this.GetComponent<AudioSource>().Play();


        ANIMA.Back = false;
        Time.timeScale = 1;

        yield return new WaitForSeconds(.1f);
        ANIMA.Pausar = false;
    }

    /// <summary>
    /// After 0.1 s, turns off Cam, sets Salvar and switches to full screen at 800x480 divided by 1
    /// + screen.btn. With btn 0, 1 or 2 this gives 800x480, 400x240 or 266x160 (integer division).
    /// Menu loads 0.2 s later.
    /// </summary>
    public virtual System.Collections.IEnumerator sal()
    {
        yield return new WaitForSeconds(.1f);

        Cam.SetActive(false);

        ANIMA.Salvar = true;

        Screen.SetResolution(800 / (1 + screen.btn), 480 / (1 + screen.btn), true);
        yield return new WaitForSeconds(.2f);

        Application.LoadLevel("Menu");
    }

    public virtual void Main()
    {

    }
}
