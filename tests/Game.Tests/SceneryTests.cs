/*
 * Checks scenery scripts: chasers that move with or toward the player, obstacles reacting to
 * colliders, visual and timed effects, and the sample scene's buttons. At places an object at
 * given coordinates, and Touching puts it at z -11 with a box collider. That is the depth the
 * obstacle fact moves the player to, so contact there depends only on x and y. Positions of moving
 * objects are compared with Near instead of exact floats.
 */
using UnityEngine;
using Xunit;

public class SceneryTests
{
    static T At<T>(string name, float x, float y, float z) where T : Component, new()
    {
        T thing = World.Add<T>(name);
        thing.transform.position = new Vector3(x, y, z);
        return thing;
    }

    static T Touching<T>(string name, float x, float y) where T : Component, new()
    {
        T thing = At<T>(name, x, y, -11);
        thing.gameObject.AddComponent<BoxCollider>();
        return thing;
    }

    [Fact]
    public void ChasersRunAndFollowThePlayersHeight()
    {
        World.Reset("A");
        // The player at height 3 is the height that the following chasers must match after one
        // second.
        At<ANIMA>("Player", 0, 3, 0);
        Persigue persigue = At<Persigue>("Persigue", -20, 0, 0);
        persigue.Velocidad = 2;
        // Rotated 90 degrees about y, its forward axis is +x.
        persigue.transform.rotation = Quaternion.Euler(0, 90, 0);
        EnegCorre enegCorre = At<EnegCorre>("EnegCorre", 20, 0, 0);
        enegCorre.Velocidad = 1.1f;
        EgiopCOrre egiop = At<EgiopCOrre>("EgiopCOrre", 40, 0, 0);
        egiop.Velocidad = 1.4f;
        egiop.Retraso = 0.15f;
        At<enegCorre2>("enegCorre2", 60, 0, 0).Velocidad = 2;
        At<BolaCorre>("BolaCorre", 80, 0, 0).Velocidad = 1.3f;
        Constante constante = At<Constante>("Constante", 100, 0, 5);
        // After 1 s, Persigue is at x -18 and z -11, and EnegCorre, EgiopCOrre and BolaCorre have
        // each advanced about 1 on x. The first two have also risen to y 3, enegCorre2 has moved
        // to z 2, and Constante has not moved.
        World.Run(1);

        Assert.Equal(new Vector3(-18, 0, -11), persigue.transform.position, new Near());
        Assert.Equal(new Vector3(21, 3, 0), enegCorre.transform.position, new Near());
        Assert.Equal(new Vector3(41, 3, 0), egiop.transform.position, new Near());
        Assert.Equal(new Vector3(60, 0, 2), GameObject.Find("enegCorre2").transform.position, new Near());
        Assert.Equal(new Vector3(81, 0, 0), GameObject.Find("BolaCorre").transform.position, new Near());
        Assert.Equal(new Vector3(100, 0, 0), constante.transform.position);
    }

    [Fact]
    public void ObstaclesActOnWhatTouchesThem()
    {
        ANIMA player = World.Race();
        // A box 6 wide spans x -3 to 3, so it overlaps CaminRex at x -2.5 and BajaRock at 2.5.
        player.GetComponent<BoxCollider>().size = new Vector3(6, 1, 1);
        player.transform.position = new Vector3(0, 0, -11);
        CaminRex rex = Touching<CaminRex>("CaminRex", -2.5f, 0);
        rex.gameObject.AddComponent<Animator>();
        BajaRock rock = Touching<BajaRock>("BajaRock", 2.5f, -0.5f);
        AudioSource rumble = rock.gameObject.AddComponent<AudioSource>();
        // The rumble starts disabled so that turning it on can be seen.
        rumble.enabled = false;
        // Desactive and the plain Enemigo box share x 20, and DestroyContact and Victima share x
        // 40, far from the player, so each pair acts only on the other.
        Touching<Desactive>("Desactive", 20, 0);
        Transform enemigo = Touching<BoxCollider>("Enemigo", 20, 0).transform;
        Touching<DestroyContact>("DestroyContact", 40, 0);
        BoxCollider victim = Touching<BoxCollider>("Victima", 40, 0);
        World.Run(10 * World.Frame);

        // After ten frames the animator's Estado is 1, the rock has dropped from y -0.5 to -0.6
        // with its sound on, Enemigo has moved to y 1, and Victima is destroyed.
        Assert.Equal(1, rex.GetComponent<Animator>().GetInteger("Estado"));
        Assert.Equal(-0.6f, rock.transform.position.y, 3);
        Assert.True(rumble.enabled);
        Assert.Equal(1, enemigo.position.y, 3);
        Assert.False(victim);
    }

    [Fact]
    public void EffectsFlipFlashFadeAnimateRollAndExpire()
    {
        ANIMA player = World.Race();
        SpriteRenderer sprite = World.Add<SpriteRenderer>("RotateSprite");
        sprite.gameObject.AddComponent<RotateSprite>();
        Renderer orb = World.Add<Renderer>("Orb");
        AudioSource orbSound = orb.gameObject.AddComponent<AudioSource>();
        orb.gameObject.AddComponent<Col_Orb>();
        orb.gameObject.AddComponent<BoxCollider>().transform.position = new Vector3(10, 0, 0);
        // Roca's collider sits at the same point as the orb's.
        World.Add<BoxCollider>("Roca").transform.position = new Vector3(10, 0, 0);
        Renderer blink = World.Add<Renderer>("Parapdeo");
        blink.gameObject.AddComponent<Parapdeo>().COL = 0.3f;
        Animator[] animators = { World.Add<Animator>("Parapdeo2"), World.Add<Animator>("MovRND"), World.Add<Animator>("Luz") };
        animators[0].gameObject.AddComponent<Renderer>();
        animators[0].gameObject.AddComponent<Parapdeo>().RNDAction = true;
        animators[1].gameObject.AddComponent<MovRND>().RNDAction = true;
        animators[2].enabled = false;
        animators[2].gameObject.AddComponent<LuzCambiaColor>();
        Rigidbody ball = World.Add<Rigidbody>("Ball");
        ball.gameObject.AddComponent<BoxCollider>().transform.position = new Vector3(50, 0, 0);
        ball.gameObject.AddComponent<RollABall>().speed = 60;
        Input.acceleration = new Vector3(1, 0, 0);
        World.Add<BL_DeadTime>("Blood").deadTime = 0.5f;
        World.Add<DeadTime>("Dead").deadTime = 0.5f;

        // A random delay may be 0 s, so the animators are off only in the first frame.
        World.Run(World.Frame);
        Assert.False(animators[0].enabled || animators[1].enabled);
        // Col is not set and the orb stays silent until the player is moved onto it.
        Assert.False(ANIMA.Col || orbSound.isPlaying);
        player.transform.position = orb.transform.position;
        // flipY may change back and forth, so it counts if any of the six frames shows it set.
        bool flipped = sprite.flipY;
        for (int i = 0; i < 5; i++)
        {
            World.Run(World.Frame);
            flipped |= sprite.flipY;
        }
        Assert.True(flipped);
        // Once touched, the orb's red channel lies between 4.5 and 5 and its sound plays;
        // Parapdeo's alpha equals its COL of 0.3.
        Assert.InRange(orb.material.color.r, 4.5f, 5);
        Assert.True(orbSound.isPlaying);
        Assert.Equal(0.3f, blink.material.color.a);
        // Shortly after the start, both timed objects still exist despite a deadTime of 0.5.
        Assert.True(GameObject.Find("Blood") && GameObject.Find("Dead"));

        player.transform.position = Vector3.zero;
        // After 4.2 s away from the orb, Col is cleared, all three animators are on, the ball has
        // rolled past z 0.5 and turned, and both timed objects are destroyed.
        World.Run(4.2f);
        Assert.False(ANIMA.Col);
        Assert.True(animators[0].enabled && animators[1].enabled && animators[2].enabled);
        Assert.True(ball.transform.position.z > 0.5f);
        Assert.NotEqual(Quaternion.identity, ball.transform.rotation);
        Assert.False(GameObject.Find("Blood") || GameObject.Find("Dead"));
    }

    [Fact]
    public void EachSampleButtonSpawnsItsEffectAndShowsItsName()
    {
        World.Reset("Sample");
        BL_SampleSceneGUI sample = World.Add<BL_SampleSceneGUI>("GUI");
        sample.effect01 = new GameObject("Blood_Explosion");
        World.Run(World.Frame);

        // The click at 15,45 must spawn a clone of effect01 at height 1.1 and draw its name at
        // 10,450,200x30.
        GUI.click = new Vector2(15, 45);
        World.Run(World.Frame);
        Assert.Equal(1.1f, GameObject.Find("Blood_Explosion(Clone)").transform.position.y);
        Assert.Contains(new System.Collections.Generic.KeyValuePair<Rect, string>(new Rect(10, 450, 200, 30), "Blood_Explosion"), GUI.drawn);
    }

    class Near : System.Collections.Generic.IEqualityComparer<Vector3>
    {
        /// <summary>
        /// The squared distance must be below 0.01, so vectors within 0.1 of each other match;
        /// being 0.05 off on both x and y gives 0.005.
        /// </summary>
        public bool Equals(Vector3 a, Vector3 b) { return (a - b).x * (a - b).x + (a - b).y * (a - b).y + (a - b).z * (a - b).z < 0.01f; }
        /// <summary>
        /// A constant hash sends every pair on to Equals, since vectors that are near each other
        /// cannot be relied on to share a hash.
        /// </summary>
        public int GetHashCode(Vector3 v) { return 0; }
    }
}
