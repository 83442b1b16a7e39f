/*
 * Checks props that TouchManage drives in a small play scene: a toy dog that plays and walks back,
 * blocks that grow when held and settle onto what lies behind them, a toy-box block dragged as a
 * copy, entrances that load their scene, a tent that hides the character, and a car that speaks
 * its caption. Room builds the camera and managers. Prop adds a tagged box on layer 22 at the
 * origin, so each tap or drag starting at Vector3.zero lands on the prop under test.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The dog, blocks, entrances, tent and car, touched through TouchManage.</summary>
public class PropTests : Scene
{
    /// <summary>The least of a play scene that TouchManage and Player run in: the main camera with
    /// CameraControl and TouchManage (its mask takes layer 22), PrefabsManage, HouseInfo, ShootAudio.</summary>
    static void Room()
    {
        // WaitTime is static and is set on each call, so a value left by another test does not
        // carry over.
        TouchManage.WaitTime = 0.3f;
        CameraControl.ST = SceneType.MainScene;
        MainCamera(new Vector3(0, 0, -60));
        Engine.Build(() =>
        {
            Camera.main.gameObject.AddComponent<CameraControl>();
            Camera.main.gameObject.AddComponent<TouchManage>();
            new GameObject("PrefabsManage").AddComponent<PrefabsManage>();
            var house = new GameObject("HouseInfo");
            // The HouseInfo box is 40 × 20 at the origin, spanning x from −20 to 20 and y from −10
            // to 10.
            house.AddComponent<BoxCollider>().size = new Vector3(40, 20, 1);
            house.AddComponent<HouseInfo>();
            new GameObject("ShootAudio").AddComponent<AudioSource>();
        });
    }

    static T Prop<T>(string name, string tag, Transform parent = null) where T : Component
    {
        var go = new GameObject(name) { tag = tag, layer = 22 };
        go.AddComponent<BoxCollider>();
        // Assigning transform.parent keeps the world position. Each parent passed here is a new
        // object at the origin, so the prop stays at the origin either way.
        go.transform.parent = parent;
        return go.AddComponent<T>();
    }

    [Fact]
    public void DogTappedPlaysItsAnimationAndDraggedFarWalksBack()
    {
        Room();
        AmtChangeState dog = null;
        Animator body = null;
        Engine.Build(() =>
        {
            dog = Prop<AmtChangeState>("wanjugou", "Animation");
            dog.gameObject.AddComponent<Animator>();
            dog.gameObject.AddComponent<ClickPut>();
            body = new GameObject("gou").AddComponent<Animator>();
            body.transform.parent = dog.transform;
            body.gameObject.AddComponent<DogMove>();
        });
        Engine.Step();
        // A tap on the dog sets its animator's turn flag.
        Tap(Vector3.zero);
        Assert.True(dog.Anima.GetBool("turn"));

        Touch(Vector3.zero, TouchPhase.Began);
        // Dragging 3 units puts the child's animator into hold, and releasing switches it to move.
        Touch(new Vector3(3, 0, 0), TouchPhase.Moved);
        Assert.Equal("hold", body.State);
        Touch(new Vector3(3, 0, 0), TouchPhase.Ended);
        Assert.Equal("move", body.State);
        Engine.Run(2);
        // After 2 s the dog is back at the origin and turn is set again.
        Assert.Equal(Vector3.zero, dog.transform.position);
        Assert.True(dog.Anima.GetBool("turn"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void BlockGrowsWhenPickedUpAndShrinksOntoWhatIsBelowWhenDropped()
    {
        Room();
        jimuItem block = null;
        Transform shelf = null;
        Engine.Build(() =>
        {
            // The block starts under a table, and the shelf collider sits behind it at z = 5.
            block = Prop<jimuItem>("jimu_01", "jimu", new GameObject("table").transform);
            shelf = new GameObject("shelf").AddComponent<BoxCollider>().transform;
            shelf.position = new Vector3(0, 0, 5);
        });
        Engine.Step();
        Touch(Vector3.zero, TouchPhase.Began);
        // Ten stationary frames with the finger held down make a long press, which must grow the
        // block to 1.2 times its size.
        for (int i = 0; i < 10; i++) Touch(Vector3.zero, TouchPhase.Stationary);
        Assert.Equal(Vector3.one * 1.2f, block.transform.localScale);
        Touch(Vector3.zero, TouchPhase.Ended);
        Engine.Run(0.5f);
        Assert.Equal(Vector3.one, block.transform.localScale);
        // After the drop the block is back to scale 1 and is now a child of the shelf behind it.
        Assert.Equal(shelf, block.transform.parent);
    }

    [Fact]
    public void BlockTakenFromTheToyBoxIsACopyDraggedUnderBg()
    {
        Room();
        // ismove is static. It is true before the touch, false while the copy is dragged, and must
        // be true again after the drop.
        Moveqiu.ismove = true;
        Moveqiu block = null;
        Engine.Build(() =>
        {
            new GameObject("Bg");
            // The block sits under daoju with a shadow child, which is what the final child count
            // checks.
            block = Prop<Moveqiu>("qiu", "jimu", new GameObject("daoju").transform);
            block.gameObject.AddComponent<jimuItem>();
            new GameObject("shadow").transform.parent = block.transform;
        });
        Engine.Step();
        Touch(Vector3.zero, TouchPhase.Began);
        Assert.False(Moveqiu.ismove);
        for (int i = 0; i < 10; i++) Touch(new Vector3(3, 0, 0), TouchPhase.Moved);
        Transform copy = GameObject.Find("Bg").transform.GetChild(0);
        // The copy hangs under Bg at (2.6, 0.4, 0) while the finger is at (3, 0, 0), an offset of
        // −0.4 in x and +0.4 in y, and it is at scale 1.2.
        Assert.Equal((new Vector3(2.6f, 0.4f, 0), Vector3.one * 1.2f), (copy.position, copy.localScale));
        Touch(new Vector3(3, 0, 0), TouchPhase.Ended);
        Engine.Run(0.5f);
        Assert.Equal(Vector3.one, copy.localScale);
        // The original has not moved from the origin and still has one child, its shadow.
        Assert.Equal((Vector3.zero, 1), (block.transform.position, block.transform.childCount));
        Assert.True(Moveqiu.ismove);
    }

    [Theory]
    [InlineData("Enter", "jimu")]
    [InlineData("ms_shengdanshu_01", "shengdanshu")]
    public void TappingAnEntranceLoadsItsScene(string name, string scene)
    {
        Room();
        // The object name alone decides the scene: "Enter" loads "jimu" and "ms_shengdanshu_01"
        // loads "shengdanshu".
        Engine.Build(() => Prop<Enter>(name, "Enter"));
        Engine.Step();
        Tap(Vector3.zero);
        Assert.Equal(new[] { scene }, SceneManager.Loaded);
    }

    [Fact]
    public void CharacterDroppedOnTheTentHidesInItAndComesOutWhenDragged()
    {
        Room();
        // isOver is static. It is true before the drop, false while the character hides, and true
        // again once it is dragged out.
        AmtZhangpeng.isOver = true;
        Player player = null;
        Animator tent = null;
        Engine.Build(() =>
        {
            tent = new GameObject("tent").AddComponent<Animator>();
            // The tent's door is a layer-9 collider at (3, 0, 1), just behind the drop point.
            var door = new GameObject("zhangpeng") { layer = 9 }.AddComponent<BoxCollider>().transform;
            door.parent = tent.transform;
            door.position = new Vector3(3, 0, 1);
            player = Prop<Player>("Player", "Player");
            player.ani = player.gameObject.AddComponent<Animator>();
            player.gameObject.AddComponent<add_force>().enabled = false;
            new GameObject("body").transform.parent = player.transform;
        });
        Engine.Step();
        Touch(Vector3.zero, TouchPhase.Began);
        Touch(new Vector3(3, 0, 0), TouchPhase.Moved);
        Touch(new Vector3(3, 0, 0), TouchPhase.Ended);
        // Clearing the touches and stepping once more lets the drop finish before the position is
        // read.
        Input.SetTouches();
        Engine.Step();
        // The character moves to the door's x and y with z = −20, its child body is hidden, and
        // the tent's go flag is set.
        Assert.Equal(new Vector3(3, 0, -20), player.transform.position);
        Assert.False(player.transform.GetChild(0).gameObject.activeSelf);
        Assert.True(tent.GetBool("go"));
        Assert.False(AmtZhangpeng.isOver);

        Touch(new Vector3(3, 0, -20), TouchPhase.Began);
        // Starting a drag from the hidden character shows the body again and resets both flags.
        Touch(Vector3.zero, TouchPhase.Moved);
        Assert.True(player.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(tent.GetBool("go"));
        Assert.True(AmtZhangpeng.isOver);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TappingTheCarStopsItAndShowsAndSaysItsCaption()
    {
        Room();
        // The bubble is registered as DisChinese to match the Chinese language set by the Scene
        // constructor. The clip's path is that language folder plus the name in the info's 中文
        // field.
        Bubble("Chinese");
        var clip = Resources.Register("Chinese/che", AudioClip.Create("che", 2));
        AmtCar car = null;
        Engine.Build(() =>
        {
            var info = new GameObject("StaticObjectSuperMarket").AddComponent<InfoGet>();
            info.ST = SceneType.waijing;
            info.transform.parent = new GameObject("Datas").transform;
            car = Prop<AmtCar>("car", "Animation");
            car.gameObject.AddComponent<Animator>();
            car.gameObject.AddComponent<car_con>();
            car.gameObject.AddComponent<CharDiag>();
            var get = car.gameObject.AddComponent<StaticObjGet>();
            (get.ST, get.StaticLoadInfo) = (SceneType.waijing, new StaticObjectInfo { 中文 = "che" });
        });
        Engine.Step();
        Tap(Vector3.zero);
        Assert.True(car.Anima.GetBool("stop"));
        // Instantiate names a copy after its source plus "(Clone)", so the first child is a copy
        // of the registered bubble.
        Assert.Equal("DisChinese(Clone)", car.transform.GetChild(0).name);
        Assert.Equal(new[] { clip }, GameObject.Find("ShootAudio").GetComponent<AudioSource>().Played);
        // Within a second the car's stop flag is cleared again.
        Engine.Run(1);
        Assert.False(car.Anima.GetBool("stop"));
        Assert.Empty(Engine.Errors);
    }
}
