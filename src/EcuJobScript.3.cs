/*
 * Holds the state and startup of the script that runs the heist missions: pay amounts, progress
 * flags, entity and blip handles, and fixed placement tables of props, vehicles and peds for each
 * mission and for the gear bench. The tables are field initializers, so every GET_HASH_KEY native
 * call inside them runs while the script object is built, before the constructor body. The
 * constructor then reads the ini file, adds a phone contact whose Answered event calls loadMenu,
 * hooks OnTick and OnShutdown, and builds the Customization menu in a LemonUI pool. It then
 * banners every menu collected in GLemonUIMenusNativeMenus. The other members read and change
 * these fields as the missions run.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using GTA.UI;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection.Emit;
using System.Windows.Forms;
using iFruitAddon2;
using LemonUI;
using LemonUI.Menus;
using System.Drawing;
using System.Windows.Forms;
using LemonUI;
using LemonUI.Elements;
using LemonUI.Menus;
using GTA;
using GTA.UI;
using GTA;
using GTA.Math;
using GTA.Native;
using GTA.UI;
using System.Drawing;
using GTA.Math;
using LemonUI.Menus;
using GTA.Native;
using GTA.UI;
using System.Media;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GTA.Native;
using GTA;
using GTA.Math;



namespace GTAO_TheECUJob
{
    public partial class EcuJobScript : Script
    {

        /// <summary>
        /// Starts false when the script is constructed. It is a public field, so any member of the
        /// class, or code holding the script instance, can flip it, and readers must treat false as
        /// the state before anything has set it.
        /// </summary>
        public bool PreviewingDesign = false;
        /// <summary>
        /// Starts at 0 and nothing here gives the number a meaning. Code that reads it before
        /// anything assigns a value gets 0, so every branch keyed on it must handle 0 as a real
        /// value.
        /// </summary>
        public int BusinessLocation = 0;

        /// <summary>
        /// Created at the screen origin with width 0 and height 108, so it covers no area and draws
        /// nothing visible until some member sets a non-zero width. LemonUI scaled elements take
        /// their position and size in its reference resolution and convert them to the real screen
        /// when drawn.
        /// </summary>
        public LemonUI.Elements.ScaledRectangle RectangleGUI = new LemonUI.Elements.ScaledRectangle(new Point(0, 0), new Size(0, 108));
        /// <summary>
        /// Collects the menus that get the shared banner. The constructor adds Customization and
        /// then walks this list once, calling SetBanner on each entry. A menu added after that loop
        /// finishes gets no banner from it, and one added between the Add and the loop, for example
        /// during SetupCustomization, is included.
        /// </summary>
        public List<LemonUI.Menus.NativeMenu> GLemonUIMenusNativeMenus = new List<LemonUI.Menus.NativeMenu>();

        /// <summary>
        /// Starts at 4. No code here checks its range, so any code that uses it to pick from a
        /// fixed set must keep it inside that set.
        /// </summary>
        public int StyleId = 4;
        /// <summary>
        /// Starts at 1, not 0, so the first stage is numbered 1. Code that uses it as a zero-based
        /// index would need to subtract one.
        /// </summary>
        public int HeistStage = 1;
        /// <summary>
        /// Starts as an empty string. It is plain text state, and every comparison against it has
        /// to match the exact string that other members assign.
        /// </summary>
        public string ListActive = "";
        /// <summary>
        /// The four pay amounts are fixed ints set here: 10000 for the intro and 50000, 50000 and
        /// 172000 for missions one to three. All four together come to 10000 + 50000 + 50000 +
        /// 172000 = 282000, well inside int range, so adding them cannot overflow.
        /// </summary>
        public int Mission_Intro_Pay = 10000;
        public int Mission1_Pay = 50000;
        public int Mission2_Pay = 50000;
        public int Mission3_Pay = 172000;
        /// <summary>
        /// Starts as an empty list. It fills only when other members add guards, so code that loops
        /// over it before then does nothing, and code that indexes it would throw.
        /// </summary>
        public List<SmartAI> MerryWeatherGuards = new List<SmartAI>();
        /// <summary>
        /// Null until the constructor assigns a new pool. Customization is added to it there, and
        /// LemonUI draws a menu and takes its input only while a pool holding that menu is
        /// processed.
        /// </summary>
        public LemonUI.ObjectPool modLemonUIObjectPool;
        /// <summary>
        /// Declared without an initializer and not assigned in the constructor, so it holds null
        /// until some other member sets it. Any call on it before then throws
        /// NullReferenceException.
        /// </summary>
        public LemonUI.ObjectPool GLmodLemonUIObjectPool;
        /// <summary>
        /// Null until some member builds it. The SetupGunLockerMenu flag beside it starts false,
        /// and the two together let code tell whether that menu exists yet.
        /// </summary>
        public NativeMenu weaponsMenu;
        /// <summary>
        /// All of these flags start false, the C# default for bool fields. Each one means "not yet"
        /// until the code that handles its mission step sets it.
        /// </summary>
        public bool CreatedTunerGear, SetupGunLockerMenu, InAutoshop, PlayingCutscene, AwaitPhoneClose, PlayerNearCargoShipA, GotECU_1, GotECU_2;
        /// <summary>
        /// Four flags paired by number with the BrakeCyl1 to BrakeCyl4 props below. The Mission_2
        /// table also places four devices, so there is one flag for each. All four start false.
        /// </summary>
        public bool BrakeCyldr1Dead, BrakeCyldr2Dead, BrakeCyldr3Dead, BrakeCyldr4Dead;
        /// <summary>
        /// All start at 0, the default for int fields. ECUsGot counts up from 0, and the timing
        /// fields hold 0 until something records a time in them. A comparison against a stored time
        /// made before any store therefore measures from 0.
        /// </summary>
        public int RenderTime, ECU_1_Carrage, ECU_2_Carrage, ECU_1_Container, ECU_2_Container, ECUsGot, CameraOpenTime, CallBackTime, FinaleWave, FinaleCops;
        /// <summary>
        /// Both default to Vector3.Zero until assigned. Code that reads them before they are set
        /// gets the world origin, not a real place.
        /// </summary>
        public Vector3 AutoshopPos, OldPos;
        /// <summary>
        /// Blip handles are null until the matching blip is created. Code that removes or changes a
        /// blip must check for null first, or keep to the order in which the blips are made.
        /// </summary>
        public Blip AutoshopMarker, missionBlip1, RadiusBlip1, missionBlip2, RadiusBlip2, AreaBlip;
        /// <summary>
        /// Null until a scaleform is requested and stored. It has to be loaded before any draw call
        /// uses it.
        /// </summary>
        public Scaleform ArcadeBoardset;
        /// <summary>
        /// Null until an ArmouredTrain is created, so members that touch it must run after whatever
        /// creates it.
        /// </summary>
        public ArmouredTrain ArmouredTrainTest;
        /// <summary>
        /// Vehicle handles are null until spawned. A handle can also point to an entity the game
        /// has since deleted, so checks on it need more than a null test.
        /// </summary>
        public Vehicle SessantaCar, BackupHeli, KDJCar;
        /// <summary>
        /// Ped handles are null until spawned, and the same null and existence checks apply as for
        /// the vehicles above.
        /// </summary>
        public Ped KDJ, EndCutscenePed1, EndCutscenePed3;
        /// <summary>
        /// Prop handles, null until created. The four BrakeCyl props pair with the four BrakeCyl
        /// flags, and ECU1 and ECU2 pair with the GotECU_1 and GotECU_2 flags.
        /// </summary>
        public Prop Clipboard, Bag, BrakeCyl1, BrakeCyl2, BrakeCyl3, BrakeCyl4, ECU1, ECU2;

        /// <summary>
        /// Three placements of the same model string, each with the same third value 339736694, at
        /// different spots in the Mission_1 area. Each one sits about 1.16 above a prop_box_wood04a
        /// entry in Mission_1_Objects. For example, the first bag at z 14.458 sits over the box at
        /// (-90.05, -2373.51, 13.30), and 14.458 - 13.301 = 1.157. So the bag rests on that box,
        /// and moving either entry alone leaves the bag floating or buried.
        /// </summary>
        public MissionOjects Mission_1_Objects_BagOptions = new MissionOjects(new List<ObjectPlacementMap>
        {
            new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"tr_prop_tr_bag_grinder_01a"),
                448539,
                339736694,
                new Vector3(-90.15723f, -2372.8962f, 14.458277f), //set 
                new Vector3(0.0000f, -0.0000f, -130.22539f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"tr_prop_tr_bag_grinder_01a"),
                191499,
                339736694,
                new Vector3(-123.62913f, -2357.779f, 9.480341f), //set 
                new Vector3(0.0000f, -0.0000f, 105.04894f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"tr_prop_tr_bag_grinder_01a"),
                332318,
                339736694,
                new Vector3(-98.588455f, -2362.637f, 9.494941f), //set 
                new Vector3(0.0000000f, -0.0000000f, -156.72977f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0))
});


        /// <summary>
        /// Seventeen placements around VespucciPoliceStation: five vehicles, four props and eight
        /// peds. The argument count picks the placement shape. Props pass 9 arguments: hash, an
        /// int, a third value, position, rotation, two ints and two vectors. Vehicles pass 13, with
        /// four ints after the rotation, then two -1s and two vectors. Peds pass 15: after the
        /// rotation come 2725352035, 200, 0, the strings "false", "None" and "None", then -1, -1
        /// and two zero vectors. Values such as 2725352035 do not fit in an int, so that parameter
        /// must take a wider type. Entries with the same model string carry the same third value,
        /// for example 1581098148 for every "Cop Male".
        /// </summary>
        public MissionOjects Mission_0_Objects = new MissionOjects(new List<ObjectPlacementMap>
        {
            new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Tailgater S"),
                636674,
                3050505892,
                new Vector3((float)-1115.9452f, (float)-856.40344f, (float)12.885999f), //set 
                new Vector3((float)-0.6703399f, (float)-0.120559275f, (float)34.76954f),
                89,
                89,
                0,
                4,
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"riot"),
                633858,
                3089277354,
                new Vector3((float)-1123.0935f, (float)-846.2177f, (float)13.085433f), //set 
                new Vector3((float)-0.66594815f, (float)0.17398371f, (float)-35.002407f),
                132,
                0,
                0,
                -1,
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"police3"),
                634882,
                1912215274,
                new Vector3((float)-1127.3867f, (float)-851.5874f, (float)13.277426f), //set 
                new Vector3((float)-0.46463233f, (float)-0.54673254f, (float)-97.32507f),
                111,
                0,
                1,
                -1,
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"police3"),
                635138,
                1912215274,
                new Vector3((float)-1125.794f, (float)-865.196f, (float)13.323445f), //set 
                new Vector3((float)0.006730991f, (float)-0.40652877f, (float)39.736435f),
                111,
                0,
                1,
                -1,
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"policet"),
                635906,
                456714581,
                new Vector3((float)-1112.0706f, (float)-854.4289f, (float)13.518639f), //set 
                new Vector3((float)0.72993433f, (float)0.0695868f, (float)-142.56313f),
                111,
                0,
                0,
                -1,
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_boxpile_05a"),
                279044,
                1935071027,
                new Vector3((float)-1117.8052f, (float)-843.62085f, (float)12.358401f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)-49.69227f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_boxpile_06a"),
                558853,
                4217628831,
                new Vector3((float)-1116.3325f, (float)-845.401f, (float)12.3760195f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)-49.69227f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_boxpile_02c"),
                386310,
                1280771616,
                new Vector3((float)-1123.4187f, (float)-857.6077f, (float)12.527062f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)-51.84126f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Cop Female"),
                585991,
                368603149,
                new Vector3((float)-1131.8186f, (float)-848.0638f, (float)13.596258f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)42.433697f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Cop Male"),
                128008,
                1581098148,
                new Vector3((float)-1125.1274f, (float)-850.0567f, (float)13.48542f), //set 
                new Vector3((float)-0.00000000f, (float)-0.00000000f, (float)-19.69907f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Cop Male"),
                200200,
                1581098148,
                new Vector3((float)-1126.3787f, (float)-850.04675f, (float)13.496899f), //set 
                new Vector3((float)-0.00000000f, (float)-0.00000000f, (float)-67.19498f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Cop Male"),
                399880,
                1581098148,
                new Vector3((float)-1115.016f, (float)-851.5487f, (float)13.473406f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-90.02102f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Cop Male"),
                504840,
                1581098148,
                new Vector3((float)-1119.2498f, (float)-845.1859f, (float)13.389395f), //set 
                new Vector3((float)-0.00000000f, (float)-0.00000000f, (float)-12.072051f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Cop Male"),
                750088,
                1581098148,
                new Vector3((float)-1122.703f, (float)-866.2461f, (float)13.575165f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)102.88003f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"imp_prop_covered_vehicle_03a"),
                309006,
                2231671357,
                new Vector3((float)-1118.7603f, (float)-859.3089f, (float)12.544349f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-144.07689f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Cop Male"),
                600862,
                1581098148,
                new Vector3((float)-1125.8755f, (float)-856.9282f, (float)13.548465f), //set 
                new Vector3((float)-0.00000000f, (float)-0.00000000f, (float)-34.923355f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Cop Female"),
                214302,
                368603149,
                new Vector3((float)-1124.7931f, (float)-858.34485f, (float)13.550286f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)-78.37514f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0))
});

        /// <summary>
        /// Three placements of one clipboard model, each carrying 1722469752 as its third value,
        /// each resting on cargo in Mission_1_Objects. The first, at z 25.83, is about 1.5 above
        /// the hei_prop_carrier_cargo_05a at (-225.59, -2363.10, 24.34). The other two, at z 17.52
        /// and 17.51, sit about 1.17 above the wood boxes at (-239.60, -2362.74, 16.34) and
        /// (-240.45, -2369.64, 16.34). Keep these heights in step with those boxes.
        /// </summary>
        public MissionOjects Mission_1_Objects_ClipboardOptions = new MissionOjects(new List<ObjectPlacementMap>
        {
            new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"tr_prop_tr_clipboard_tr_01a"),
                710442,
                1722469752,
                new Vector3((float)-225.96085f, (float)-2363.5486f, (float)25.834648f), //set 
                new Vector3((float)0.0000000f, (float)0.0000000f, (float)-39.668236f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"tr_prop_tr_clipboard_tr_01a"),
                662575,
                1722469752,
                new Vector3((float)-239.64775f, (float)-2362.4968f, (float)17.518274f), //set 
                new Vector3((float)0.0000000f, (float)-0.0000000f, (float)163.7354f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"tr_prop_tr_clipboard_tr_01a"),
                73264,
                1722469752,
                new Vector3((float)-240.50172f, (float)-2370.4949f, (float)17.50579f), //set 
                new Vector3((float)0.0000000f, (float)0.0000000f, (float)52.14507f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0))
});

        /// <summary>
        /// The Mission_1 scene in the x -87 to -251, y -2353 to -2387 block. It holds six vehicles
        /// (two buzzard, three mesa3, one bison), thirteen armed peds in the 15-argument shape, and
        /// the containers, cargo and crates they stand among. Several peds stand on raised cargo.
        /// For example, the soldier at z 26.46 is about 2.1 above the cargo at z 24.34, so lowering
        /// a prop can leave a ped standing in the air. The bag and clipboard tables rest on boxes
        /// listed here.
        /// </summary>
        public MissionOjects Mission_1_Objects = new MissionOjects(new List<ObjectPlacementMap>
        {
            new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"buzzard"),
                52245,
                788747387,
                new Vector3((float)-138.09187f, (float)-2364.953f, (float)20.524395f), //set 
                new Vector3((float)0.01728697f, (float)-0.039525125f, (float)121.95927f),
                0,
                0,
                5,
                -1,
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_container_ld_pu"),
                52757,
                3595011691,
                new Vector3((float)-153.93892f, (float)-2364.7117f, (float)19.636997f), //set 
                new Vector3((float)0.0000000f, (float)-0.0000000f, (float)90.249466f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_container_ld_pu"),
                53013,
                3595011691,
                new Vector3((float)-118.710724f, (float)-2373.9385f, (float)8.320652f), //set 
                new Vector3((float)0.0000000f, (float)-0.0000000f, (float)-90.51082f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_container_ld_pu"),
                53781,
                3595011691,
                new Vector3((float)-111.0942f, (float)-2365.933f, (float)12.793617f), //set 
                new Vector3((float)0.0000000f, (float)-0.0000000f, (float)-179.54607f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_container_ld_pu"),
                54037,
                3595011691,
                new Vector3((float)-170.60315f, (float)-2367.2434f, (float)19.636997f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)89.92131f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_container_ld_pu"),
                129813,
                3595011691,
                new Vector3((float)-198.89095f, (float)-2361.9463f, (float)19.62482f), //set 
                new Vector3((float)0.0000000f, (float)-0.0000000f, (float)90.21563f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"buzzard"),
                69653,
                788747387,
                new Vector3((float)-197.87978f, (float)-2369.6523f, (float)20.520643f), //set 
                new Vector3((float)0.0062731514f, (float)0.10272776f, (float)116.14308f),
                0,
                0,
                5,
                -1,
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"mesa3"),
                128021,
                2230595153,
                new Vector3((float)-132.40793f, (float)-2386.8594f, (float)5.7793026f), //set 
                new Vector3((float)0.7447805f, (float)1.594761f, (float)11.29601f),
                154,
                153,
                0,
                -1,
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"bison"),
                128789,
                4278019151,
                new Vector3((float)-139.38725f, (float)-2387.4438f, (float)5.5501375f), //set 
                new Vector3((float)0.56893957f, (float)-1.1365421f, (float)15.630185f),
                1,
                0,
                4,
                -1,
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"mesa3"),
                45589,
                2230595153,
                new Vector3((float)-217.7187f, (float)-2387.5774f, (float)5.768362f), //set 
                new Vector3((float)0.09066615f, (float)0.11715572f, (float)44.55102f),
                152,
                153,
                0,
                -1,
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"mesa3"),
                128277,
                2230595153,
                new Vector3((float)-210.17302f, (float)-2385.9175f, (float)5.7688093f), //set 
                new Vector3((float)0.15631501f, (float)-0.012640343f, (float)35.480442f),
                12,
                12,
                0,
                -1,
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_container_ld_pu"),
                361492,
                3595011691,
                new Vector3((float)-207.94643f, (float)-2362.3523f, (float)8.320652f), //set 
                new Vector3((float)0.0000000f, (float)-0.0000000f, (float)-179.60762f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_container_ld_pu"),
                118805,
                3595011691,
                new Vector3((float)-116.59712f, (float)-2358.356f, (float)8.320652f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)-89.172066f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"hei_prop_carrier_cargo_03a"),
                5912,
                102012783,
                new Vector3((float)-251.35185f, (float)-2366.0754f, (float)8.319583f), //set 
                new Vector3((float)0.0000000f, (float)-0.0000000f, (float)178.67314f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"hei_prop_carrier_cargo_05b_s"),
                694808,
                2266496104,
                new Vector3((float)-95.754425f, (float)-2365.7524f, (float)13.297142f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)89.373474f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"ch_prop_ch_crate_01a"),
                679194,
                2881505311,
                new Vector3((float)-87.937935f, (float)-2365.8862f, (float)13.297142f), //set 
                new Vector3((float)0.0000000f, (float)-0.0000000f, (float)-90.903f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"hei_prop_carrier_cargo_04a"),
                61979,
                2585086902,
                new Vector3((float)-95.23069f, (float)-2369.5823f, (float)13.300961f), //set 
                new Vector3((float)0.0000000f, (float)-0.0000000f, (float)138.65578f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_box_wood04a"),
                594971,
                2972783418,
                new Vector3((float)-90.050705f, (float)-2373.5083f, (float)13.301231f), //set 
                new Vector3((float)0.0000000f, (float)-0.0000000f, (float)-101.036705f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_box_wood04a"),
                245277,
                2972783418,
                new Vector3((float)-98.4772f, (float)-2363.4082f, (float)8.337895f), //set 
                new Vector3((float)0.0000000f, (float)-0.0000000f, (float)-90.20931f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_box_wood04a"),
                593949,
                2972783418,
                new Vector3((float)-123.831154f, (float)-2358.363f, (float)8.323296f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)89.28553f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_box_wood03a"),
                333087,
                2272050386,
                new Vector3((float)-86.943405f, (float)-2367.8074f, (float)13.303861f), //set 
                new Vector3((float)0.0000000f, (float)-0.0000000f, (float)-110.90957f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier"),
                222242,
                3019107892,
                new Vector3((float)-248.30138f, (float)-2366.7578f, (float)9.313864f), //set 
                new Vector3((float)0.0000000f, (float)0.0000000f, (float)45.81037f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier"),
                359970,
                3019107892,
                new Vector3((float)-229.19293f, (float)-2353.5242f, (float)13.338251f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-134.17558f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier"),
                622370,
                3019107892,
                new Vector3((float)-239.70876f, (float)-2359.4712f, (float)17.33828f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)140.33589f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier"),
                352800,
                3019107892,
                new Vector3((float)-205.75024f, (float)-2353.4097f, (float)9.314073f), //set 
                new Vector3((float)0.0000000f, (float)-0.0000000f, (float)-106.8893f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier"),
                280336,
                3019107892,
                new Vector3((float)-209.01392f, (float)-2376.3757f, (float)9.314379f), //set 
                new Vector3((float)-0.00000000f, (float)-0.00000000f, (float)-74.755905f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier"),
                698914,
                3019107892,
                new Vector3((float)-184.24005f, (float)-2379.1323f, (float)9.314256f), //set 
                new Vector3((float)0.0000000f, (float)-0.0000000f, (float)-145.08575f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier"),
                549155,
                3019107892,
                new Vector3((float)-187.3659f, (float)-2356.0603f, (float)9.313619f), //set 
                new Vector3((float)0.0000000f, (float)-0.0000000f, (float)-133.21873f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier 2"),
                315683,
                2047212121,
                new Vector3((float)-186.01767f, (float)-2355.7324f, (float)9.313628f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)178.36452f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier 3"),
                297233,
                1349953339,
                new Vector3((float)-150.50874f, (float)-2353.4688f, (float)9.313932f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-106.28148f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier 2"),
                412196,
                2047212121,
                new Vector3((float)-119.35836f, (float)-2356.4478f, (float)9.403494f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-130.10179f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier 3"),
                756003,
                1349953339,
                new Vector3((float)-119.39167f, (float)-2357.5916f, (float)9.314126f), //set 
                new Vector3((float)0.00000000f, (float)-0.0000000f, (float)-95.3672f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier 2"),
                611105,
                2047212121,
                new Vector3((float)-95.218895f, (float)-2361.1414f, (float)14.291924f), //set 
                new Vector3((float)0.0000000f, (float)-0.0000000f, (float)178.71149f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier 2"),
                301842,
                2047212121,
                new Vector3((float)-216.68442f, (float)-2357.5508f, (float)26.460855f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-112.69292f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"hei_prop_carrier_cargo_05a"),
                455976,
                388384482,
                new Vector3((float)-225.58917f, (float)-2363.0984f, (float)24.335367f), //set 
                new Vector3((float)0.00000000f, (float)-0.0000000f, (float)-91.298325f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"ch_prop_ch_crate_01a"),
                667433,
                2881505311,
                new Vector3((float)-225.64981f, (float)-2364.4666f, (float)24.335367f), //set 
                new Vector3((float)0.0000000f, (float)0.0000000f, (float)2.3316936f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"ch_prop_ch_crate_01a"),
                62250,
                2881505311,
                new Vector3((float)-225.60597f, (float)-2365.3267f, (float)24.335367f), //set 
                new Vector3((float)0.0000000f, (float)-0.0000000f, (float)-178.25845f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"ch_prop_ch_crate_01a"),
                667690,
                2881505311,
                new Vector3((float)-225.52956f, (float)-2366.126f, (float)24.335367f), //set 
                new Vector3((float)0.00000000f, (float)0.0000000f, (float)2.1654603f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"ch_prop_ch_crate_01a"),
                780842,
                2881505311,
                new Vector3((float)-225.52545f, (float)-2365.8162f, (float)24.913694f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)-86.52702f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_box_wood03a"),
                346670,
                2272050386,
                new Vector3((float)-239.59955f, (float)-2362.738f, (float)16.339336f), //set 
                new Vector3((float)0.0000000f, (float)0.0000000f, (float)-85.8322f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_box_wood04a"),
                498990,
                2972783418,
                new Vector3((float)-240.45082f, (float)-2369.6384f, (float)16.336706f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-116.31984f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"hei_prop_carrier_cargo_05a"),
                424751,
                388384482,
                new Vector3((float)-240.99521f, (float)-2361.473f, (float)16.332617f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)-78.64226f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0))
});

        /// <summary>
        /// The Mission_2 scene in two clusters. The depot is near x 2614 to 2632, y 1652 to 1708,
        /// and the train site is about 230 to 290 units south, near y 1417 to 1438. The four
        /// tr_prop_tr_break_dev_01a entries differ from all other 9-argument entries: they pass
        /// 594435, the same number as the second argument of the Freight Train entry, instead of
        /// -1, and they pass non-zero vectors. Their offsets match their world spots. For example,
        /// train x 2637.54 - 1.15 = 2636.39, close to the first device's 2636.33, and train z 27.09
        /// - 0.70 = 26.39, close to its 26.40. The small gaps come from the train's slight
        /// rotation.
        /// </summary>
        public MissionOjects Mission_2_Objects = new MissionOjects(new List<ObjectPlacementMap>
        {
            new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"tr_prop_tr_clipboard_sh_01a"),
                200450,
                2896824542,
                new Vector3((float)2618.3667f, (float)1691.5514f, (float)31.97775f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)174.82257f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Freight Train"),
                594435,
                1030400667,
                new Vector3((float)2637.5405f, (float)1422.825f, (float)27.09335f), //set 
                new Vector3((float)0.04592878f, (float)0.12660454f, (float)0.7064274f),
                0,
                31,
                0,
                -1,
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"tr_prop_tr_break_dev_01a"),
                58379,
                897163609,
                new Vector3((float)2636.3257f, (float)1427.9609f, (float)26.40002f), //set 
                new Vector3((float)-0.12660448f, (float)0.045928895f, (float)-89.29347f),
                594435,
                0,
                new Vector3((float)-1.1500001f, (float)5.150004f, (float)-0.6999997f),
                new Vector3((float)0, (float)0, (float)-90.00001f)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"tr_prop_tr_break_dev_01a"),
                122123,
                897163609,
                new Vector3((float)2638.6255f, (float)1427.9893f, (float)26.39494f), //set 
                new Vector3((float)0.12660448f, (float)-0.045928895f, (float)90.70653f),
                594435,
                -1,
                new Vector3((float)1.1499984f, (float)5.1500015f, (float)-0.6999994f),
                new Vector3((float)0, (float)0, (float)90.00001f)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"tr_prop_tr_break_dev_01a"),
                26891,
                897163609,
                new Vector3((float)2636.4526f, (float)1417.6617f, (float)26.391764f), //set 
                new Vector3((float)-0.12660448f, (float)0.045928895f, (float)-89.29347f),
                594435,
                0,
                new Vector3((float)-1.15F, (float)-5.150004f, (float)-0.7000001f),
                new Vector3((float)0, (float)0, (float)-90.00001f)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"tr_prop_tr_break_dev_01a"),
                776202,
                897163609,
                new Vector3((float)2638.7524f, (float)1417.6901f, (float)26.386683f), //set 
                new Vector3((float)0.1266045f, (float)-0.045928866f, (float)90.70651f),
                594435,
                0,
                new Vector3((float)1.15F, (float)-5.150003f, (float)-0.69999963f),
                new Vector3((float)0, (float)0, (float)89.99999f)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_container_ld_pu"),
                189954,
                3595011691,
                new Vector3((float)2622.0388f, (float)1688.1145f, (float)26.599537f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-91.6495f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_container_ld_pu"),
                190210,
                3595011691,
                new Vector3((float)2617.3308f, (float)1660.2051f, (float)26.603613f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-179.81717f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"p_secret_weapon_02"),
                190466,
                3708875412,
                new Vector3((float)2616.8218f, (float)1663.2931f, (float)26.602074f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)-89.3828f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"sm_prop_smug_crate_s_tobacco"),
                190722,
                1248987568,
                new Vector3((float)2631.4688f, (float)1675.7606f, (float)26.919533f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-176.48743f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"sm_prop_smug_rsply_crate01a"),
                190978,
                497264075,
                new Vector3((float)2630.271f, (float)1675.6877f, (float)26.596466f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-176.48743f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_drop_crate_01_set"),
                191234,
                505870426,
                new Vector3((float)2632.364f, (float)1670.8163f, (float)27.134432f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-177.17569f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_cratepile_07a"),
                191490,
                2221394128,
                new Vector3((float)2630.8171f, (float)1671.4742f, (float)26.914831f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-177.39166f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"hei_prop_carrier_cargo_04a"),
                191746,
                2585086902,
                new Vector3((float)2614.9412f, (float)1670.7603f, (float)26.60524f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-177.39166f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"hei_prop_carrier_cargo_05b_s"),
                192002,
                2266496104,
                new Vector3((float)2622.216f, (float)1670.9478f, (float)26.599194f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-177.64737f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"hei_prop_carrier_cargo_05a"),
                192258,
                388384482,
                new Vector3((float)2614.6619f, (float)1672.9166f, (float)26.60136f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-91.37754f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"hei_prop_carrier_cargo_05a"),
                192514,
                388384482,
                new Vector3((float)2631.1995f, (float)1669.9279f, (float)26.596552f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)-86.908356f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"hei_prop_carrier_cargo_05b"),
                192770,
                811366734,
                new Vector3((float)2627.2966f, (float)1683.3932f, (float)26.596981f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)-86.51422f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"hei_prop_carrier_cargo_05a_s"),
                193026,
                2823880628,
                new Vector3((float)2628.0872f, (float)1680.8942f, (float)26.596819f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)-86.6516f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"hei_prop_carrier_cargo_04c"),
                193282,
                1056511355,
                new Vector3((float)2631.2026f, (float)1673.5477f, (float)26.614946f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)-87.51715f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"hei_prop_carrier_cargo_04c"),
                193538,
                1056511355,
                new Vector3((float)2619.1426f, (float)1670.8821f, (float)26.618748f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-177.67242f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"mesa3"),
                193794,
                2230595153,
                new Vector3((float)2627.072f, (float)1652.6462f, (float)26.16818f), //set 
                new Vector3((float)-7.098852f, (float)6.713068f, (float)5.0288877f),
                11,
                11,
                0,
                -1,
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"mesa3"),
                194050,
                2230595153,
                new Vector3((float)2631.2644f, (float)1652.58f, (float)25.971655f), //set 
                new Vector3((float)-1.6655074f, (float)-4.876639f, (float)-39.426235f),
                11,
                2,
                0,
                -1,
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"ch_prop_ch_crate_01a"),
                194306,
                2881505311,
                new Vector3((float)2614.695f, (float)1676.8031f, (float)26.600943f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)178.37791f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"ch_prop_ch_crate_01a"),
                194562,
                2881505311,
                new Vector3((float)2614.7446f, (float)1677.6617f, (float)26.600838f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-179.8897f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"ch_prop_ch_crate_01a"),
                194818,
                2881505311,
                new Vector3((float)2614.7585f, (float)1678.5184f, (float)26.600742f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-179.8267f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"ch_prop_ch_crate_01a"),
                195074,
                2881505311,
                new Vector3((float)2614.751f, (float)1677.2418f, (float)27.179165f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)88.53387f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier 2"),
                195330,
                2047212121,
                new Vector3((float)2622.7478f, (float)1660.2142f, (float)27.602926f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)88.18477f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier 2"),
                195586,
                2047212121,
                new Vector3((float)2626.1975f, (float)1669.2507f, (float)27.600412f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)49.208588f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier 2"),
                195842,
                2047212121,
                new Vector3((float)2626.5356f, (float)1670.5701f, (float)27.600084f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)108.79849f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier 3"),
                196098,
                1349953339,
                new Vector3((float)2615.553f, (float)1684.9014f, (float)27.60208f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)-70.49224f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier 3"),
                196354,
                1349953339,
                new Vector3((float)2620.4326f, (float)1699.2256f, (float)27.596249f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-144.8383f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier 3"),
                196610,
                1349953339,
                new Vector3((float)2619.8518f, (float)1697.9369f, (float)27.596167f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-91.31123f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier"),
                196866,
                3019107892,
                new Vector3((float)2621.722f, (float)1704.704f, (float)27.598476f), //set 
                new Vector3((float)0.0000000f, (float)0.0000000f, (float)7.373202f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier"),
                197122,
                3019107892,
                new Vector3((float)2617.2913f, (float)1690.3568f, (float)31.866968f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)95.116745f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"ch_prop_ch_crate_01a"),
                197378,
                2881505311,
                new Vector3((float)2623.36f, (float)1690.2501f, (float)30.874409f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)179.56238f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"ch_prop_ch_crate_01a"),
                197634,
                2881505311,
                new Vector3((float)2623.3743f, (float)1691.1014f, (float)30.874409f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-179.9176f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"ch_prop_ch_crate_01a"),
                197890,
                2881505311,
                new Vector3((float)2623.3726f, (float)1691.9552f, (float)30.874409f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)1.039365f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"ch_prop_ch_crate_01a"),
                198146,
                2881505311,
                new Vector3((float)2623.3645f, (float)1690.6726f, (float)31.452736f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-90.71583f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"ex_prop_crate_closed_mw"),
                198402,
                3300657431,
                new Vector3((float)2621.6235f, (float)1690.6149f, (float)31.002144f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-179.58102f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"ex_prop_crate_closed_mw"),
                198658,
                3300657431,
                new Vector3((float)2623.7434f, (float)1680.688f, (float)26.725819f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)-30.328197f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"ch_prop_ch_crate_01a"),
                198914,
                2881505311,
                new Vector3((float)2623.5789f, (float)1678.2451f, (float)26.598269f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)58.71087f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_mb_cargo_04a"),
                199170,
                897366637,
                new Vector3((float)2621.8884f, (float)1678.6975f, (float)26.598688f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)-0.013568919f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_mb_cargo_02a"),
                199426,
                2082783416,
                new Vector3((float)2617.7712f, (float)1707.6647f, (float)26.597832f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)93.26939f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"ex_prop_crate_closed_mw"),
                199682,
                3300657431,
                new Vector3((float)2619.9353f, (float)1707.8857f, (float)26.724749f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)92.66061f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"hei_prop_carrier_cargo_04b_s"),
                199938,
                903634723,
                new Vector3((float)2623.5867f, (float)1695.4983f, (float)26.60063f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)90.84112f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_box_wood04a"),
                200194,
                2972783418,
                new Vector3((float)2621.955f, (float)1697.2775f, (float)26.602205f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)155.4549f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"ch_prop_ch_crate_01a"),
                200706,
                2881505311,
                new Vector3((float)2620.7937f, (float)1693.4901f, (float)30.874409f), //set 
                new Vector3((float)0.00000000f, (float)0.00000000f, (float)-1.4686275f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_container_ld_pu"),
                417799,
                3595011691,
                new Vector3((float)2658.628f, (float)1427.4846f, (float)23.502234f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-90.14724f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"mesa3"),
                512519,
                2230595153,
                new Vector3((float)2653.255f, (float)1436.6718f, (float)24.291105f), //set 
                new Vector3((float)0.39592475f, (float)0.02640341f, (float)121.33168f),
                1,
                1,
                0,
                -1,
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier 2"),
                475913,
                2047212121,
                new Vector3((float)2637.42f, (float)1436.2926f, (float)26.433477f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-177.71426f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier 2"),
                688137,
                2047212121,
                new Vector3((float)2646.6272f, (float)1429.0332f, (float)24.93833f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-137.87099f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"Black Ops Soldier 2"),
                589066,
                2047212121,
                new Vector3((float)2667.6003f, (float)1438.0774f, (float)24.505651f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)170.59326f),
                2725352035,
                200,
                0,
                "false",
                "None",
                "None",
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0))
});
        /// <summary>
        /// Built from an empty list, so this table has no placements, and whatever MissionOjects
        /// does with its entries has nothing to place for this mission.
        /// </summary>
        public MissionOjects Mission_3_Objects = new MissionOjects(new List<ObjectPlacementMap>
{
});
        /// <summary>
        /// The gear bench scene: a bench at z -100.19 with four items on top at about 0.8 to 1.1
        /// higher, namely a health pack, body armour and two explosive props. The item heights
        /// depend on the bench position, so moving the bench means moving all four. GunLockerMarker
        /// sits about 1.7 from the bench: x is the same to within 0.01, and y is 146.98 - 145.29 =
        /// 1.69.
        /// </summary>
        public MissionOjects Tuner_Gear_Objects = new MissionOjects(new List<ObjectPlacementMap>
        {
            new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"gr_prop_gr_bench_01b"),
                67331,
                4167993822,
                new Vector3((float)-1349.8751f, (float)145.28905f, (float)-100.19429f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)179.75146f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_ld_health_pack"),
                668681,
                678958360,
                new Vector3((float)-1348.4619f, (float)145.43317f, (float)-99.29005f), //set 
                new Vector3((float)0.0000000f, (float)-0.0000000f, (float)174.4435f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"prop_bodyarmour_05"),
                462602,
                2022153476,
                new Vector3((float)-1350.551f, (float)145.19862f, (float)-99.06098f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)-171.8398f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"w_ex_grenadefrag"),
                182283,
                290600267,
                new Vector3((float)-1350.9185f, (float)145.4572f, (float)-99.325294f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)164.92355f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0)),
new ObjectPlacementMap(
                Function.Call<int>(Hash.GET_HASH_KEY,  (string)"w_ex_pe"),
                551179,
                3184763647,
                new Vector3((float)-1351.1334f, (float)145.49188f, (float)-99.360176f), //set 
                new Vector3((float)0.00000000f, (float)-0.00000000f, (float)150.64339f),
                -1,
                -1,
                new Vector3((float)0, (float)0, (float)0),
                new Vector3((float)0, (float)0, (float)0))
});

        /// <summary>
        /// One default settings object for the whole script instance, shared by whatever creates
        /// SmartAI guards. A change made to it affects every later use.
        /// </summary>
        public SmartAI_Settings SmartAISettings = new SmartAI_Settings();
        /// <summary>
        /// Both lists start empty and fill only as other members spawn units. Code that clears or
        /// deletes the entities listed here should also empty the lists, or stale handles stay
        /// behind.
        /// </summary>
        public List<Vehicle> MerryweatherVehicles = new List<Vehicle>();
        public List<Ped> MerryweatherPeds = new List<Ped>();

        /// <summary>
        /// Exit point at z -99.80, at the same level as the gear bench (z -100.19) and about 24
        /// from it. From the bench, dx = -8.19 and dy = 22.52, so the distance is sqrt(67.1 +
        /// 507.2) ≈ 24.
        /// </summary>
        public Vector3 ExitMarker = new Vector3(-1358.061f, 167.81f, -99.80f);
        /// <summary>
        /// Reference point for the Mission_0 scene. The nearest Mission_0 ped, the Cop Female at
        /// (-1131.82, -848.06), is about 19 away: dx = 18.3, dy = -5.2, giving sqrt(335 + 27) ≈ 19.
        /// </summary>
        public Vector3 VespucciPoliceStation = new Vector3(-1150.16f, -842.88f, 13.4f);



        /// <summary>
        /// Starts empty. It holds entities that cutscene code changes, so they can be found again
        /// afterwards. Nothing here removes duplicates, so adding the same entity twice lists it
        /// twice.
        /// </summary>
        public List<Entity> CutsceneModifiedEntities = new List<Entity>();

        /// <summary>
        /// Marker spot in front of the gear bench, 1.69 along y from the bench at the same height.
        /// It is the point players approach to reach the bench.
        /// </summary>
        public Vector3 GunLockerMarker = new Vector3(-1349.88f, 146.98f, -100.19f);
        

        /// <summary>
        /// By the time this body runs, every field initializer above has already run, including
        /// each GET_HASH_KEY native call in the placement tables. Building this object therefore
        /// needs the game's native functions to be available.
        /// </summary>
        public EcuJobScript()
        {

            // Runs first, so any values it reads into fields are in place before the phone contact
            // and menus are built from them. The path is relative and uses a doubled separator,
            // which Windows path handling treats as a single one.
            LoadIniFile("scripts//GTAO_TheECUJob.ini");

            // Creates the custom phone object with its three soft-key colours and icons. The
            // contact added below goes into this object's Contacts list.
            ifruit = new CustomiFruit
            {
                CenterButtonColor = Color.Orange,
                LeftButtonColor = Color.LimeGreen,
                RightButtonColor = Color.Purple,
                CenterButtonIcon = iFruitAddon2.SoftKeyIcon.Fire,
                LeftButtonIcon = iFruitAddon2.SoftKeyIcon.Police,
                RightButtonIcon = iFruitAddon2.SoftKeyIcon.Website
            };
            // The wallpaper is set twice in a row on the same phone object, before any contact is
            // added.
            ifruit.SetWallpaper(new Wallpaper("char_facebook"));
            ifruit.SetWallpaper(Wallpaper.BadgerDefault);
            // The contact is built in a local variable and set up fully before it is added to the
            // phone below.
            iFruitContact contactCache;
            // The same string is used both for the constructor and for the Name property below, so
            // the two always match.
            string contactName = "The ECU Job Settings";
            contactCache = new iFruitContact(contactName);
            // Answering the contact calls loadMenu. This is the only entry point from the phone
            // that is wired here.
            contactCache.Answered += new iFruitAddon2.ContactAnsweredEvent(this.loadMenu);
            // The contact is answered after a 3000 millisecond dial delay, so loadMenu runs about
            // three seconds after the call is placed.
            contactCache.DialTimeout = 3000;
            // Marks the contact active, so calling it leads to an answer and the Answered event
            // above can fire.
            contactCache.Active = true;
            // Sets the contact picture by its texture dictionary name.
            contactCache.Icon = new ContactIcon("CHAR_SESSANTA");
            // Sets the same name the constructor was given, so the value does not change.
            contactCache.Name = contactName;
            // Registers the finished contact on the phone. Any changes made to it after this line
            // would act on the object already in the list.
            ifruit.Contacts.Add(contactCache);


            // OnTick runs on each script tick from here on. It can run as soon as the constructor
            // returns, so every field it uses must be set by the end of this constructor.
            Tick += OnTick;
            // OnShutdown runs when the script is aborted, for example on a script reload. This is
            // where spawned entities and other state can be released.
            Aborted += OnShutdown;

            // Assigns the pool that the Customization menu joins below. This line must come before
            // the Add call, or that call would hit a null pool.
            modLemonUIObjectPool = new LemonUI.ObjectPool();

            
            // Creates the main menu with title "ECU Job" and subtitle "Select an Option".
            // Customization is assigned here, before anything below uses it.
            Customization = new LemonUI.Menus.NativeMenu("ECU Job", "Select an Option");
            // Adds the menu to the banner list, so the loop at the end of the constructor gives it
            // a banner.
            GLemonUIMenusNativeMenus.Add(Customization);
            

            // Puts the menu in the LemonUI pool. Without this the menu would exist but would never
            // be drawn or take input when the pool is processed.
            modLemonUIObjectPool.Add(Customization);
            

            // Runs before the SetBanner loop, so the banner is built before it is handed out to
            // the menus.
            CreateBanner();
            // Runs after Customization exists and is in the pool, and before the banner loop. Any
            // menus it adds to GLemonUIMenusNativeMenus therefore get banners in the loop below.
            SetupCustomization();

            

            // SetBanner must not add to or remove from GLemonUIMenusNativeMenus. Changing a
            // List<T> while foreach walks it throws InvalidOperationException, and here that would
            // stop the constructor partway through.
            foreach (LemonUI.Menus.NativeMenu modLemonUINativeMenu in GLemonUIMenusNativeMenus)
            {
                // Applies the banner from CreateBanner to each collected menu in turn, in the
                // order the menus were added.
                SetBanner(modLemonUINativeMenu);
            }
        }
    }
}
