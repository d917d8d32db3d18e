// The five scenes in build order, made as their scene files would: each script on its object, each
// inspector field naming the scene object of that name, made if missing.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Game
{
    /// <summary>
    /// Every builder runs inside PlayerLoop.Load while loading is set, so no Awake runs until the
    /// whole scene stands and Wire has filled its fields.
    /// </summary>
    static void Loading()
    {
        Add<AdsManager>("AdsManager");
        Add<AdInitialization>("AdInitialization");
        // Wire comes last so every script added above is wired; objects named only by a field are
        // made there.
        Wire();
    }

    static void MainMenu()
    {
        Add<mainmenu>("mainmenu");
        Add<StartAppBackPlugin>("StartAppBackPlugin");
        Wire("exitPanel");
    }

    static void ControlSelectionScene()
    {
        Add<ControlSelection>("ControlSelection");
        Wire();
    }

    static void LevelSelectionScene()
    {
        Add<LevelSelection>("LevelSelection");
        Wire("loadingPanel");
    }

    static void GamePlayScene()
    {
        Add<GamePlay>("GamePlay");
        // All five vehicles carry the Player tag, and a touch command picks the first active one,
        // so the level's vehicle is the toucher only while the other four are hidden.
        for (int i = 1; i <= 5; i++)
        {
            var player = Obj("player" + i);
            player.tag = "Player";
            player.AddComponent<Rigidbody>().isKinematic = true;
            player.AddComponent<Collider>();
            player.AddComponent<RCC_CarControllerV3>();
            player.AddComponent<onwater>();
        }
        Add<RCC_Camera>("camera1");
        // Both calls reach the one camera1 object, and because the camera field is set here, Wire
        // leaves it alone.
        Add<cameraPossition>("camera1").camera = Obj("camera1");
        Add<power>("power");
        var terrain = Add<Terrain>("Terrain");
        terrain.terrainData = new TerrainData(16, 16, 4, new Vector3(512, 100, 512));
        // The implements stand where their level's tractor starts: hall (level 1), Planter (4), sprayNozal (5).
        foreach (var (implement, x, z) in new[] { ("hall", 63.15f, 38f), ("Planter", 81.51f, 360.09f), ("sprayNozal", 71.88f, 101.31f) })
        {
            Obj(implement).transform.position = new Vector3(x, 37, z);
            Add<ChangeTextureBack>(implement).myTerrain = terrain;
            // The hall keeps only ChangeTextureBack; Planter and sprayNozal also get a BackPlough
            // whose arm is their own transform.
            if (implement == "hall") continue;
            var plough = Add<BackPlough>(implement);
            plough.arm = Obj(implement).transform;
            plough.armSpeed = 20;
            plough.minArmAngle = -15;
        }
        Add<ChangeTexture1>("Planter").myTerrain = terrain;
        Add<LoaderControler>("LoaderControler");
        for (int i = 1; i <= 25; i++)
        {
            Add<FieldReplacementPower>("pickup" + i);
            Add<FieldReplacementPower1>("pickupB" + i);
        }
        Add<OPenDoor>("OPenDoor");
        Obj("Door").AddComponent<Animator>().enabled = false;
        Add<carAttach>("carAttach");
        Obj("car2").tag = "damageCar";
        Obj("car2").AddComponent<Collider>();
        Add<park1>("park1");
        Add<park2>("park2");
        Add<park3>("park3");
        Add<park4>("park4");
        Add<carRemove>("carRemove");
        Add<sandRemove>("sandRemove");
        Add<pickAndDropHelpers1>("pickAndDropHelpers1");
        Add<wheatDrop>("wheatDrop");
        Add<dropCity>("dropCity");
        Obj("water").layer = 4;
        // GamePlay only ever switches its objects on, but for camera1 (shown) and backLink2 (never switched).
        var hidden = typeof(GamePlay).GetFields().Where(f => f.FieldType == typeof(GameObject)).Select(f => f.Name)
            .Except(new[] { "camera1", "backLink2" });
        // Hidden are all public GameObject fields of GamePlay except camera1 and backLink2, plus
        // five more names.
        Wire(hidden.Concat(new[] { "pic", "linkcarAttach", "arrow1", "arrow2", "arrow3" }).ToArray());
    }

    /// <summary>The scene's object of that name, made if missing.</summary>
    static GameObject Obj(string name)
    {
        // Destroy takes an object out of the list, so a destroyed name is made anew rather than
        // returned.
        return PlayerLoop.objects.Find(o => o.name == name) ?? new GameObject(name);
    }

    static T Add<T>(string name) where T : Component, new()
    {
        return Obj(name).AddComponent<T>();
    }

    /// <summary>
    /// Fills each inspector field left unset, as the scene file would, then hides the objects named.
    /// </summary>
    static void Wire(params string[] hidden)
    {
        // The behaviours are listed before wiring, since Obj and AddComponent below add objects
        // and components; a script added by this wiring is not wired itself.
        foreach (var c in PlayerLoop.objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray())
            foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                // Fields already set, such as camera and myTerrain above, are kept, as are private
                // fields without SerializeField; value types such as numbers are never null, so
                // they are skipped here too and keep their defaults.
                if (f.GetValue(c) != null || !(f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
                // A GameObject field gets the object named as the field, a component field gets a
                // matching component on it or a new one, a string gets empty text, and another
                // engine object type gets a new instance.
                if (f.FieldType == typeof(GameObject))
                    f.SetValue(c, Obj(f.Name));
                else if (typeof(Component).IsAssignableFrom(f.FieldType))
                    f.SetValue(c, Obj(f.Name).components.Find(f.FieldType.IsInstanceOfType) ?? Obj(f.Name).AddComponent(f.FieldType));
                else if (f.FieldType == typeof(string))
                    f.SetValue(c, "");
                else if (typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType))
                    f.SetValue(c, Activator.CreateInstance(f.FieldType));
            }
        // Hiding happens while loading is still set, so these objects get no Awake or Start until
        // something shows them.
        foreach (var name in hidden) Obj(name).SetActive(false);
    }
}
