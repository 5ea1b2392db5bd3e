// The host's part: Unity would load the game's scene file; here the same objects are built in code.
// Sprites and audio clips are blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code the objects the game's scene would hold, wiring each one into the fields of
/// GameScene and its helpers.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Runs before Engine.Start, so no Awake runs while these fields are set. Engine.Added calls
    /// Awake at once only after the engine has started, and Start then wakes everything built here.
    /// </summary>
    public static GameScene Build()
    {
        Camera camera = Add<Camera>("Main Camera");
        camera.transform.position = new Vector3(0.0f, 0.0f, -10.0f);
        // FidgetSpinner takes the camera's y minus this size as the bottom edge, so with the
        // camera at y 0 a spinner that drops below y -12 is a miss.
        camera.orthographicSize = 12.0f;
        GameScene scene = Add<GameScene>("GameScene");
        scene.m_cameraMain = camera;
        // Goes on the camera's own object because SetOrtographicSize resizes the Camera that
        // GetComponent finds there.
        scene.m_scriptCamera = camera.gameObject.AddComponent<ZCameraMgr>();

        GameObject spinner = new GameObject("m_objectMasterFidget");
        spinner.tag = "Spinner";
        // Set before FidgetSpinner is added, since its Awake records this as the position
        // ResetSpinner returns to.
        spinner.transform.position = new Vector3(0.0f, -3.0f, 0.0f);
        // Gravity starts off, the same state ResetSpinner puts back.
        spinner.AddComponent<Rigidbody>().useGravity = false;
        spinner.AddComponent<Collider>().size = new Vector3(2.0f, 2.0f, 1.0f);
        spinner.AddComponent<SpriteRenderer>();
        spinner.AddComponent<FidgetSpinner>();
        scene.m_objectMasterFidget = spinner;

        scene.m_prefabFishball = new GameObject("fishball");
        scene.m_prefabFishball.AddComponent<Rigidbody2D>();
        scene.m_prefabFishball.AddComponent<BoxCollider2D>();
        scene.m_prefabFishball.AddComponent<SpriteRenderer>();
        // Kept inactive as a template. ZObjectMgr.Spawn2D finds it by GameObject name, so
        // "fishball" is the name callers pass, and Spawn2D activates each copy itself.
        scene.m_prefabFishball.SetActive(false);
        Add<ZObjectMgr>("ZObjectMgr").m_listPrefabs.Add(scene.m_prefabFishball);

        scene.m_upwardForce = 2000.0f;
        scene.m_sidewardForce = 600.0f;
        scene.m_listModes = new List<string> { "ENDLESS", "LEVEL", "TAP" };
        // Five needs give DivisionManager divisions 0 to 5, one for each rank title and trophy
        // colour. A value of 12 reaches 3 and 10, so its division is 2, "PRO".
        scene.m_listOfLevelNeeded = new List<int> { 3, 10, 25, 50, 100 };
        scene.m_listOfRankTitle = new List<string> { "ROOKIE", "AMATEUR", "PRO", "EXPERT", "MASTER", "LEGEND" };
        scene.m_listOfTrophyColor = Colors(6);
        scene.m_listPrices = new List<int> { 5, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110 };
        // A permutation of the twelve skin indices; both this list and the prices match the skin
        // count.
        scene.m_listPurchaseOrder = new List<int> { 4, 1, 7, 2, 9, 3, 11, 5, 8, 6, 10, 0 };
        string[] skins = { "CLASSIC", "RUBY", "OCEAN", "LIME", "GOLD", "NIGHT", "ROSE", "FIRE", "ICE", "GHOST", "NEON", "RAINBOW" };
        // Each sprite is named after its skin; FidgetSpinner.SetSpinner and ShopScene read the
        // sprite by index.
        scene.m_listShopBirds = skins.Select(skin => new ShopBird { name = skin, spriteImage = new Sprite { name = skin } }).ToList();
        scene.m_listPlates = Sprites("plate", 4);
        scene.m_listBGSprites = Sprites("background", 2);
        scene.m_listBackground = Colors(3);
        scene.m_listBackgroundProgress = Colors(3);
        scene.m_listButtons = new List<GameObject> { new GameObject("play button"), new GameObject("shop button") };
        scene.m_listBirds = new List<GameObject> { new GameObject("bird"), new GameObject("big bird") };
        scene.m_listBirds.ForEach(bird => bird.AddComponent<Rigidbody2D>().isKinematic = true);

        scene.m_objectSuccess = Add<Text>("m_objectSuccess").gameObject;
        scene.m_fixedTopBar = Add<Image>("m_fixedTopBar").gameObject;
        scene.m_rootUnlockObject = Add<Image>("m_rootUnlockObject").gameObject;
        scene.m_objectTutorial = Add<Animator>("m_objectTutorial").gameObject;
        scene.m_splashImage = Add<SpriteRenderer>("m_splashImage").gameObject;
        scene.m_objectGift = Add<SpriteRenderer>("m_objectGift").gameObject;
        scene.m_unlockBackgroundImage = Add<SpriteRenderer>("m_unlockBackgroundImage").gameObject;
        scene.m_objectBackgroundObject = Add<SpriteRenderer>("m_objectBackgroundObject").gameObject;
        scene.m_objectHitParticle = Add<ParticleSystem>("m_objectHitParticle").gameObject;
        scene.m_objectParticleBlood = Add<ParticleSystem>("m_objectParticleBlood").gameObject;
        scene.m_objectParticleExplode = Add<ParticleSystem>("m_objectParticleExplode").gameObject;

        ShopScene shop = Add<ShopScene>("m_objectShop");
        // A slot's image and its text sit on two separate children with the same name. Each list
        // has one entry per skin, and ShopScene.SetupScene loops over that count.
        shop.m_listItemImages = Enumerable.Range(0, skins.Length).Select(i => Child<Image>(shop, "shop item " + i)).ToList();
        shop.m_listItemTexts = Enumerable.Range(0, skins.Length).Select(i => Child<Text>(shop, "shop item " + i)).ToList();
        shop.m_spriteLocked = new Sprite { name = "locked" };
        scene.m_objectShop = shop.gameObject;
        AwardScene award = Add<AwardScene>("m_objectAward");
        // One text and one trophy per mode, in m_listModes order, which AwardScene.Initialize
        // indexes by.
        award.m_listRankTexts = scene.m_listModes.Select(mode => Child<Text>(award, mode + " award")).ToList();
        award.m_listTrophies = scene.m_listModes.Select(mode => Child<Image>(award, mode + " trophy")).ToList();
        scene.m_objectAward = award.gameObject;

        ZGameMgr game = Add<ZGameMgr>("ZGameMgr");
        // One leaderboard per mode, its id the lowercased mode after "board_", e.g.
        // "board_endless".
        game.m_listLeaderboard = scene.m_listModes.Select(mode => new ZGameMgr.Leaderboard { leaderboardAndroid = "board_" + mode.ToLower() }).ToList();
        game.FOLLOWUS_URL_ANDROID = "https://example.com/follow";
        game.LIKEUS_URL_ANDROID = "https://example.com/like";
        game.RATEUS_URL_ANDROID = "https://example.com/rate";
        game.MOREGAMES_URL_ANDROID = "https://example.com/more";
        game.GAME_HASHTAG = "#fidgetspinner";
        // Filled after the explicit assignments above, so only fields still null get blanks; the
        // new ZRewardsMgr's m_objectButtons is one of them.
        Fill(Add<ZRewardsMgr>("ZRewardsMgr"));
        Fill(scene);

        foreach (Component unlockPart in new Component[] { scene.m_textPaninda, scene.m_textUnlockText, scene.m_objectGift.transform,
            scene.m_rootUnlockObject.transform, scene.m_objectPanindaButton.transform, scene.m_objectUnlockPlayButton.transform })
        {
            // Follows Fill(scene), so any of these fields that Build left empty already has its
            // blank object.
            unlockPart.transform.parent = scene.m_rootUnlock.transform;
        }
        scene.m_textPlateTitle.transform.parent = scene.m_rootResults.transform;
        foreach (GameObject panel in new[] { scene.m_objectShop, scene.m_objectAward, scene.m_rootUnlock, scene.m_rootResults })
        {
            // The hidden panels take the reparented parts with them, since a child counts as
            // active in the hierarchy only while its parent is.
            panel.SetActive(false);
        }
        return scene;
    }

    // Every field still empty gets a blank object of its own, named after the field;
    // m_fidgetSpinner stays empty, as GameScene sets it.
    static void Fill(MonoBehaviour p_behaviour)
    {
        // Only public instance fields are visited. Fields of other types, such as lists, ints and
        // strings, stay as they are, null or not.
        foreach (FieldInfo field in p_behaviour.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.GetValue(p_behaviour) != null || field.Name == "m_fidgetSpinner")
            {
                continue;
            }
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(p_behaviour, new GameObject(field.Name));
            }
            else if (typeof(Component).IsAssignableFrom(field.FieldType))
            {
                Component component = Add(field.FieldType, field.Name);
                field.SetValue(p_behaviour, component);
                if (component is MonoBehaviour behaviour)
                {
                    // A newly made MonoBehaviour has its own empty fields filled in turn, depth
                    // first.
                    Fill(behaviour);
                }
            }
            else if (typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType))
            {
                // Other engine objects, such as sprites, are built with a parameterless
                // constructor, which Activator needs the type to have.
                UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
                blank.name = field.Name;
                field.SetValue(p_behaviour, blank);
            }
        }
    }

    static T Add<T>(string p_name) where T : Component
    {
        return (T)Add(typeof(T), p_name);
    }

    static Component Add(Type p_type, string p_name)
    {
        GameObject gameObject = new GameObject(p_name);
        if (p_type == typeof(Text))
        {
            // A Text gets its RectTransform before the Text itself, as UI components sit on a
            // RectTransform in Unity.
            gameObject.AddComponent<RectTransform>();
        }
        return gameObject.AddComponent(p_type);
    }

    static T Child<T>(Component p_parent, string p_name) where T : Component
    {
        T child = Add<T>(p_name);
        child.transform.parent = p_parent.transform;
        return child;
    }

    static List<Sprite> Sprites(string p_name, int p_count)
    {
        // Names count from 0, e.g. "plate 0" to "plate 3" for four.
        return Enumerable.Range(0, p_count).Select(i => new Sprite { name = p_name + " " + i }).ToList();
    }

    static List<Color> Colors(int p_count)
    {
        // Red stays 1 and blue 0.2 while green falls by 1/count per step. Colors(3) gives green 1,
        // 0.667 and 0.333, never 0.
        return Enumerable.Range(0, p_count).Select(i => new Color(1.0f, 1.0f - i / (float)p_count, 0.2f)).ToList();
    }
}
